/*
 * Standard WPF UserControl whose constructor only initializes its XAML-defined content, with no
 * event handlers or state in code.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// Interaction logic for ImageImportCenteringView.xaml
    /// </summary>
    public partial class ImageImportCenteringView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// ImageImportCenteringView
        /// </summary>
        public ImageImportCenteringView()
        {
            // Must run before the control is shown, so that its markup is applied.
            this.InitializeComponent();
        }
    }
}
