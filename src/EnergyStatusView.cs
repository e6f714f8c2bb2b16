/*
 * Plain WPF UserControl with no logic in code; its content is declared in its XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// Interaction logic for EnergyStatusView.xaml
    /// </summary>
    public partial class EnergyStatusView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// EnergyStatusView
        /// </summary>
        public EnergyStatusView()
        {
            // Parses the markup and connects the named elements, so it must run before any code
            // uses them.
            this.InitializeComponent();
        }
    }
}
