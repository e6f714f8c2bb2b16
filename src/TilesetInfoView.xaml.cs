/*
 * Code-behind for a user control whose only code is a constructor that calls InitializeComponent.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for TilesetInfoView.xaml
    /// </summary>
    public partial class TilesetInfoView : UserControl
    {
        public TilesetInfoView()
        {
            this.InitializeComponent();
        }
    }
}
