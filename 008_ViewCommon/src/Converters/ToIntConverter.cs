using System;
using System.Globalization;

namespace View.Common.Converters
{
    public sealed class ToIntConverter : ConverterBase
    {
        
        /// <summary>
        /// Converts a value. 
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null gives 0; strings are parsed with the current culture and throw if they are not
            // numeric; doubles are rounded to the nearest integer, ties to even.
            return System.Convert.ToInt32(value);
        }

    }
}
