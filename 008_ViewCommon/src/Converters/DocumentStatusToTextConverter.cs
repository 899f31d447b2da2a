/*
 * Builds the display text for a document from three bound values: its translation status, its
 * billable character count and an optional request error.
 */
using System;
using System.Globalization;
using System.Text;
using Domain.DocumentTranslation;
using Localization.Views;

namespace View.Common.Converters
{
    public class DocumentStatusToTextConverter : MultiConverterBase
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other input, such as fewer than three values or a non-int count, yields an empty
            // string.
            if (values != null
                && values.Length >= 3
                && values[0] is Status status
                && values[1] is int numberOfBillableCharacters)
            {
                // A null or non-string third value leaves this null, so errors show the generic
                // text.
                var requestError = values[2] as string;

                // Downloaded is checked before every other flag. For example, a count of 1200
                // gives the downloaded text, a new line, then the billable label with ": 1200". A
                // count of zero adds no second line.
                if (status.HasDownloaded) {
                    var result = new StringBuilder(Texts_Preview.document_downloaded);
                    if (numberOfBillableCharacters > 0) {
                        result.AppendLine();
                        result.Append(Texts_Preview.document_billable_characters);
                        result.Append(": ");
                        result.Append(numberOfBillableCharacters);
                    }
                    return result.ToString();
                }

                if (status.IsPaused)
                    return Texts_Preview.document_paused;

                if (status.HasError)
                    return requestError ?? Texts_Preview.document_error;

                if (status.IsWaitingForTranslation)
                    return string.Empty;

                // Any state not matched above shows the status's own text.
                return status.ToString();
            }

            return string.Empty;
        }
    }
}
