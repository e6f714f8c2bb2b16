/*
 * Code-behind for a toolbar user control. The only code here is a constructor that loads the XAML
 * via InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    /// <summary>
    /// Interaction logic for TileLayerToolbar.xaml
    /// </summary>
    public partial class TileLayerToolbar : UserControl
    {
        public TileLayerToolbar()
        {
            this.InitializeComponent();
        }

        
    }
}
