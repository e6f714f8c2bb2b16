/*
 * Code-behind for a toolbar user control. Its constructor just loads the XAML, and the class
 * declares no fields or handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for ToolbarControl.xaml
    /// </summary>
    public partial class ToolbarControl : UserControl
    {

        public ToolbarControl()
        {
            this.InitializeComponent();
        }
    }
}
