/*
 * A WPF control that lists the properties of the object in Instance as Item rows. Each setting or
 * filter dependency property copies its value into the private PropertySettings or PropertyFilter
 * object and then calls Refresh. Refresh disposes the current rows and builds a new
 * PropertyCollection from Instance, DisplayName and those two objects, and its items become
 * Properties. Instance is coerced so that null becomes NullInstance and a reassignment of the same
 * object still rebuilds. Preview mouse and key handlers keep SelectedProperty up to date and move
 * focus between labels.
 */
using Rendario.Applications.Perseus.Plugin.SEM.ViewModels;
using Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls.PropertyGrid
{
    [TemplatePart(Name = "PART_PropertyName", Type = typeof(Label))]
    [TemplatePart(Name = "PART_PropertyDescription", Type = typeof(Label))]
    [TemplatePart(Name = "PART_Thumb", Type = typeof(Thumb))]
    public class FilteredPropertyGrid : Control, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// The grid keeps this one object for its whole life and hands it to each
        /// PropertyCollection that Refresh builds. The callbacks overwrite its lists by reference
        /// and do not copy them.
        /// </summary>
        private PropertyFilter Filter
        {
            get;
            set;
        }

        /// <summary>
        /// OnSettingsChanged changes this object in place, and each Refresh passes the same object
        /// to the new top-level PropertyCollection.
        /// </summary>
        private PropertySettings PropertySettings
        {
            get;
            set;
        }

        static FilteredPropertyGrid()
        {
            // Makes WPF look up the default style keyed by this type, which is where the control's
            // template comes from.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FilteredPropertyGrid), new FrameworkPropertyMetadata(typeof(FilteredPropertyGrid)));
        }

        /// <summary>
        /// Filter and PropertySettings are created here because the change callbacks below write
        /// into them and call Refresh. PropertySettings starts from the dependency properties'
        /// values, since their callbacks run only on a change.
        /// </summary>
        public FilteredPropertyGrid()
        {
            PreviewMouseDown += new MouseButtonEventHandler(PropertyGrid_PreviewMouseDown);
            PreviewKeyDown += PropertyGrid_PreviewKeyDown;
            this.Filter = new PropertyFilter();
            this.PropertySettings = new PropertySettings { Categorized = this.Categorized, Sort = this.Sort, AutomaticlyExpandObjects = this.AutomaticlyExpandObjects };
        }

        /// <summary>
        /// Keys are handled only when they come from a Label, which is how each row presents its
        /// value.
        /// </summary>
        private void PropertyGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.OriginalSource is Label label)
            {
                // Enter with a selected property pushes the label's bound Content to its source at
                // once, without waiting for the binding's normal update trigger. Enter with no
                // selection matches none of the branches and does nothing.
                if (this.SelectedProperty != null && e.Key == Key.Return)
                {
                    BindingExpression expression = label.GetBindingExpression(Label.ContentProperty);
                    expression.UpdateSource();
                }
                else if (e.Key == Key.Down)
                {
                    // The key is marked handled before focus moves, so the default arrow-key
                    // navigation doesn't make a second move.
                    e.Handled = true;
                    label.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
                else if (e.Key == Key.Up)
                {
                    e.Handled = true;
                    label.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                }
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Rebuilding here means the rows exist once the template is in place, even when
            // Instance was set before the template was applied.
            this.Refresh();
        }

        /// <summary>
        /// A click selects the Property behind the clicked element or behind its nearest Label
        /// ancestor. A click anywhere else clears the selection.
        /// </summary>
        private void PropertyGrid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is FrameworkElement fe)
            {
                // The check compares the exact type, so derived rows such as ExpandableProperty or
                // ImageScanResolutionProperty don't match and fall through to the label search.
                if (fe?.DataContext?.GetType() == typeof(Property))
                {
                    this.SelectedProperty = (Property)fe.DataContext;
                    return;
                }
                else
                {
                    // Clicks usually land on text or borders inside a label's template, so the
                    // search climbs to the label that holds the Property as its DataContext.
                    DependencyObject parentLabel = GetLabelParentFromVisualTree(fe);
                    if (parentLabel is Label label)
                    {
                        if (label?.DataContext?.GetType() == typeof(Property))
                        {
                            this.SelectedProperty = (Property)label.DataContext;
                            return;
                        }
                    }
                }
            }

            // Reached for a click on empty space, on a non-FrameworkElement, or on any element
            // with no Property behind it.
            this.SelectedProperty = null;
        }

        /// <summary>
        /// Walks up with VisualTreeHelper.GetParent until it finds a Label or runs out of parents,
        /// in which case it returns null.
        /// </summary>
        private static DependencyObject GetLabelParentFromVisualTree(object source)
        {
            DependencyObject parent = source as UIElement;
            while (parent != null && !(parent is Label))
                parent = VisualTreeHelper.GetParent(parent);

            return parent;
        }

        /// <summary>
        /// Called after every change to Instance, a setting, a filter list, the limits or the
        /// template. It throws away all rows and builds them again.
        /// </summary>
        public void Refresh()
        {
            if (this.Properties != null)
            {
                // The old rows are disposed here, and OnPropertiesChanged disposes them again when
                // Properties is replaced. The second call does nothing because Item.Dispose runs
                // its work once.
                foreach (Item item in this.Properties)
                {
                    item.Dispose();
                }
            }

            if (this.Instance == null)
            {
                // With no object to inspect, the grid shows a fresh empty list instead of the old
                // rows.
                this.Properties = new ObservableCollection<Item>();
                return;
            }
            
            // The false argument is passed through as the flatChildren flag. DisplayName becomes
            // the root name, which nested rows extend as "DisplayName.PropertyName".
            var coll = new PropertyCollection(this.Instance, this.DisplayName, this.PropertySettings, this.Filter, false);
            this.Properties = coll.Items;
        }

        #region Dependency Properties

        /// <summary>
        /// Set by the mouse handler and cleared before each rebuild that follows an Instance
        /// change.
        /// </summary>
        public static readonly DependencyProperty SelectedPropertyProperty = DependencyProperty.Register("SelectedProperty", typeof(Property), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(null));

        public Property SelectedProperty
        {
            get { return (Property)GetValue(SelectedPropertyProperty); }
            set { SetValue(SelectedPropertyProperty, value); }
        }

        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable", typeof(bool), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(true, OnIsEditableChanged));

        /// <summary>
        /// Raises the change again through the class's own PropertyChanged event for listeners that
        /// use INotifyPropertyChanged rather than the dependency property.
        /// </summary>
        private static void OnIsEditableChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            FilteredPropertyGrid propertyGrid = sender as FilteredPropertyGrid;
            propertyGrid.OnPropertyChanged("IsEditable");
        }

        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        /// <summary>
        /// The coerce callback runs before the change callback, so a null is swapped for
        /// NullInstance before anything is rebuilt.
        /// </summary>
        public static readonly DependencyProperty InstanceProperty = DependencyProperty.Register(
            "Instance", typeof(object), typeof(FilteredPropertyGrid), new FrameworkPropertyMetadata(null, OnInstanceChanged, CoerceInstance));

        /// <summary>
        /// Raised after the rebuild, so handlers already see the new Properties.
        /// </summary>
        public event EventHandler InstanceChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Instance
        {
            get { return GetValue(InstanceProperty); }
            set { SetValue(InstanceProperty, value); }
        }

        /// <summary>
        /// The field is named HeaderProperty but registers the name "DisplayName", and bindings and
        /// XAML use that name.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("DisplayName", typeof(string), typeof(FilteredPropertyGrid), new PropertyMetadata(String.Empty));

        public string DisplayName
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// The selection is cleared first so it doesn't point at a row about to be disposed. Then
        /// the grid rebuilds, and only after that is InstanceChanged raised.
        /// </summary>
        private static void OnInstanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FilteredPropertyGrid).SelectedProperty = null;
            FilteredPropertyGrid propertyGrid = d as FilteredPropertyGrid;
            propertyGrid.Refresh();
            propertyGrid.RaiseInstanceChanged();
        }

        /// <summary>
        /// A null is turned into NullInstance. Example: with NullInstance set to an object P,
        /// assigning null stores P and the grid lists P's properties. If NullInstance is also null,
        /// the value stays null and Refresh shows an empty list.
        /// </summary>
        private static object CoerceInstance(DependencyObject d, object value)
        {
            FilteredPropertyGrid fpg = d as FilteredPropertyGrid;

            if (value == null)
                return fpg.NullInstance;

            // WPF skips the change callback when the effective value doesn't change. A
            // reassignment of the same object is therefore rebuilt here. A different object is
            // rebuilt in OnInstanceChanged instead, so one plain set gives one rebuild.
            if (fpg.Instance == value)
                fpg.Refresh();

            return value;
        }

        private void RaiseInstanceChanged()
        {
            if (InstanceChanged != null)
            {
                InstanceChanged(this, EventArgs.Empty);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
           this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Defaults to true. The callback copies this value into PropertySettings and rebuilds,
        /// while nested lists ignore it.
        /// </summary>
        public static DependencyProperty CategorizedProperty = DependencyProperty.Register("Categorized", typeof(bool), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(true, OnSettingsChanged));


        public bool Categorized
        {
            get
            {
                return (bool)GetValue(CategorizedProperty);
            }
            set
            {
                SetValue(CategorizedProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true. Like Categorized, it is copied into PropertySettings by
        /// OnSettingsChanged.
        /// </summary>
        public static DependencyProperty SortProperty = DependencyProperty.Register("Sort", typeof(bool), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(true, OnSettingsChanged));



        public bool Sort
        {
            get
            {
                return (bool)GetValue(SortProperty);
            }
            set
            {
                SetValue(SortProperty, value);
            }
        }

        /// <summary>
        /// All three values are copied, not just the one that changed, so PropertySettings always
        /// matches the dependency properties. The rebuild is needed because the settings are read
        /// only while collections are built.
        /// </summary>
        private static void OnSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FilteredPropertyGrid filteredGrid = (d as FilteredPropertyGrid);
            filteredGrid.PropertySettings.AutomaticlyExpandObjects = filteredGrid.AutomaticlyExpandObjects;
            filteredGrid.PropertySettings.Categorized = filteredGrid.Categorized;
            filteredGrid.PropertySettings.Sort = filteredGrid.Sort;
            filteredGrid.Refresh();
        }

        /// <summary>
        /// There is no change callback, so toggling this value doesn't rebuild the rows.
        /// </summary>
        public static DependencyProperty ShowDescriptionProperty = DependencyProperty.Register("ShowDescription", typeof(bool), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(false));

        public bool ShowDescription
        {
            get
            {
                return (bool)GetValue(ShowDescriptionProperty);
            }
            set
            {
                SetValue(ShowDescriptionProperty, value);
            }
        }

        /// <summary>
        /// Defaults to false. It is copied into PropertySettings, and nested lists also take it
        /// over in their own settings copy.
        /// </summary>
        public static DependencyProperty AutomaticlyExpandObjectsProperty = DependencyProperty.Register("AutomaticlyExpandObjects", typeof(bool), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(false, OnSettingsChanged));

        public bool AutomaticlyExpandObjects
        {
            get
            {
                return (bool)GetValue(AutomaticlyExpandObjectsProperty);
            }
            set
            {
                SetValue(AutomaticlyExpandObjectsProperty, value);
            }
        }

        public static readonly DependencyProperty NullInstanceProperty = DependencyProperty.Register("NullInstance", typeof(object), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(null, OnNullInstanceChanged));

        public object NullInstance
        {
            get
            {
                return GetValue(NullInstanceProperty);
            }
            set
            {
                SetValue(NullInstanceProperty, value);
            }
        }

        /// <summary>
        /// This callback does nothing, so a new NullInstance takes effect only the next time
        /// Instance is coerced, for example when null is assigned.
        /// </summary>
        private static void OnNullInstanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Refresh replaces this collection as a whole rather than editing it, so the change
        /// callback sees every old collection.
        /// </summary>
        public static readonly DependencyProperty PropertiesProperty =
           DependencyProperty.Register("Properties", typeof(ObservableCollection<Item>), typeof(FilteredPropertyGrid),
            new FrameworkPropertyMetadata(new ObservableCollection<Item>(), OnPropertiesChanged));

        public ObservableCollection<Item> Properties
        {
            get
            {
                return (ObservableCollection<Item>)GetValue(PropertiesProperty);
            }
            set
            {
                SetValue(PropertiesProperty, value);
            }
        }

        /// <summary>
        /// Disposes the rows of the collection being replaced. The new collection's rows are left
        /// alone.
        /// </summary>
        private static void OnPropertiesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is ObservableCollection<Item> coll)
            {
                foreach (var item in coll)
                {
                    item.Dispose();
                }
            }
        }

        /// <summary>
        /// Shares the filter callback, but this dictionary is not copied into Filter, so changing
        /// it only triggers a rebuild.
        /// </summary>
        public static readonly DependencyProperty HiddenEnumValuesProperty =
           DependencyProperty.Register("HiddenEnumValues", typeof(Dictionary<Type, List<object>>), typeof(FilteredPropertyGrid), new PropertyMetadata(new Dictionary<Type, List<object>>(), OnVisiblePropertiesChanged));

        public Dictionary<Type, List<object>> HiddenEnumValues
        {
            get
            {
                return (Dictionary<Type, List<object>>)GetValue(HiddenEnumValuesProperty);
            }
            set
            {
                SetValue(HiddenEnumValuesProperty, value);
            }
        }

        public static readonly DependencyProperty HiddenCategoriesProperty =
            DependencyProperty.Register("HiddenCategories", typeof(List<string>), typeof(FilteredPropertyGrid), new PropertyMetadata(new List<string>(), OnVisiblePropertiesChanged));

        public List<string> HiddenCategories
        {
            get
            {
                return (List<string>)GetValue(HiddenCategoriesProperty);
            }
            set
            {
                // Only an assignment through this CLR property also resets HiddenProperties to
                // an empty list. Bindings and SetValue skip this wrapper.
                if (value != this.HiddenCategories)
                {
                    // The check above compares references, so a different list with the same names
                    // still counts as a change. Each of the two SetValue calls runs
                    // OnVisiblePropertiesChanged, so the grid rebuilds twice.
                    SetValue(HiddenCategoriesProperty, value);
                    this.HiddenProperties = new List<string>();
                }
            }
        }

        public static readonly DependencyProperty BrowsablePropertiesProperty =
            DependencyProperty.Register("BrowsableProperties", typeof(List<string>), typeof(FilteredPropertyGrid), new PropertyMetadata(new List<string>(), OnVisiblePropertiesChanged));

        public List<string> BrowsableProperties
        {
            get
            {
                return (List<string>)GetValue(BrowsablePropertiesProperty);
            }
            set
            {
                SetValue(BrowsablePropertiesProperty, value);
            }
        }

        public static readonly DependencyProperty HiddenPropertiesProperty =
            DependencyProperty.Register("HiddenProperties", typeof(List<string>), typeof(FilteredPropertyGrid), new PropertyMetadata(new List<string>(), OnVisiblePropertiesChanged));

        public List<string> HiddenProperties
        {
            get
            {
                return (List<string>)GetValue(HiddenPropertiesProperty);
            }
            set
            {
                SetValue(HiddenPropertiesProperty, value);
            }
        }

        /// <summary>
        /// The three lists are copied into Filter by reference. Adding to or removing from a list
        /// in place raises no callback and shows up only at the next Refresh.
        /// </summary>
        private static void OnVisiblePropertiesChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var filteredGrid = source as FilteredPropertyGrid;
            filteredGrid.Filter.BrowsableProperties = filteredGrid.BrowsableProperties;
            filteredGrid.Filter.HiddenProperties = filteredGrid.HiddenProperties;
            filteredGrid.Filter.HiddenCategories = filteredGrid.HiddenCategories;
            filteredGrid.Refresh();
        }

        public static readonly DependencyProperty LimitedPropertiesProperty =
            DependencyProperty.Register("LimitedProperties", typeof(Dictionary<string, PropertyLimits>), typeof(FilteredPropertyGrid), new PropertyMetadata(new Dictionary<string, PropertyLimits>(), OnLimitedPropertiesChanged));

        public Dictionary<string, PropertyLimits> LimitedProperties
        {
            get
            {
                return (Dictionary<string, PropertyLimits>)GetValue(LimitedPropertiesProperty);
            }
            set
            {
                SetValue(LimitedPropertiesProperty, value);
            }
        }

        /// <summary>
        /// Limits are looked up by property name when each row is built, so the new dictionary
        /// reaches the rows only through this rebuild.
        /// </summary>
        private static void OnLimitedPropertiesChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var filteredGrid = source as FilteredPropertyGrid;
            filteredGrid.Filter.LimitedProperties = filteredGrid.LimitedProperties;
            filteredGrid.Refresh();
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the two preview handlers that the constructor attached.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                PreviewMouseDown -= PropertyGrid_PreviewMouseDown;
                PreviewKeyDown -= PropertyGrid_PreviewKeyDown;
            }
        }

        #endregion
    }
}
