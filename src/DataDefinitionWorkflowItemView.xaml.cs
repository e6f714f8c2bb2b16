/*
 * Commits a ComboBox's text to its bound source on demand, rather than leaving the moment of the
 * write to the binding. Both event handlers feed into UpdateBinding. Pressing a key commits the
 * typed text. Picking an item copies the selection into Text before committing it.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for DataDefinitionWorkflowItemView.xaml
    /// </summary>
    public partial class DataDefinitionWorkflowItemView : UserControl
    {
        public DataDefinitionWorkflowItemView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Enter/Return and Escape both commit the current text. Escape does not restore the
        /// earlier value; any other key is ignored here.
        /// </summary>
        private void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                UpdateBinding(comboBox);
            }
            else if (e.Key == Key.Escape)
            {
                UpdateBinding(comboBox);
            }
        }

        /// <summary>
        /// Pushes the Text binding's current value to its source. If Text has no binding, the
        /// expression is null and nothing happens.
        /// </summary>
        private static void UpdateBinding(ComboBox s)
        {
            BindingExpression expression = s.GetBindingExpression(System.Windows.Controls.ComboBox.TextProperty);
            expression?.UpdateSource();
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            // SelectedValue is copied into Text first so that the commit writes the newly chosen
            // item. A non-string SelectedValue sets Text to null.
            cmb.Text = cmb.SelectedValue as string;

            
            UpdateBinding(cmb);
            // Drops keyboard focus once the selection has been committed.
            Keyboard.ClearFocus();
        }
    }
}
