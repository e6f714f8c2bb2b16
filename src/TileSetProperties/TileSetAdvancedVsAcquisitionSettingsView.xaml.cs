/*
 * Code-behind for a WPF user control whose whole behaviour here is loading its XAML layout.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for TileSetAdvancedVsAcquisitionSettingsView.xaml
    /// </summary>
    public partial class TileSetAdvancedVsAcquisitionSettingsView : UserControl
    {
        public TileSetAdvancedVsAcquisitionSettingsView()
        {
            // Builds the visual content from the paired markup; omitting it yields an empty
            // control.
            this.InitializeComponent();
        }
    }
}
