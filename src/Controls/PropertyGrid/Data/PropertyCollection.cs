/*
 * Builds the rows of a property grid for one object. The constructor reads the object's property
 * descriptors, and CollectProperties turns each one into a Property, an ExpandableProperty or two
 * image-resolution entries. On the way it recurses into flattened children, applies the filter and
 * gathers names to hide from visibility-condition attributes. The entries are then sorted as the
 * settings say, added to Items and hidden by SetPropertiesVisibility, which is also handed to
 * every created entry as a callback.
 */
namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data;

using System;
using System.Collections.Generic;
using System.ComponentModel;

using global::Plugin.SEM.Interfaces.Attributes;

using AutoFunctionLibrarySem.Interfaces.Structures;

public class PropertyCollection : CompositeItem {
    private object instanceObject;
    private readonly string displayName;
    private PropertyFilter filter;
    private PropertySettings settings;
    private bool flatChildren;

    /// <summary>
    /// Holds the names collected from VisibilityConditionAttribute while the constructor runs. They
    /// are applied once all items are added.
    /// </summary>
    private readonly List<string> hiddenProperties = new();

    /// <summary>
    /// Leaves settings null and Items empty. PropertyCategory's constructors reach this one.
    /// </summary>
    public PropertyCollection() {
        filter = new PropertyFilter();
    }
    /// <summary>
    /// Initializes a new instance of PropertyCollection class.
    /// </summary>
    /// <param name="instance">The instance of object encapsulated by this PropertyCollection.</param>
    public PropertyCollection(
        object instance, string displayName, PropertySettings settings, PropertyFilter filter, bool flatChildren = false) {
        instanceObject = instance;
        this.displayName = displayName;
        this.settings = settings;
        this.filter = filter;
        this.flatChildren = flatChildren;
        PropertyDescriptorCollection properties;

        // An ICustomTypeDescriptor supplies its own properties. A null instance gives an empty
        // set, so no items are added.
        if (instance != null) {
            if (instance is ICustomTypeDescriptor descriptor) {
                properties = descriptor.GetProperties();
            } else {
                properties = TypeDescriptor.GetProperties(instance.GetType());
            }
        } else {
            properties = new PropertyDescriptorCollection(Array.Empty<PropertyDescriptor>());
        }

        var propertyCollection = new List<Property>();

        foreach (PropertyDescriptor descriptor in properties) {
            CollectProperties(instanceObject, descriptor, propertyCollection, filter, settings, flatChildren);
        }

        // Categorized wins over Sort. With neither set, the descriptor order is kept.
        if (settings.Categorized) {
            propertyCollection.Sort(Property.CompareByCategoryThenByName);
        } else if (settings.Sort) {
            propertyCollection.Sort(Property.CompareByName);
        }

        foreach (var property in propertyCollection) {
            Items.Add(property);
        }

        // Visibility is set after Items is filled, because it only touches items that are already
        // present.
        SetPropertiesVisibility(hiddenProperties);
    }

    /// <summary>
    /// Collects all the properties from single property descriptor.
    /// </summary>
    /// <param name="descriptor">The descriptor from which properties are going to be collected.</param>
    /// <param name="propertyCollection">The list on which collected properties are going to be added.</param>
    /// <param name="filter">PropertyFilter instance that shows whether the property should be shown in property grid.</param>
    /// <param name="settings">PropertySettings that determines whether the property should be automaticly expanded.</param>
    private void CollectProperties(
        object instanceObject, PropertyDescriptor descriptor, List<Property> propertyCollection, PropertyFilter filter, PropertySettings settings, bool flat) {
        // FlatChildrenAttribute does not flatten this descriptor itself. It sets the flag that is
        // passed down to the recursion into its children and to ExpandableProperty.
        bool flatChildren = false;
        if (descriptor.Attributes[typeof(FlatChildrenAttribute)] != null) {
            flatChildren = true;
        }


        // The value is read for every descriptor, even ones the filter later drops, because
        // flattening needs its properties.
        object childInstance = descriptor.GetValue(instanceObject);
        var childProperties = TypeDescriptor.GetProperties(childInstance);

        // Because | binds tighter than &&, this reads as "FlatAttribute or flat, and the value has
        // properties". Flattening replaces this descriptor with the properties of childInstance. A
        // value with no properties falls through and is added as itself.
        if ((descriptor.Attributes[typeof(FlatAttribute)] != null) | flat && childProperties.Count > 0) {
            foreach (PropertyDescriptor childDescriptor in childProperties) {
                CollectProperties(childInstance, childDescriptor, propertyCollection, filter, settings, flatChildren);
            }
        } else {
            // An IImageResolution property becomes two entries, bitness and scan resolution. It
            // returns before the browsable and filter checks.
            if (descriptor.PropertyType == typeof(IImageResolution)) {
                ImageResolutionBitnessProperty bitnessProperty = new(instanceObject, descriptor, filter.GetLimitsObjectsForProperty(descriptor.Name), SetPropertiesVisibility, displayName);
                propertyCollection.Add(bitnessProperty);

                ImageScanResolutionProperty scanResolutionProperty = new(instanceObject, descriptor, filter.GetLimitsObjectsForProperty(descriptor.Name), SetPropertiesVisibility, displayName);
                propertyCollection.Add(scanResolutionProperty);
                return;
            }

            // Properties that are not browsable add nothing.
            if (descriptor.IsBrowsable) {
                // In a hidden category a property passes only when BrowsableProperties names it;
                // elsewhere it passes unless HiddenProperties names it.
                if ((filter.HiddenCategories.Contains(descriptor.Category) && filter.BrowsableProperties.Contains(descriptor.Name)) || (!filter.HiddenCategories.Contains(descriptor.Category) && !filter.HiddenProperties.Contains(descriptor.Name))) {
                    var property = new Property(instanceObject, descriptor, filter.GetLimitsObjectsForProperty(descriptor.Name), SetPropertiesVisibility, displayName);
                    var type = descriptor.PropertyType;

                    // The attribute works out the names to hide from the current instance.
                    // Repeated names do no harm, because SetPropertiesVisibility only tests with
                    // Contains.
                    if (descriptor.Attributes[typeof(VisibilityConditionAttribute)] is VisibilityConditionAttribute visibilityConditionAttribute) {
                        hiddenProperties.AddRange(visibilityConditionAttribute.GetHiddenProperties(instanceObject));
                    }

                    // With automatic expansion, any class or interface property other than arrays
                    // and strings becomes expandable, and the method stops here.
                    if (settings.AutomaticlyExpandObjects) {
                        if (type.IsClass || type.IsInterface) {
                            if (!type.IsArray && type != typeof(string)) {
                                propertyCollection.Add(new ExpandableProperty(instanceObject, descriptor, settings, filter, settings.AutomaticlyExpandObjects, flatChildren, SetPropertiesVisibility, displayName));
                                return;
                            }
                        }
                    }

                    // Otherwise expansion depends on the converter being ExpandableObjectConverter
                    // or a subclass of it. Anything else, nullable or not, is added as the plain
                    // Property.
                    if (descriptor.Converter.GetType() == typeof(ExpandableObjectConverter) || descriptor.Converter.GetType().IsSubclassOf(typeof(ExpandableObjectConverter))) {
                        propertyCollection.Add(new ExpandableProperty(instanceObject, descriptor, settings, filter, settings.AutomaticlyExpandObjects, flatChildren, SetPropertiesVisibility, displayName));
                    } else if (IsNullable(type)) {
                        propertyCollection.Add(property);
                    } else {
                        propertyCollection.Add(property);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Every item is set, not only the listed ones, so a later call with a shorter list shows items
    /// again. Items are matched by ItemName.
    /// </summary>
    private void SetPropertiesVisibility(List<string> hiddenProperties) {
        foreach (var item in Items) {
            if (hiddenProperties.Contains(item.ItemName)) {
                item.IsVisible = false;
            } else {
                item.IsVisible = true;
            }
        }
    }

    /// <summary>
    /// True only for Nullable&lt;T&gt;: int? gives true, while int and string give false.
    /// </summary>
    public static bool IsNullable(Type type) => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
}
