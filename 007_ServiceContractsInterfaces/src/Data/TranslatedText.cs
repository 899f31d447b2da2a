/*
 * Holds translated text together with the language it was translated into.
 */
namespace Service.Contracts.Data
{
    public class TranslatedText
    {
        public TranslatedText(string text, string targetLanguage)
        {
            Text = text;
            TargetLanguage = targetLanguage;
        }

        public string Text { get; }
        public string TargetLanguage { get; }
    }
}
