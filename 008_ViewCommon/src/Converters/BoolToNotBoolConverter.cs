/*
 * Inverts a boolean in both binding directions, so a true source shows as false and a false target
 * writes back true. Values that are not bool, including null, pass through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class BoolToNotBoolConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern test lets null or a string pass through instead of throwing on a cast.
            return value is bool boolValue ? !boolValue : value;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool boolValue ? !boolValue : value;
        }

        #endregion
    }
}
