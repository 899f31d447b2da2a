/*
 * Shows an element only when it is bound to an enumerable that has items.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Library.Extensions;

namespace View.Common.Converters
{
    [ValueConversion(typeof(IEnumerable), typeof(Visibility))]
    public class EnumerableToVisibilityConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A string is also an IEnumerable, so non-empty text counts as visible, while null or
            // a non-enumerable value collapses.
            return value is IEnumerable enumerable && !EnumerableExtensions.IsNullOrEmpty(enumerable) ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
