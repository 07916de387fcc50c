/*
 * Maps a bool to Visibility for one-way WPF bindings: true shows the element, and false collapses
 * it so it takes no layout space.
 */
using System;
using System.Windows.Data;

namespace DotNet.Common.Converters
{
    /// <summary>
    /// Boolean值转显示
    /// </summary>
    internal class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast unboxes directly, so a null or non-bool value throws here.
            return (bool)value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back always throws, so only one-way bindings can use this.
            throw new NotSupportedException();
        }

    }
}
