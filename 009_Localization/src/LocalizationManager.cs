/*
 * Looks up named strings in the Texts resources for a language code. Each code is turned into a
 * CultureInfo once and then reused from a per-instance cache.
 */
using Localization.Views;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Localization
{
    public class LocalizationManager
    {
        public string GetLocalizedString(string name, string languageCode)
        {
            // Any failure here returns an empty string, such as a null code or a culture name .NET
            // does not recognise.
            try
            {
                var cultureInfo = GetOrCreateCultureInfo(languageCode);

                return this.resourceManager.GetString(name, cultureInfo);
            }
            catch
            {
                return string.Empty;
            }
        }

        private CultureInfo GetOrCreateCultureInfo(string languageCode)
        {
            if (this.cultureInfos.TryGetValue(languageCode, out var cultureInfo))
            {
                return cultureInfo;
            }

            // Accepts underscore forms, so "pt_BR" becomes "pt-BR". The cache key stays the code
            // as passed, so "pt_BR" and "pt-BR" get separate entries.
            var cultureName = languageCode.Replace("_", "-");
            // If the CultureInfo constructor throws, nothing is cached and the caller returns an
            // empty string.
            this.cultureInfos.Add(languageCode, new CultureInfo(cultureName));

            return this.cultureInfos[languageCode];
        }

        private readonly ResourceManager resourceManager = new ResourceManager(typeof(Texts).FullName, typeof(Texts).Assembly);
        private readonly Dictionary<string, CultureInfo> cultureInfos = new Dictionary<string, CultureInfo>();
    }
}
