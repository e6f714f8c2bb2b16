/*
 * Code-behind for a WPF Menu subclass; its constructor only loads the XAML content.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class ProjectMenu : Menu
    {
        public ProjectMenu()
        {
            this.InitializeComponent();
        }
    }
}
