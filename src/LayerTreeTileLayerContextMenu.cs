/*
 * A WPF Menu subclass rather than a UserControl; its code only loads the paired XAML, which is
 * where its content is declared.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
    
    
    /// <summary>
    /// Interaction logic for LayerTreeTileLayerContextMenu.xaml
    /// </summary>
    public partial class LayerTreeTileLayerContextMenu : System.Windows.Controls.Menu
    {
        /// <summary>
        /// LayerTreeTileLayerContextMenu
        /// </summary>
        public LayerTreeTileLayerContextMenu()
        {
            // Applies the menu's markup; without this call nothing declared there would appear.
            this.InitializeComponent();
        }
    }
}
