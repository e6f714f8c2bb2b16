using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for TileSetAdvancedCommonLocationSettingsView.xaml.
    /// </summary>
    public partial class TileSetAdvancedCommonLocationSettingsView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TileSetAdvancedCommonLocationSettingsView"/> class.
        /// </summary>
        public TileSetAdvancedCommonLocationSettingsView()
        {
            // Builds the visual tree from the XAML; all behaviour comes from its bindings.
            this.InitializeComponent();
        }
    }
}
