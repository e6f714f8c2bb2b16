/*
 * Code-behind for a WPF UserControl; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class SelectQuadImageView : UserControl
    {
        public SelectQuadImageView()
        {
            this.InitializeComponent();
        }
    }
}
