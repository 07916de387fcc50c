using System.Windows;

// Generic.xaml in this assembly holds the function buttons' styles.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
