/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML layout.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for TileSetAdvancedCommonAcquisitionSettingsView.xaml
    /// </summary>
    public partial class TileSetAdvancedCommonAcquisitionSettingsView : UserControl
    {
        public TileSetAdvancedCommonAcquisitionSettingsView()
        {
            // Loads the paired XAML markup, creating the child elements the view displays.
            this.InitializeComponent();
        }
    }
}
