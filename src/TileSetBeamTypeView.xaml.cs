/*
 * Code-behind for a user control. It defines only a constructor, which loads the matching XAML
 * markup.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TileSetBeamTypeView.xaml
    /// </summary>
    public partial class TileSetBeamTypeView : UserControl
    {
        public TileSetBeamTypeView()
        {
            this.InitializeComponent();
        }
    }
}
