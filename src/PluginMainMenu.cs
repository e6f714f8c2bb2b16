namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    /// <summary>
    /// Interaction logic for PluginMainMenu.xaml
    /// </summary>
    public partial class PluginMainMenu : System.Windows.Controls.Menu
    {
        /// <summary>
        /// PluginMainMenu
        /// </summary>
        public PluginMainMenu()
        {
            // Loads the XAML, which creates the file, microscope, help and options menus and their
            // named separators.
            this.InitializeComponent();
        }
    }
}
