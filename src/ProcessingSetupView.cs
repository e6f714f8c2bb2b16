/*
 * UserControlBase-derived control whose code consists only of the constructor that loads its XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Maps.Plugins.Views;
    
    
    /// <summary>
    /// Interaction logic for ProcessingSetupView.xaml
    /// </summary>
    public partial class ProcessingSetupView : UserControlBase
    {
        /// <summary>
        /// ProcessingSetupView
        /// </summary>
        public ProcessingSetupView()
        {
            // Applies the markup; the UserControlBase constructor has already run by the time this
            // line executes.
            this.InitializeComponent();
        }
    }
}
