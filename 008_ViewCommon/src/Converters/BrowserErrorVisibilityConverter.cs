/*
 * Shows a browser error indicator based on a status object and remembers the last decision across
 * calls on the same instance.
 */
using System;
using System.Globalization;
using System.Windows;

using Service.Contracts.Data;

namespace View.Common.Converters
{
    public class BrowserErrorVisibilityConverter : ConverterBase
    {
        #region Private fields

        /// <summary>
        /// Holds the last result, so statuses that neither clear nor raise the error keep the
        /// previous visibility.
        /// </summary>
        private Visibility errorVisibility;

        #endregion

        #region Constructors

        public BrowserErrorVisibilityConverter()
        {
            this.errorVisibility = Visibility.Collapsed;
        }

        #endregion

        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is BrowserStatus browserStatus)
            {
                // Being active always hides the error first. An inactive status without an error
                // changes nothing, and input that is not a BrowserStatus simply returns the stored
                // value.
                if (browserStatus.IsActive)
                    this.errorVisibility = Visibility.Collapsed;
                else if (browserStatus.HasError)
                    this.errorVisibility = Visibility.Visible;
            }
            return this.errorVisibility;
        }

        #endregion
    }
}
