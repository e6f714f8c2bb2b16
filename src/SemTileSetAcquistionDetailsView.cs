/*
 * Code-behind for a WPF UserControl whose list box hands mouse-wheel scrolling on to its parent
 * element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class SemTileSetAcquistionDetailsView : UserControl
    {
        public SemTileSetAcquistionDetailsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Marking the preview event handled keeps the list box from consuming the wheel; a new
        /// MouseWheel event with the same delta is then raised on the sender's logical parent, and
        /// if there is no UIElement parent the scroll is dropped.
        /// </summary>
        private void ListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = UIElement.MouseWheelEvent;
                eventArg.Source = sender;
                UIElement parent = (sender as Control)?.Parent as UIElement;
                parent?.RaiseEvent(eventArg);
            }
        }
    }
}
