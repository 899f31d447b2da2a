/*
 * Shows an element when at least one of several bound values is true, and collapses it otherwise.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace View.Common.Converters
{
    public class BoolToVisibilityMultiConverter : MultiConverterBase
    {
        #region Public methods

        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Entries that are not bool, such as null or unresolved bindings, are skipped, so a
            // null, empty or all-false array collapses.
            return values != null && values.OfType<bool>().Any(x => x)
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        #endregion
    }
}
