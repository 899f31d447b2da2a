/*
 * Supplies the culture codes the localization code works with, as neutral language codes and
 * region-specific codes. All builds a new array on each access, so a caller can change the array
 * it gets without affecting other callers.
 */
namespace Localization
{
    public static class Cultures
    {
        public static string English => "en";
        public static string EnglishGb => "en-GB";
        public static string EnglishUs => "en-US";
        public static string French => "fr";
        public static string German => "de";
        public static string Portuguese => "pt";
        public static string PortuguesePt => "pt-PT";
        public static string PortugueseBr => "pt-BR";
        public static string Dutch => "nl";
        public static string Polish => "pl";
        public static string Spanish => "es";
        public static string Italian => "it";
        public static string Russian => "ru";
        public static string Chinese => "zh";
        public static string Japanese => "ja";

        /// <summary>
        /// Lists twelve of the fifteen codes above: en-GB, en-US and pt-PT are left out.
        /// </summary>
        public static string[] All => new[]
        {
            English,
            French,
            German,
            Portuguese,
            PortugueseBr,
            Dutch,
            Polish,
            Spanish,
            Italian,
            Russian,
            Chinese,
            Japanese,
        };
    }
}
