/*
 * Maps a boolean to Visible or Collapsed, and back, with an optional "negate" parameter that flips
 * the mapping in both directions. Values are parsed from their text, so a bool or the strings
 * "True" and "false" both work.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that does not parse as a bool, including null, falls through and stays
            // visible.
            if (bool.TryParse(value?.ToString(), out var covertedValue))
            {
                if (parameter is string parameterString)
                {
                    // The match ignores case, and any other parameter text is ignored without
                    // error.
                    if (parameterString.Equals("negate", StringComparison.InvariantCultureIgnoreCase))
                        covertedValue = !covertedValue;
                }
                return covertedValue ? Visibility.Visible : Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps to true, so both Hidden and Collapsed give false before any
            // negation.
            if (Enum.TryParse(value?.ToString(), out Visibility covertedValue))
            {
                var covertedBool = covertedValue.Equals(Visibility.Visible);
                if (parameter is string parameterString)
                {
                    if (parameterString.Equals("negate", StringComparison.InvariantCultureIgnoreCase))
                        covertedBool = !covertedBool;
                }

                return covertedBool;
            }

            // Unparsable input writes back true, which matches the Visible fallback of Convert.
            return true;
        }
        #endregion
    }
}
