/*
 * A WPF value converter that negates a bool in both directions; any input that is not a bool, null
 * included, yields true instead of throwing.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DotNet.Common.Converters
{
    /// <summary>
    /// bool值取反
    /// </summary>
    public class BoolInverseConverter : IValueConverter 
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (value is bool) ? !(bool)value : true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack repeats Convert because negation undoes itself.
            return (value is bool) ? !(bool)value : true;
        }

    }
}
