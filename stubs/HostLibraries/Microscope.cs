// Stand-in for the host's microscope layer (a device, not rebuilt): a scan resolution, and a
// microscope that only holds the beam energy the plug-in sets.
namespace Rendario.Applications.SAL
{
    public class ScanResolution
    {
        public ScanResolution(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    public class Microscope
    {
        public double BeamEnergy { get; set; }
    }
}
