/*
 * A WPF user control deriving from UserControlBase, whose code does nothing but load its paired
 * XAML in the constructor.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
    using Maps.Plugins.Views;
    
    /// <summary>
    /// Interaction logic for AutofunctionDetailedSettingView.xaml
    /// </summary>
    public  partial class AutofunctionDetailedSettingView : UserControlBase {
        /// <summary>
        /// AutofunctionDetailedSettingView
        /// </summary>
        public AutofunctionDetailedSettingView() {
            // Loads the XAML markup; without this call the control would render empty.
            this.InitializeComponent();
        }
    }
}
