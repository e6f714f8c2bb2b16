/*
 * Code-behind for a control derived from UserControlBase; the constructor only loads its XAML
 * content.
 */
using Maps.Plugins.Views;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class SlicingPlanView : UserControlBase
    {
        public SlicingPlanView()
        {
            this.InitializeComponent();
        }
    }
}
