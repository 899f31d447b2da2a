/*
 * Turns a Size into a Rect of that size anchored at the origin.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace View.Common.Converters
{
    [ValueConversion(typeof(Size), typeof(Rect))]
    public sealed class SizeToRectConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a Size gives an empty Rect at zero instead of null.
            return value is Size size ? new Rect(size) : default(Rect);
        }
        #endregion
    }
}
