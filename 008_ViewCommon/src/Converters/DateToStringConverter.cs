/*
 * Formats a DateTime or DateTimeOffset as a long date in the binding's culture and gives null for
 * any other value.
 */
using System;
using System.Globalization;

namespace View.Common.Converters
{
    public class DateToStringConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A DateTimeOffset contributes its clock date and time as stored, without conversion
            // to local time.
            var dateTime = value is DateTime plainDateTime ? plainDateTime : (value is DateTimeOffset dateTimeOffset) ? dateTimeOffset.DateTime : (DateTime?)null;
            if (dateTime.HasValue)
            {
                var format = culture?.DateTimeFormat.LongDatePattern;
                // With a null culture, ToLongDateString falls back to the current culture's
                // pattern.
                return format == null ? dateTime.Value.ToLongDateString() : dateTime.Value.ToString(format, culture);
            }
            return null;
        }

        #endregion
    }
}
