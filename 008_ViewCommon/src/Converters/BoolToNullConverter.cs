/*
 * Turns whether a target value is present into a bool, in the back direction only; forward
 * conversion is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(bool), typeof(object))]
    public class BoolToNullConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter gives the result for null, and a present value gets its opposite. For
            // example, with parameter "True", null gives true and any object gives false.
            if (bool.TryParse(parameter?.ToString(), out var parameterAsBool))
                return value != null ? !parameterAsBool : parameterAsBool;

            // A missing or non-boolean parameter always fails here instead of defaulting.
            throw new ArgumentException("A valid bool parameter must be passed to the NullToBoolConverter.");
        }

        #endregion
    }
}
