/*
 * Pairs a translation request with a settable open flag for the view presenting it.
 */
using Service.Contracts.Interfaces;

namespace Presentation.Contracts.Interfaces
{
    public interface ITranslationRequestView
    {
        bool IsOpen { get; set; }
        ITranslationRequest TranslationRequest { get; }
    }
}
