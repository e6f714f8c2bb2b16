using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Settings
{
    /// <summary>
    /// Interaction logic for MicroscopeSettingsView.xaml.
    /// </summary>
    public partial class MicroscopeSettingsView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MicroscopeSettingsView"/> class.
        /// </summary>
        public MicroscopeSettingsView()
        {
            // Builds the visual tree from the XAML; all behaviour comes from its bindings.
            this.InitializeComponent();
        }
    }
}
