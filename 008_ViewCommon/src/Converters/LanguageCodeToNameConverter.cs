/*
 * Turns a language code into a localized display name. Two-letter codes and "auto" are translated,
 * and other values are returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows;

namespace View.Common.Converters
{
    public class LanguageCodeToNameConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string code)
            {
                // Any two-character string is treated as a culture code, and the length check
                // comes before the "auto" test.
                if (code.Length == 2)
                {
                    var cultureInfo = new LocalizedCultureInfo(code);
                    return cultureInfo.LocalizedDisplayName;
                }
                else if (code.ToLowerInvariant() == "auto")
                    return Localization.Views.Texts_Preview.language_code_auto;
            }
            return value;
        }

        #endregion
    }
}
