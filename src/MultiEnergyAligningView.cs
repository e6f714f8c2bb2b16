/*
 * WPF UserControl with no logic in code; the constructor only loads the XAML that defines its
 * content.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// Interaction logic for MultiEnergyAligningView.xaml
    /// </summary>
    public partial class MultiEnergyAligningView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// MultiEnergyAligningView
        /// </summary>
        public MultiEnergyAligningView()
        {
            // Creates the elements defined in the markup; any code that touches named elements
            // must run after this call.
            this.InitializeComponent();
        }
    }
}
