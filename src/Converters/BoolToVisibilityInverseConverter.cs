/*
 * Maps a bool to Visibility the opposite way round, for one-way WPF bindings: true collapses the
 * element, and false makes it visible.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DotNet.Common.Converters
{
    /// <summary>
    /// Boolean值显示取反
    /// </summary>
    internal class BoolToVisibilityInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast unboxes directly, so a null or non-bool value throws here.
            return (bool)value ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back always throws, so only one-way bindings can use this.
            throw new NotSupportedException();
        }

    }
}
