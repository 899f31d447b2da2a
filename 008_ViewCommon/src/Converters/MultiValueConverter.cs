/*
 * Passes all multi-binding values through as a single array, for example as a command parameter.
 */
using System;
using System.Globalization;
using System.Linq;

namespace View.Common.Converters
{
    public sealed class MultiValueConverter : MultiConverterBase
    {
        #region Public methods

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // ToArray makes a fresh copy of the values, and a null array throws.
            return values.ToArray();
        }
        #endregion
    }
}
