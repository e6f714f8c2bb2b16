/*
 * Plain UserControl with no logic in code; its constructor just loads the markup.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// Interaction logic for PluginPanelView.xaml
    /// </summary>
    public partial class PluginPanelView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// PluginPanelView
        /// </summary>
        public PluginPanelView()
        {
            // Without this call the control would have no visual content.
            this.InitializeComponent();
        }
    }
}
