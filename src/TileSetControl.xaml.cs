/*
 * Code-behind for a control derived from UserControlBase rather than UserControl; its constructor
 * only loads the XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using Maps.Plugins.Views;

    /// <summary>
    /// Interaction logic for TileSetControl.xaml
    /// </summary>
    public partial class TileSetControl : UserControlBase
    {
        public TileSetControl()
        {
            this.InitializeComponent();
        }
    }
}
