/*
 * Wraps another ITranslator and, once more than refreshInterval has passed since construction or
 * the last refresh, asks the optional BrowserUi to refresh before a new request is passed on.
 * Clearing and reading results go straight through to the wrapped translator.
 */
using System;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Service.Contracts.Interfaces;

namespace Service.Browser
{
    /// <summary>
    /// Decorator class for ITranslator.
    /// Refresh the UI before handling the text if refreshInterval has been reached.
    /// Will always forward and return the results of the decorated ITranslator.
    /// </summary>
    public class BrowserRefreshTranslatorDecorator : ITranslator
    {
        private readonly TimeSpan refreshInterval;
        private readonly ITranslator translator;
        private DateTime refreshTime;

        public BrowserRefreshTranslatorDecorator([NotNull] ITranslator translator, TimeSpan refreshInterval)
        {
            this.translator = translator ?? throw new ArgumentNullException(nameof(translator));
            this.refreshInterval = refreshInterval;
            // The clock starts at construction, so no refresh can happen until one full interval
            // after the decorator is created.
            refreshTime = DateTime.Now;
        }

        [CanBeNull]
        public IBrowserUI BrowserUi { get; set; }

        /// <summary>
        /// The comparison is strict: with a 10-minute interval, a call exactly 10 minutes after
        /// refreshTime does not refresh.
        /// </summary>
        private bool ShouldRefresh => DateTime.Now - refreshTime > refreshInterval;

        public void ClearTextToTranslate()
        {
            translator.ClearTextToTranslate();
        }

        public async Task<string> GetTranslatedTextAsync()
        {
            return await translator.GetTranslatedTextAsync();
        }

        public void SetTextToTranslate(ITranslationRequest translationRequest)
        {
            if (ShouldRefresh)
            {
                BrowserUi?.Refresh();
                // The time is reset even when BrowserUi is null, so the next refresh waits another
                // full interval.
                refreshTime = DateTime.Now;
            }

            translator.SetTextToTranslate(translationRequest);
        }
    }
}
