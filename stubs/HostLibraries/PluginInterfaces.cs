// Stand-in for the plug-in's interfaces library, which is not to be had: the autofunction
// result and the attributes that steer the property grid.
namespace Plugin.SEM.Interfaces.Enums
{
    public enum AutofunctionResult
    {
        Undefined,
        UnknownError,
        Error,
        Functional,
        Missing,
        NotFunctionalOpticsNotHeated
    }
}

namespace Plugin.SEM.Interfaces.Attributes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Lists the children of the property's value in its place.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FlatAttribute : Attribute
    {
    }

    /// <summary>
    /// Flattens each child of the property's value in turn.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FlatChildrenAttribute : Attribute
    {
    }

    /// <summary>
    /// Hides the named properties while the property named first holds the given value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VisibilityConditionAttribute : Attribute
    {
        private readonly string propertyName;
        private readonly object value;
        private readonly string[] hiddenProperties;

        public VisibilityConditionAttribute(string propertyName, object value, params string[] hiddenProperties)
        {
            this.propertyName = propertyName;
            this.value = value;
            this.hiddenProperties = hiddenProperties;
        }

        /// <summary>
        /// Reads the instance's current value each call; no names while it differs.
        /// </summary>
        public List<string> GetHiddenProperties(object instance)
        {
            object current = TypeDescriptor.GetProperties(instance)[this.propertyName]?.GetValue(instance);
            return Equals(current, this.value) ? new List<string>(this.hiddenProperties) : new List<string>();
        }
    }
}
