namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Markup;
    using Maps.Plugins.Views;
    using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
    
    /// <summary>
    /// This class contains the source code to show AutofunctionsView Plugin Panel.
    /// </summary>
    public  partial class AutofunctionsView : UserControlBase {
        /// <summary>
        /// AutofunctionsView
        /// </summary>
        public AutofunctionsView() {
            // Loads the XAML, which creates the ButtonAdvancedSetup button.
            this.InitializeComponent();
        }
    }
}
