/*
 * Checks that localized strings come from the resources, through LocalizationManager lookups and
 * through the static Texts and Texts_Preview classes, and how culture names are handled:
 * underscore form is accepted, null or unparsable names give an empty string, and a key absent for
 * a culture gives null.
 */
using Localization;
using Localization.Views;
using Xunit;

namespace Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void LocalizedTextsAreReadFromTheResources()
        {
            var manager = new LocalizationManager();

            Assert.Equal("Error", manager.GetLocalizedString("error_title", Cultures.English));
            Assert.Equal("Error", Texts.error_title);
            Assert.Equal("Paused", Texts_Preview.document_paused);
            Assert.Equal("Portuguese (Brazilian)", Texts.doctrans_language_portuguese_br);
        }

        [Fact]
        public void LanguageCodesInUnderscoreFormAreAcceptedAndBadOnesGiveEmptyText()
        {
            var manager = new LocalizationManager();

            // pt_BR in underscore form is accepted as a culture name.
            Assert.Equal("Error", manager.GetLocalizedString("error_title", "pt_BR"));
            Assert.Equal(string.Empty, manager.GetLocalizedString("error_title", null));
            Assert.Equal(string.Empty, manager.GetLocalizedString("error_title", "no culture!"));
            // A key not found for the culture yields null, unlike the empty string returned for a
            // bad culture name.
            Assert.Null(manager.GetLocalizedString("document_paused", Cultures.German));
        }
    }
}
