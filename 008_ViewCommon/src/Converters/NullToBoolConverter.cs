/*
 * Turns whether a value is present into a bool, chosen by a required boolean parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(object), typeof(bool))]
    public class NullToBoolConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // With parameter "False", null gives false and any object gives true. A missing or
            // non-boolean parameter throws.
            if (bool.TryParse(parameter?.ToString(), out var parameterAsBool))
                return value != null ? !parameterAsBool : parameterAsBool;

            throw new ArgumentException("A valid bool parameter must be passed to the NullToBoolConverter.");
        }

        #endregion
    }
}
