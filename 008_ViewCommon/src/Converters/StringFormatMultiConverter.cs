/*
 * Formats several bound values with a format string given as the converter parameter, using the
 * binding's culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace View.Common.Converters
{
    public class StringFormatMultiConverter : MultiConverterBase
    {
        #region Public methods

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var formatString = parameter as string;
            return formatString == null 
                ? null
                : string.Format(culture, formatString, values.Select(x => x == DependencyProperty.UnsetValue ? null : x).ToArray());
        }

        #endregion
    }
}
