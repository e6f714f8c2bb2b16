// Stand-in for the autofunction library, which is not to be had: an image resolution.
namespace AutoFunctionLibrarySem.Interfaces.Structures
{
    public interface IImageResolution
    {
        int Width { get; }

        int Height { get; }

        int BitDepth { get; }
    }
}

namespace AutoFunctionLibrarySem.Infrastructure.Structures
{
    using AutoFunctionLibrarySem.Interfaces.Structures;

    public class ImageResolution : IImageResolution
    {
        public ImageResolution(int width, int height, int bitDepth)
        {
            this.Width = width;
            this.Height = height;
            this.BitDepth = bitDepth;
        }

        public int Width { get; }

        public int Height { get; }

        public int BitDepth { get; }
    }
}
