/*
 * Declares operations that open external sites for feedback, password recovery, the pro offering
 * and shortcut help.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IDisplayExternalSites
    {
        void ShowFeedbackSite();
        void ShowPasswordForgottenPage();
        /// <summary>
        /// The source argument defaults to null, so callers may omit it.
        /// </summary>
        void ShowProSite(string source = null);
        void ShowCustomShortcutHelp();
    }
}
