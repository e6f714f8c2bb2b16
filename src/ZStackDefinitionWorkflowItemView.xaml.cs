/*
 * Code-behind for a user control that defines only a constructor, which loads the matching XAML
 * markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for ZStackDefinitionWorkflowItemView.xaml
    /// </summary>
    public partial class ZStackDefinitionWorkflowItemView : UserControl
    {
        public ZStackDefinitionWorkflowItemView()
        {
            this.InitializeComponent();
        }
    }
}
