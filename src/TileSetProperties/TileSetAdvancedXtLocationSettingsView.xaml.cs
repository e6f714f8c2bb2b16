using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for TileSetAdvancedXtLocationSettingsView.xaml.
    /// </summary>
    public partial class TileSetAdvancedXtLocationSettingsView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TileSetAdvancedXtLocationSettingsView"/> class.
        /// </summary>
        public TileSetAdvancedXtLocationSettingsView()
        {
            // Builds the visual tree from the XAML; all behaviour comes from its bindings.
            this.InitializeComponent();
        }
    }
}
