using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for TileSetAdvancedXtAcquisitionSettingsView.xaml.
    /// </summary>
    public partial class TileSetAdvancedXtAcquisitionSettingsView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TileSetAdvancedXtAcquisitionSettingsView"/> class.
        /// </summary>
        public TileSetAdvancedXtAcquisitionSettingsView()
        {
            // Builds the visual tree from the XAML; all behaviour comes from its bindings.
            this.InitializeComponent();
        }
    }
}
