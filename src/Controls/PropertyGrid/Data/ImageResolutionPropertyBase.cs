/*
 * Base for grid rows that each edit one part of an IImageResolution. The resolution is read from
 * and written to the inspected object through a PropertyDescriptor, and derived classes map their
 * Value onto it.
 */
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using AutoFunctionLibrarySem.Infrastructure.Structures;
using AutoFunctionLibrarySem.Interfaces.Structures;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    public abstract class ImageResolutionPropertyBase : Property
    {
        public IImageResolution ImageResolution
        {
            get
            {
                object value = this.property.GetValue(this.instance);
                // Returns null when the stored value isn't an IImageResolution.
                return value as IImageResolution;
            }
            set
            {
                object oldValue = this.property.GetValue(this.instance);
                // Writes and notifies only when the value counts as different. It raises both
                // ImageResolution and Value, so a row bound to either one updates.
                if (!AreEqual(oldValue, value))
                {
                    this.property.SetValue(this.instance, value);
                    this.NotifyPropertyChanged("ImageResolution");
                    this.NotifyPropertyChanged("Value");
                }
            }
        }

        public ImageResolutionPropertyBase(object instance, PropertyDescriptor property, PropertyLimits propertyLimits, Action<List<string>> visibilityCallback, string rootName) : base(instance, property, propertyLimits, visibilityCallback, rootName)
        { 
        }

        /// <summary>
        /// Two values count as equal only when Equals holds and their bit depths also match. So a
        /// new value that Equals accepts but that has another depth is still written.
        /// </summary>
        private bool AreEqual(object left, object right)
        { 
            if(left.Equals(right))
            {
                IImageResolution leftResolution = left as IImageResolution;
                IImageResolution rightResolution = right as IImageResolution;

                return leftResolution?.BitDepth == rightResolution?.BitDepth;
            }

            return false;
        }
    }
}
