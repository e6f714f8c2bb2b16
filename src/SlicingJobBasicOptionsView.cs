/*
 * Code-behind for a control derived from UserControlBase; its constructor only loads the control's
 * XAML.
 */
using System.Windows.Controls;
using Maps.Plugins.Views;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class SlicingJobBasicOptionsView : UserControlBase
    {
        public SlicingJobBasicOptionsView()
        {
            this.InitializeComponent();
        }
    }
}
