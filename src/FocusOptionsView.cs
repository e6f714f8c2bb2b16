/*
 * UserControlBase-derived view whose code-behind does nothing apart from loading its XAML layout.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Maps.Plugins.Views;
    
    
    /// <summary>
    /// Interaction logic for FocusOptionsView.xaml
    /// </summary>
    public partial class FocusOptionsView : UserControlBase
    {
        /// <summary>
        /// FocusOptionsView
        /// </summary>
        public FocusOptionsView()
        {
            // Creates the visual tree described in the markup; skipping this call leaves the
            // control blank.
            this.InitializeComponent();
        }
    }
}
