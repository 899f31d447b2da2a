/*
 * Keeps a text to translate, which can be set or cleared, and returns its translation
 * asynchronously.
 */
using System.Threading.Tasks;

namespace Service.Contracts.Interfaces
{
    public interface ITranslator
    {
        void ClearTextToTranslate();
        Task<string> GetTranslatedTextAsync();
        void SetTextToTranslate(ITranslationRequest translationRequest);
    }
}
