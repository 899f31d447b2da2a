/*
 * Maps culture identifiers from Cultures to localized language names for display, and gives null
 * for blank or unknown identifiers. The name table is built per converter instance when it is
 * constructed, so lookups in Convert only read the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Localization;
using Localization.Views;

namespace View.Common.Converters
{
    public class LanguageNameConverter : ConverterBase
    {
        #region Private fields

        /// <summary>
        /// The collection initializer calls Add for each pair, so the Cultures keys must be
        /// distinct or construction throws. The display strings are read once here, not on each
        /// conversion. Lookups use the default ordinal, case-sensitive string comparison.
        /// </summary>
        private readonly Dictionary<string, string> languageRessourceNames = new Dictionary<string, string>
        {
            { Cultures.English, Texts.doctrans_language_english},
            { Cultures.EnglishUs, Texts.doctrans_language_english_us},
            { Cultures.EnglishGb, Texts.doctrans_language_english_gb},
            { Cultures.French, Texts.doctrans_language_french},
            { Cultures.German, Texts.doctrans_language_german},
            { Cultures.Portuguese, Texts.doctrans_language_portuguese},
            { Cultures.PortuguesePt, Texts.doctrans_language_portuguese_pt},
            { Cultures.PortugueseBr, Texts.doctrans_language_portuguese_br},
            { Cultures.Dutch, Texts.doctrans_language_dutch},
            { Cultures.Polish, Texts.doctrans_language_polish},
            { Cultures.Spanish, Texts.doctrans_language_spanish},
            { Cultures.Italian, Texts.doctrans_language_italian},
            { Cultures.Russian, Texts.doctrans_language_russian},
            { Cultures.Chinese, Texts.doctrans_language_chinese},
            { Cultures.Japanese, Texts.doctrans_language_japanese},
        };

        #endregion

        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The blank check comes before the lookup, and any miss returns null rather than the
            // raw identifier.
            return value is string name && !string.IsNullOrWhiteSpace(name) && languageRessourceNames.TryGetValue(name, out var displayName)
                ? displayName
                : null;
        }

        #endregion
    }
}
