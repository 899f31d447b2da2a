/*
 * Turns whether a value is present into a Visibility, chosen by a required Visibility parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(object), typeof(Visibility))]
    public class NullToVisibilityConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is the visibility used for null. A present value gets Collapsed if the
            // parameter is Visible, and Visible otherwise. For example, "Hidden" gives Hidden for
            // null and Visible for an object.
            if (Enum.TryParse(parameter?.ToString(), out Visibility parameterAsVisibility))
                return value != null ? parameterAsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible : parameterAsVisibility;

            throw new ArgumentException("A valid Visibility parameter must be passed to the NullToVisibilityConverter.");
        }

        #endregion
    }
}
