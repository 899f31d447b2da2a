/*
 * A request that carries only the text that should be translated.
 */
namespace Service.Contracts.Interfaces
{
    public interface ITranslationRequest
    {
        string TextToTranslate { get; }
    }
}
