/*
 * Code-behind for a user control that only loads its XAML through InitializeComponent and adds no
 * event handlers or state of its own.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for DataVisualizationWorkflowItemView.xaml
    /// </summary>
    public partial class DataVisualizationWorkflowItemView : UserControl
    {
        public DataVisualizationWorkflowItemView()
        {
            this.InitializeComponent();
        }
    }
}
