/*
 * Code-behind for a user control that adds nothing beyond a constructor calling
 * InitializeComponent on its XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TileSetDwellTimeView.xaml
    /// </summary>
    public partial class TileSetDwellTimeView : UserControl
    {
        public TileSetDwellTimeView()
        {
            this.InitializeComponent();
        }
    }
}
