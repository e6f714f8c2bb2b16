/*
 * Code-behind for a control derived from UserControlBase; the constructor does nothing beyond
 * loading the control's XAML content.
 */
using Maps.Plugins.Views;


using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    public partial class QuadSettingsView : UserControlBase
    {
        public QuadSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
