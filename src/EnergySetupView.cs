/*
 * A UserControlBase-derived WPF control whose only code is the constructor that loads its markup.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Maps.Plugins.Views;
    
    
    /// <summary>
    /// Interaction logic for EnergySetupView.xaml
    /// </summary>
    public partial class EnergySetupView : UserControlBase
    {
        /// <summary>
        /// EnergySetupView
        /// </summary>
        public EnergySetupView()
        {
            // Without this call none of the XAML content would be created or shown.
            this.InitializeComponent();
        }
    }
}
