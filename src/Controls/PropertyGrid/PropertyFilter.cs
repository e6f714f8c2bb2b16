/*
 * Holds the hidden categories, the browsable and hidden property names, and the per-property
 * limits that the grid passes to every property collection it builds. The grid replaces these
 * lists with its own dependency property values.
 */
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid
{
    public class PropertyFilter
    {
        public List<string> HiddenCategories { get; set; }

        public List<string> BrowsableProperties { get; set; }

        public List<string> HiddenProperties { get; set; }
        
        public Dictionary<string, PropertyLimits> LimitedProperties { get; set; }

        public PropertyFilter()
        {
            this.HiddenCategories = new List<string>();
            this.BrowsableProperties = new List<string>();
            this.HiddenProperties = new List<string>();
            this.LimitedProperties = new Dictionary<string, PropertyLimits>();
        }

        /// <summary>
        /// Returns null when no limits are stored under the given name, because TryGetValue leaves
        /// the out value at its default.
        /// </summary>
        public PropertyLimits GetLimitsObjectsForProperty(string name) {
            PropertyLimits limit = null;
            LimitedProperties.TryGetValue(name, out limit);
            return limit;
        }
    }
}
