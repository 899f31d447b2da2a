/*
 * Chooses a localized hint describing whether copy settings are active, paused until restart, or
 * paused until a time.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Domain.Configuration;

using Localization.Views;

namespace View.Common.Converters
{
    [ValueConversion(typeof(ICopySettingsStatus), typeof(string))]
    public class StatusToSettingsHintConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ICopySettingsStatus status)
            {
                // The checks are in priority order: active wins over any pause, and a pause until
                // restart wins over a timed pause.
                if (status.IsActive)
                    return Texts.settings_deactivate_title;
                else if (status.DeactivatedUntilRestart)
                    return Texts.settings_notification_paused_until_restart;
                else if (status.PausedUntil.HasValue)
                    return string.Format(Texts.settings_notification_paused, status.PausedUntil.Value.ToLocalTime().ToString("HH:mm:ss"));
            }

            // A missing status, or one with none of these flags, shows an empty hint.
            return string.Empty;
        }

        #endregion
    }
}
