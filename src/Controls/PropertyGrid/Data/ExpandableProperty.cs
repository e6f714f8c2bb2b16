/*
 * Shows a property whose value is itself an object as a nested, collapsible list. The child items
 * come from a PropertyCollection that is built on the first read of Items, from the property's
 * value at that moment. That collection gets a root name extended by the property name, the filter
 * passed in, and a copy of the settings with grouping left off. IsExpanded is a change-notifying
 * flag for the view.
 */
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data
{
    class ExpandableProperty : Property
    {
        PropertyCollection propertyCollection;
        PropertySettings settings;
        /// <summary>
        /// This is the same filter object the caller passed in, not a copy, so its name lists and
        /// limits also apply at this nesting level.
        /// </summary>
        PropertyFilter filter;
        private readonly string rootName;
        private bool isExpanded;
        private bool flatChildren;

        public ExpandableProperty(object instance, PropertyDescriptor property, PropertySettings settings, PropertyFilter filter, bool isExpanded, bool flatChildren, Action<List<string>> visibilityCallback, string rootName)
            : base(instance, property, filter.GetLimitsObjectsForProperty(property.Name), visibilityCallback, rootName)
        {
            // Nested lists are always built ungrouped, whatever the grid's Categorized setting is.
            // They get their own settings, so the parent's and the grid's are left as they are.
            this.settings = new PropertySettings { Sort = settings.Sort, AutomaticlyExpandObjects = settings.AutomaticlyExpandObjects };
            this.filter = filter;
            this.flatChildren = flatChildren;
            this.rootName = rootName;
            this.IsExpanded = isExpanded;
        }

        public ObservableCollection<Item> Items
        {
            get
            {
                // The collection is built once and then cached, so a later replacement of the
                // nested object isn't seen by this item. Example: rootName "Scan" and property
                // "Detector" give the child root name "Scan.Detector".
                if (this.propertyCollection == null)
                    this.propertyCollection = new PropertyCollection(this.property.GetValue(this.instance), this.rootName + "." + this.property.Name, this.settings, this.filter, this.flatChildren);

                return this.propertyCollection.Items;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }
            set
            {
                if (this.isExpanded != value)
                {
                    this.isExpanded = value;
                    this.NotifyPropertyChanged("IsExpanded");
                }
            }
        }
    }
}
