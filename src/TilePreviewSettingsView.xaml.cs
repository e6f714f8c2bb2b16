/*
 * Code-behind for a settings user control whose constructor only calls InitializeComponent to
 * build the elements declared in XAML.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TilePreviewSettingsView.xaml
    /// </summary>
    public partial class TilePreviewSettingsView : UserControl
    {
        public TilePreviewSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
