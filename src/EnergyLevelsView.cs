namespace Rendario.Applications.Perseus.Plugin.SEM.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
    
    
    /// <summary>
    /// Interaction logic for EnergyLevelsView.xaml
    /// </summary>
    public partial class EnergyLevelsView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// EnergyLevelsView
        /// </summary>
        public EnergyLevelsView()
        {
            // Loads the XAML, which hooks the grid double-click handler.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Event called when the control is double clicked
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The data context may be another type or null, and then a double-click does nothing.
            EnergyLevelsViewModel vm = (this.DataContext as EnergyLevelsViewModel);
            if (vm != null)
            {
                // A double-click on the grid pushes the current energy to the microscope, so any
                // double-click inside the grid counts, not only one on a row.
                vm.SetCurrentEnergyToSem();
            }
        }
    }
}
