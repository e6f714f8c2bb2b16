namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
    using Maps.Plugins.Views;
    
    /// <summary>
    /// Interaction logic for AutofunctionsSettingComboboxView.xaml
    /// </summary>
    public  partial class AutofunctionsSettingComboboxView : UserControlBase {
        /// <summary>
        /// AutofunctionsSettingComboboxView
        /// </summary>
        public AutofunctionsSettingComboboxView() {
            // Loads the XAML, which wires the visibility handler and the per-item combo box key
            // and wheel handlers.
            this.InitializeComponent();
        }
        
        /// <summary>User control visibility changed</summary>
        private void UserControlBase_VisibilityChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // The data context may be another type or null, in which case the visibility change is
            // ignored.
            AutofunctionsViewModel viewModel = this.DataContext as AutofunctionsViewModel;
            if (viewModel != null) {
                var newValue = e.NewValue;
                // Only the transition to hidden ends tile selection; becoming visible leaves the
                // selection state untouched.
                if ((newValue is bool) && (((bool)(newValue)) == false)) {
                    // Hiding the panel finishes any pending tile selection, so it is not left open
                    // while the view cannot be seen.
                    viewModel.FinishTilesSelection();
                }
            }
        }
        
        ///<summary>Event that gets fired when preview mouse wheel is triggered</summary>
        private void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e) {
            // A closed combo box swallows wheel scrolling, so scrolling over the list never
            // changes a setting by accident; an open drop-down still scrolls normally.
            e.Handled = !((ComboBox) sender).IsDropDownOpen;
        }
        
        /// <summary>Event that gets fired when preview key down is triggered</summary>
        private void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            // Keys reach a closed combo box only after this check, so arrow keys cannot silently
            // change the selected value; an open drop-down keeps full keyboard navigation.
            e.Handled = !((ComboBox) sender).IsDropDownOpen;
        }
    }
}
