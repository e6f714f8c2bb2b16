using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.TileSetProperties
{
    /// <summary>
    /// Interaction logic for AdvancedAcquisitionSettingsView.xaml
    /// </summary>
    public partial class AdvancedAcquisitionSettingsView : UserControl
    {
        public AdvancedAcquisitionSettingsView()
        {
            // Builds the visual tree from the XAML; the key-down and got-focus handlers below are
            // wired there.
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles a textbox's key down event by updating its source if needed when 
        /// the enter or return key is pressed.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments for the key down event.</param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                // Enter and Return are the same key value in WPF, so either test matches the same
                // key press; both are kept so the intent reads plainly.
                var bindingExpression = ((TextBox)sender).GetBindingExpression(TextBox.TextProperty);
                // A text box with no binding on Text has nothing to push, so the null check avoids
                // calling UpdateSource on nothing.
                if (bindingExpression != null)
                {
                    // Pushes the typed text to the source at once, so the value takes effect on
                    // Enter without waiting for focus to leave the box.
                    bindingExpression.UpdateSource();
                }
            }
        }

        /// <summary>
        /// Handles a textbox's got focus event by selecting all the text in the textbox so that:
        /// The text in the text box is editable as soon as the text box has focus.
        /// Clicking in the textbox after it has focus does not deselect any text.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments for the got focus event.</param>
        private void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }
    }
}
