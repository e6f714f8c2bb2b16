/*
 * Code-behind for a user control. The constructor loads the paired XAML markup, and no other
 * members are defined here.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TileSetReducedAreaView.xaml
    /// </summary>
    public partial class TileSetReducedAreaView : UserControl
    {
        public TileSetReducedAreaView()
        {
            this.InitializeComponent();
        }
    }
}
