/*
 * Shows an element for a positive integer count, with an optional "NEGATE" parameter that reverses
 * the result.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(IEnumerable), typeof(Visibility))]
    public class NumberToVisibilityConverter : ConverterBase
    {
        #region Public fields

        /// <summary>
        /// Compared with ordinal equality, so only this exact uppercase text negates.
        /// </summary>
        public const string Negate = "NEGATE";

        #endregion

        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int qualifies. A long, double or null collapses even under negation.
            if (!(value is int number))
                return Visibility.Collapsed;

            if (parameter is string strParameter)
            {
                if (strParameter == Negate)
                    return number > 0 ? Visibility.Collapsed : Visibility.Visible;
            }

            return number > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
