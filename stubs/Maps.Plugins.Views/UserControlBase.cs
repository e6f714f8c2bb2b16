// Stand-in for the host's plug-in SDK (Maps.Plugins.Views), which is not to be had: the base of
// the plug-in's views, here a plain UserControl.
using System.Windows.Controls;

namespace Maps.Plugins.Views
{
    public class UserControlBase : UserControl
    {
    }
}
