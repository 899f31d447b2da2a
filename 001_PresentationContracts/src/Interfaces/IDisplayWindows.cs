/*
 * Declares control over the main window and a hint shown for a translation request, exposing the
 * open hint through ITranslationRequestView.
 */
using Service.Contracts.Interfaces;

namespace Presentation.Contracts.Interfaces
{
    public interface IDisplayWindows
    {
        ITranslationRequestView CurrentHint { get; }
        void CloseMainWindow();
        void CloseHint();
        void DisplayHint(ITranslationRequest translationRequest);
        /// <summary>
        /// When callers omit selectSourceText, it defaults to false.
        /// </summary>
        void DisplayMainWindow(bool selectSourceText = false);
    }
}
