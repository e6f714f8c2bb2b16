/*
 * Code-behind deriving from UserControlBase. Its single constructor calls InitializeComponent to
 * load the associated XAML markup.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using Maps.Plugins.Views;

    /// <summary>
    /// Interaction logic for TileSetDimensionsView.xaml
    /// </summary>
    public partial class TileSetDimensionsView : UserControlBase
    {
        public TileSetDimensionsView()
        {
            this.InitializeComponent();
        }
    }
}
