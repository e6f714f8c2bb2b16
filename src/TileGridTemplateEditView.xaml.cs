/*
 * Code-behind for an edit view whose TextBoxes commit their value when Enter is pressed. Their
 * text is also selected when they gain focus.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for TileGridTemplateEditView.xaml
    /// </summary>
    public partial class TileGridTemplateEditView : UserControl
    {
        public TileGridTemplateEditView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Forces the TextBox's Text binding to write to its source on Enter; a TextBox without a
        /// binding yields null and is left alone.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                BindingExpression expression = ((TextBox)sender).GetBindingExpression(System.Windows.Controls.TextBox.TextProperty);
                expression?.UpdateSource();
            }
        }

        /// <summary>
        /// Selecting all text on focus lets a typed value replace the old one instead of being
        /// inserted into it.
        /// </summary>
        private void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }
    }
}
