/*
 * A plain WPF UserControl whose class holds only the constructor that loads its XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// Interaction logic for OpticalSettingsView.xaml
    /// </summary>
    public partial class OpticalSettingsView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// OpticalSettingsView
        /// </summary>
        public OpticalSettingsView()
        {
            // Creates the declared elements and hooks up the names and handlers given in the
            // markup.
            this.InitializeComponent();
        }
    }
}
