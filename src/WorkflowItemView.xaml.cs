/*
 * Code-behind for a user control whose constructor calls InitializeComponent. No other members are
 * declared in this part of the class.
 */
using System.Windows;
using System.Windows.Controls;
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for WorkflowItemView.xaml
    /// </summary>
    public partial class WorkflowItemView : UserControl
    {
        public WorkflowItemView()
        {
            this.InitializeComponent();
        }
    }
}
