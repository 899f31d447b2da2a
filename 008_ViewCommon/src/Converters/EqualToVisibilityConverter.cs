/*
 * Shows an element only when the bound value equals the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(object), typeof(Visibility))]
    public class EqualToVisibilityConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Static Equals treats two nulls as equal, but an int 1 never equals a XAML string
            // parameter "1".
            return Equals(value, parameter) ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
