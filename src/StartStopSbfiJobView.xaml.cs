/*
 * Derives from UserControlBase and holds no logic of its own here: the constructor only loads the
 * XAML markup, and the view-model namespace is imported but not referenced.
 */
using Maps.Plugins.Views;
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for StartStopSbfiJobView.xaml
    /// </summary>
    public partial class StartStopSbfiJobView : UserControlBase
    {
        public StartStopSbfiJobView()
        {
            this.InitializeComponent();
        }
    }
}
