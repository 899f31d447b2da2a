/*
 * Host-side callbacks that the translator page invokes. Only RequestVersionNumber hands a value
 * back to the page. Applied and copied texts each arrive as one string that holds both the text
 * and its language information.
 */
namespace Service.Contracts.Interfaces
{
    /// <summary>
    /// Calls from the translator page back into the host.
    /// </summary>
    public interface ITranslatorBridgeReceiver
    {
        void ApplyTranslatedText(string targetTextAndLangInfo);
        void BrowserInitialized(string jsonReply);
        void CopyTranslatedText(string targetTextAndLangInfo);
        void LogoutUser();
        void OnLoginStatusChecked(bool isLoggedIn, string logoutReasonText);
        void OnTranslationReady(string e);
        void OnTranslationRequested();
        void OpenContractPage();
        void OpenProPage();
        string RequestVersionNumber();
    }
}
