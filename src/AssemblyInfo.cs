using System.Windows;

// The default styles of SettingsControl and FilteredPropertyGrid sit in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
