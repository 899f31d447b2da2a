/*
 * Declares navigation to the main window's about, privacy, settings, translator and
 * document-translation pages.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IDisplayMainWindowPages
    {
        void ShowAbout();
        void ShowPrivacy();
        void ShowSettings();
        void ShowTranslator();
        void ShowTranslateDocument();
    }
}
