/*
 * Contract that pastes a translated text or copies it to the clipboard.
 */
using Service.Contracts.Data;

namespace Service.Contracts.Interfaces
{
    public interface ITranslationApplyCopyHandler
    {
        void Paste(TranslatedText translatedText);
        void CopyToClipboard(TranslatedText translatedText);
    }
}
