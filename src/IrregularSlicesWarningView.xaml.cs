/*
 * Code-behind for a control derived from UserControlBase; the constructor only loads its XAML.
 */
using Maps.Plugins.Views;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class IrregularSlicesWarningView : UserControlBase
    {
        public IrregularSlicesWarningView()
        {
            this.InitializeComponent();
        }
    }
}
