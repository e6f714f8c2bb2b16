namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// Interaction logic for EnergySettingView.xaml
    /// </summary>
    public partial class EnergySettingView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// EnergySettingView
        /// </summary>
        public EnergySettingView()
        {
            // Loads the XAML, whose grid routes all preview key presses to the Enter handler.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Moves the focus to the next element when Enter is pressed
        /// </summary>
        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            UIElement element = e.OriginalSource as UIElement;
            // Only Enter is intercepted; every other key passes through unchanged.
            if (e.Key == Key.Return)
            {
                // Marking the key handled stops Enter from reaching the focused control, so it
                // moves focus instead of committing or activating.
                e.Handled = true;
                // Focus moves to the next element in tab order, letting Enter step through the
                // fields like Tab.
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
