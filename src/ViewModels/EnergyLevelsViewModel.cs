using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Plugin.SEM.ViewModels
{
    /// <summary>
    /// The energy chosen in the energy levels view, and the microscope it is sent to.
    /// </summary>
    public class EnergyLevelsViewModel
    {
        private readonly Microscope microscope;

        public EnergyLevelsViewModel(Microscope microscope)
        {
            this.microscope = microscope;
        }

        public double CurrentEnergy { get; set; }

        public void SetCurrentEnergyToSem()
        {
            this.microscope.BeamEnergy = this.CurrentEnergy;
        }
    }
}
