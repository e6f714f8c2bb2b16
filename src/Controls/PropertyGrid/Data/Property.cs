using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using Plugin.SEM.Interfaces.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    /// <summary>
    /// One grid row for one property of an instance. Its ItemName is the property's name.
    /// </summary>
    public class Property : Item
    {
        protected readonly object instance;
        protected readonly PropertyDescriptor property;
        private readonly PropertyLimits propertyLimits;
        private readonly Action<List<string>> visibilityCallback;

        /// <summary>
        /// The rootName is the path of the list that holds the row; only nested lists use it.
        /// </summary>
        public Property(object instance, PropertyDescriptor property, PropertyLimits propertyLimits, Action<List<string>> visibilityCallback, string rootName)
            : base(property.Name)
        {
            this.instance = instance;
            this.property = property;
            this.propertyLimits = propertyLimits;
            this.visibilityCallback = visibilityCallback;
        }

        public virtual string Name
        {
            get { return this.property.DisplayName; }
        }

        public virtual string Description
        {
            get { return this.property.Description; }
        }

        public virtual Type PropertyType
        {
            get { return this.property.PropertyType; }
        }

        public string Category
        {
            get { return this.property.Category; }
        }

        /// <summary>
        /// A value of another type, such as an editor's text, goes through the property's
        /// converter, and a number is kept within the limits, so 150 with a maximum of 100 writes
        /// 100. After the write the visibility conditions are read again from the instance.
        /// </summary>
        public virtual object Value
        {
            get
            {
                return this.property.GetValue(this.instance);
            }
            set
            {
                if (value != null && !this.PropertyType.IsInstanceOfType(value))
                {
                    value = this.property.Converter.ConvertFrom(value);
                }

                if (this.propertyLimits != null && !(value is Enum) && value is IConvertible number &&
                    number.GetTypeCode() is >= TypeCode.SByte and <= TypeCode.Decimal)
                {
                    double clamped = Math.Clamp(Convert.ToDouble(number), this.propertyLimits.Minimum, this.propertyLimits.Maximum);
                    value = Convert.ChangeType(clamped, value.GetType());
                }

                this.property.SetValue(this.instance, value);
                this.NotifyPropertyChanged("Value");

                var hiddenProperties = new List<string>();
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(this.instance))
                {
                    if (descriptor.Attributes[typeof(VisibilityConditionAttribute)] is VisibilityConditionAttribute visibilityConditionAttribute)
                    {
                        hiddenProperties.AddRange(visibilityConditionAttribute.GetHiddenProperties(this.instance));
                    }
                }
                this.visibilityCallback?.Invoke(hiddenProperties);
            }
        }

        public static int CompareByName(Property left, Property right)
        {
            return string.Compare(left.Name, right.Name, StringComparison.CurrentCulture);
        }

        public static int CompareByCategoryThenByName(Property left, Property right)
        {
            int byCategory = string.Compare(left.Category, right.Category, StringComparison.CurrentCulture);
            return byCategory != 0 ? byCategory : CompareByName(left, right);
        }
    }
}
