namespace Rendario.Applications.Perseus.Plugin.SEM.ViewModels
{
    /// <summary>
    /// The range within which a grid row keeps a number.
    /// </summary>
    public class PropertyLimits
    {
        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }
}
