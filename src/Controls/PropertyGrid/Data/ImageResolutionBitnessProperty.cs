/*
 * Shows the bit depth of an IImageResolution property as a yes/no value, where true means 16 bits.
 * Writes go through the base class's ImageResolution setter, which stores a new resolution and
 * raises the change notifications.
 */
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using AutoFunctionLibrarySem.Infrastructure.Structures;
using AutoFunctionLibrarySem.Interfaces.Structures;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ImageResolution = AutoFunctionLibrarySem.Infrastructure.Structures.ImageResolution;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    public class ImageResolutionBitnessProperty : ImageResolutionPropertyBase
    {
        public override string Name
        {
            get
            {
                return "Use 16-bit image";
            }
        }

        public override string Description
        {
            get
            {
                return "Use 16-bit imaging during the auto function";
            }
        }

        public override Type PropertyType
        {
            get { return typeof(bool); }
        }

        public override object Value
        {
            get
            {
                return ImageResolution.BitDepth == 16;
            }
            set
            {
                // Values that aren't bool are ignored. A new resolution is built only for a switch
                // between 8 and 16 bits, and it keeps the width and height. If the depth already
                // matches, or is any other number, nothing is written. Example: 1024×768 at 16
                // bits set to false becomes 1024×768 at 8 bits.
                if (value is bool valueBool)
                {
                    if ((ImageResolution.BitDepth == 16 && (valueBool == false)) ||
                        ImageResolution.BitDepth == 8 && (valueBool == true))
                    {
                        ImageResolution = new ImageResolution(ImageResolution.Width, ImageResolution.Height, valueBool ? 16 : 8);
                    }
                }
            }
        }

        public ImageResolutionBitnessProperty(object instance, PropertyDescriptor property, PropertyLimits propertyLimits, Action<List<string>> visibilityCallback, string rootName) : base(instance, property, propertyLimits, visibilityCallback, rootName)
        {
        }
    }
}
