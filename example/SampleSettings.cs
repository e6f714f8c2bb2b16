using System.ComponentModel;
using AutoFunctionLibrarySem.Infrastructure.Structures;
using AutoFunctionLibrarySem.Interfaces.Structures;
using Plugin.SEM.Interfaces.Attributes;

namespace Example
{
    public enum ScanSpeed
    {
        Fast,
        Slow
    }

    /// <summary>
    /// The example's input: one settings object for the SettingsControl to list.
    /// </summary>
    public class SampleSettings
    {
        [Category("Scan")]
        [Description("Time the beam stays on each pixel, in microseconds.")]
        public double DwellTime { get; set; } = 1.0;

        /// <summary>
        /// Line integration is hidden while the scan is fast.
        /// </summary>
        [Category("Scan")]
        [VisibilityCondition(nameof(Speed), ScanSpeed.Fast, nameof(LineIntegration))]
        public ScanSpeed Speed { get; set; }

        [Category("Scan")]
        public int LineIntegration { get; set; } = 2;

        [Category("Tiles")]
        public int[] TileIndices { get; set; } = { 1, 2, 3 };

        [Category("Image")]
        public IImageResolution Resolution { get; set; } = new ImageResolution(1024, 768, 8);
    }
}
