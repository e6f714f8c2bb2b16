/*
 * Code-behind for a control derived from UserControlBase; the constructor only loads its XAML.
 */
using Maps.Plugins.Views;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class MicrotomeStatusView : UserControlBase
    {
        public MicrotomeStatusView()
        {
            this.InitializeComponent();
        }
    }
}
