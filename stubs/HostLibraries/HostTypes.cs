// Stand-in for the host's common types, which are not to be had.
namespace Rendario.Common.Metadata
{
    public enum BeamType
    {
        None,
        Electron,
        Ion,
        Infrared,
        Optical
    }
}

namespace Rendario.Applications.Perseus.Base.Types
{
    public class Limits<T>
    {
        public T Min { get; set; }

        public T Max { get; set; }
    }
}
