/*
 * Code-behind for a user control. Its constructor loads the paired XAML markup, and nothing else
 * is defined here.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for RunJobWorkflowItemView.xaml
    /// </summary>
    public partial class RunJobWorkflowItemView : UserControl
    {
        public RunJobWorkflowItemView()
        {
            this.InitializeComponent();
        }
    }
}
