/*
 * Shows an element only for text that has visible content.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class StringToVisibilityConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, empty, whitespace-only or non-string values all collapse.
            return !(value is string content) || string.IsNullOrWhiteSpace(content) ? Visibility.Collapsed : Visibility.Visible;
        }

        #endregion
    }
}
