/*
 * Shows the width and height of an IImageResolution property as a ScanResolution. Edited sizes are
 * written back with the current bit depth kept.
 */
using Rendario.Applications.SAL;
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using AutoFunctionLibrarySem.Infrastructure.Structures;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ImageResolution = AutoFunctionLibrarySem.Infrastructure.Structures.ImageResolution;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    public class ImageScanResolutionProperty : ImageResolutionPropertyBase
    {
        public override string Name
        {
            get
            {
                return "Resolution";
            }
        }

        public override Type PropertyType
        {
            get
            {
                return typeof(ImageScanResolutionProperty);
            }
        }

        public override object Value
        {
            get
            {
                // A new ScanResolution is built from the stored resolution on each read.
                return new ScanResolution(ImageResolution.Width, ImageResolution.Height);
            }
            set
            {
                // Values of other types are ignored. A new resolution is stored only when the
                // width or height differs. Example: 1024×768 at 16 bits set to 2048×1536 becomes
                // ImageResolution(2048, 1536, 16), while setting 1024×768 again writes nothing.
                if (value is ScanResolution resolution)
                {
                    if (ImageResolution.Width != resolution.Width || ImageResolution.Height != resolution.Height)
                    {
                        ImageResolution = new ImageResolution(resolution.Width, resolution.Height, ImageResolution.BitDepth);
                    }
                }
            }
        }

        public ImageScanResolutionProperty(object instance, PropertyDescriptor property, PropertyLimits propertyLimits, Action<List<string>> visibilityCallback, string rootName) : base(instance, property, propertyLimits, visibilityCallback, rootName)
        { 
        }
    }
}
