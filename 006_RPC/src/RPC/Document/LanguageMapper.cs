/*
 * Converts a .NET culture into the translation service's language enum by matching culture names
 * against a fixed table keyed by the Cultures constants. A culture that is not found, even after
 * falling back to its parent, causes InvalidOperationException.
 */
using DeepL.PB.DocumentTranslation;
using Localization;
using RPC.Contracts;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RPC.Document
{
    internal sealed class LanguageMapper : Mapper<CultureInfo, TranslationLanguage>
    {
        /// <summary>
        /// OrdinalIgnoreCase makes names that differ only in letter case, such as "EN-gb" and
        /// "en-GB", the same key.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, TranslationLanguage> protobufLanguages = new Dictionary<string, TranslationLanguage>(StringComparer.OrdinalIgnoreCase)
        {
            { Cultures.English, DeepL.PB.DocumentTranslation.TranslationLanguage.En },
            { Cultures.German, DeepL.PB.DocumentTranslation.TranslationLanguage.De },
            { Cultures.French, DeepL.PB.DocumentTranslation.TranslationLanguage.Fr },
            { Cultures.Spanish, DeepL.PB.DocumentTranslation.TranslationLanguage.Es },
            { Cultures.Portuguese, DeepL.PB.DocumentTranslation.TranslationLanguage.Pt },
            { Cultures.Italian, DeepL.PB.DocumentTranslation.TranslationLanguage.It },
            { Cultures.Dutch, DeepL.PB.DocumentTranslation.TranslationLanguage.Nl },
            { Cultures.Polish, DeepL.PB.DocumentTranslation.TranslationLanguage.Pl },
            { Cultures.Russian, DeepL.PB.DocumentTranslation.TranslationLanguage.Ru },
            { Cultures.Chinese, DeepL.PB.DocumentTranslation.TranslationLanguage.Zh },
            { Cultures.Japanese, DeepL.PB.DocumentTranslation.TranslationLanguage.Ja },
            { Cultures.EnglishGb, DeepL.PB.DocumentTranslation.TranslationLanguage.EnGb },
            { Cultures.EnglishUs, DeepL.PB.DocumentTranslation.TranslationLanguage.EnUs },
            { Cultures.PortuguesePt, DeepL.PB.DocumentTranslation.TranslationLanguage.PtPt },
            { Cultures.PortugueseBr, DeepL.PB.DocumentTranslation.TranslationLanguage.PtBr }
        };

        public override DeepL.PB.DocumentTranslation.TranslationLanguage Map(CultureInfo value)
        {
            // The exact name is tried first, so regional entries such as the British or Brazilian
            // variants win over their base language.
            if (protobufLanguages.TryGetValue(value.Name, out var result))
            {
                return result;
            }
            else if (!value.IsNeutralCulture && protobufLanguages.TryGetValue(value.Parent.Name, out result))
            {
                return result;
            }
            throw new System.InvalidOperationException("Invalid Language: " + value);
        }
    }
}
