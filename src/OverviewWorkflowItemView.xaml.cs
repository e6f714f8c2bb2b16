/*
 * Code-behind for a user control whose constructor just calls InitializeComponent. The class
 * defines no further members in this file.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for OverviewWorkflowItemView.xaml
    /// </summary>
    public partial class OverviewWorkflowItemView : UserControl
    {
        public OverviewWorkflowItemView()
        {
            this.InitializeComponent();
        }
    }
}
