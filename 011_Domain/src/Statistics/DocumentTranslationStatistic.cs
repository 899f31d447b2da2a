/*
 * Usage statistic for document translation: Kind names the user action or outcome, and Data
 * carries the file type and target language. Data starts as an empty object, so callers can set
 * its fields without creating it first.
 */
namespace Domain.Statistics
{
    public enum DocumentTranslationStatisticKind
    {
        TranslatorFileDropped,
        ProBannerClicked,
        OpenClicked,
        RetryClicked,
        CancelClicked,
        DeleteClicked,
        UpgradeBannerClicked,
        LanguageSelectionCancelClicked,
        LanguageSelectionLanguageClicked,
        TranslationSuccessful,
        TranslationFailed
    }

    public class DocumentTranslationStatistic : Statistic
    {
        public DocumentTranslationStatisticKind Kind { get; set; }
        public DocumentTranslationStatisticData Data { get; set; } = new DocumentTranslationStatisticData();
    }

    public class DocumentTranslationStatisticData
    {
        public string FileType { get; set; }
        public string TargetLanguage { get; set; }
    }
}
