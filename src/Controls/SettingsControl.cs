/*
 * Declares a content control that exposes two untyped dependency properties, Items and
 * SelectedItem, both defaulting to null, and that takes its look from a style keyed by its own
 * type; that style's template is expected to supply a TabControl named PART_TabControl.
 */
using System.Windows;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.SEM.Views.Controls
{
    [TemplatePart(Name = "PART_TabControl", Type = typeof (TabControl))]
    public class SettingsControl : ContentControl
    {
        public static readonly DependencyProperty ItemsProperty;
        public static readonly DependencyProperty SelectedItemProperty;

        public object Items
        {
            get => GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        static SettingsControl()
        {
            ItemsProperty = DependencyProperty.Register("Items", typeof (object), typeof (SettingsControl),
                new PropertyMetadata(null));
            SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof (object), typeof (SettingsControl),
                new PropertyMetadata(null));

            // Without this override the control would be styled as a plain ContentControl; with
            // it, WPF looks for a default style keyed by SettingsControl, normally in the theme
            // resource dictionary.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (SettingsControl),
                new FrameworkPropertyMetadata(typeof (SettingsControl)));
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }
    }
}
