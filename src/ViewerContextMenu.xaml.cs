/*
 * Code-behind for a class derived from Menu rather than UserControl, whose constructor only loads
 * its XAML.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for ViewerContextMenu.xaml
    /// </summary>
    public partial class ViewerContextMenu : Menu
    {
        public ViewerContextMenu()
        {
            this.InitializeComponent();
        }
    }
}
