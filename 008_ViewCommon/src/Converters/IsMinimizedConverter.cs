/*
 * Gives true only for a minimized window state.
 */
using System;
using System.Globalization;
using System.Windows;

namespace View.Common.Converters
{
    public sealed class IsMinimizedConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Other window states and values that are not a WindowState give false.
            return value is WindowState windowState && windowState == WindowState.Minimized;
        }

        #endregion
    }
}
