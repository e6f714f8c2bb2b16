using System;
using System.Windows;
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using Rendario.Applications.SAL;

namespace Example
{
    /// <summary>
    /// Hands the views their view models, as the host does.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            // A double-click in the energy grid sends 2 kV to the microscope stand-in.
            this.energyLevels.DataContext = new EnergyLevelsViewModel(new Microscope()) { CurrentEnergy = 2.0 };
            this.autofunctions.DataContext = new AutofunctionsViewModel();
            this.settings.Items = new[] { new SampleSettings() };
        }

        [STAThread]
        public static void Main()
        {
            new Application().Run(new MainWindow());
        }
    }
}
