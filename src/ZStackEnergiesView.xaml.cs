/*
 * Code-behind for a view deriving from UserControlBase; its constructor only calls
 * InitializeComponent to load the XAML.
 */
using Maps.Plugins.Views;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for ZStackEnergiesView.xaml
    /// </summary>
    public partial class ZStackEnergiesView : UserControlBase
    {
        public ZStackEnergiesView()
        {
            this.InitializeComponent();
        }
    }
}
