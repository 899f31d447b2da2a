/*
 * Runs translation through ITranslatorBridge. Setting a text writes it as the source and then
 * focuses the apply button, clearing writes an empty source, and reading awaits the target text.
 */
using System;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Library.Tasks;
using Service.Contracts.Interfaces;

namespace Service.Browser
{
    public class Translator : ITranslator
    {
        private readonly ITranslatorBridge javascriptBridge;

        public Translator([NotNull] ITranslatorBridge javascriptBridge)
        {
            this.javascriptBridge = javascriptBridge ?? throw new ArgumentNullException(nameof(javascriptBridge));
        }

        public void ClearTextToTranslate()
        {
            // Returns without waiting for the bridge call or observing its result.
            javascriptBridge.SetSourceTextAsync(string.Empty);
        }

        public async Task<string> GetTranslatedTextAsync()
        {
            return await javascriptBridge.GetTargetTextAsync();
        }

        public void SetTextToTranslate(ITranslationRequest translationRequest)
        {
            string textToTranslate = translationRequest?.TextToTranslate;
            // A null request or empty text is ignored and leaves the current source text in place;
            // it does not clear it.
            if (!string.IsNullOrEmpty(textToTranslate))
            {
                // The focus call starts after the set finishes, even if it failed; the errors of both
                // are observed.
                javascriptBridge.SetSourceTextAsync(textToTranslate)
                                .ContinueWith(set => Task.WhenAll(set, javascriptBridge.SetApplyButtonFocusAsync()))
                                .Unwrap()
                                .HandleException();
            }
        }
    }
}
