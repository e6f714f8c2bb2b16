/*
 * Code-behind for a WPF user control whose layout comes from its paired XAML markup.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for TileSetAdvancedAcquisitionSettingsView.xaml
    /// </summary>
    public partial class TileSetAdvancedAcquisitionSettingsView : UserControl
    {
        public TileSetAdvancedAcquisitionSettingsView()
        {
            // Builds the control from that markup; without this call the view stays empty.
            this.InitializeComponent();
        }
    }
}
