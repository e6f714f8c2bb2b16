/*
 * Code-behind for a user control whose constructor only calls InitializeComponent, which loads the
 * paired XAML markup into the control.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for BasicTilesetPropertiesView.xaml
    /// </summary>
    public partial class BasicTilesetPropertiesView : UserControl
    {
        public BasicTilesetPropertiesView()
        {
            this.InitializeComponent();
        }
    }
}
