/*
 * Code-behind for a UserControlBase-derived control that adds no logic beyond building its
 * XAML-defined content.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Maps.Plugins.Views;
    
    /// <summary>
    /// Interaction logic for AutofunctionsSettingView.xaml
    /// </summary>
    public  partial class AutofunctionsSettingView : UserControlBase {
        /// <summary>
        /// AutofunctionsSettingView
        /// </summary>
        public AutofunctionsSettingView() {
            // Builds the element tree from the markup; named elements stay null until this call
            // runs.
            this.InitializeComponent();
        }
    }
}
