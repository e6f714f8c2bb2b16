/*
 * Code-behind for a WPF UserControl that loads its XAML and writes a text box's edit to its
 * binding source as soon as Enter is pressed.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class ImageGrabSettingsView : UserControl
    {
        public ImageGrabSettingsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Updates the bound source at once instead of waiting for the binding's own update
        /// trigger; a text box with no Text binding gives null and is left alone.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                BindingExpression be = ((TextBox)sender).GetBindingExpression(TextBox.TextProperty);
                if (be != null)
                {
                    be.UpdateSource();
                }
            }
        }
    }
}
