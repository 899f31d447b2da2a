/*
 * Shows the logged-in user's display name, or a generic logged-in label when no user is bound.
 */
using System;
using System.Globalization;

using Domain.Account;

using Localization.Views;

namespace View.Common.Converters
{
    public class UserToLoggedInNameConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A blank name falls back to the email address, and anything not a User shows the
            // generic text.
            return value is User user
                ? string.IsNullOrWhiteSpace(user.Name) ? user.EMail : user.Name
                : Texts.login_logged_in;
        }

        #endregion
    }
}
