/*
 * Holds the data of one clipboard text as a translation request. ProcessInfo is built from
 * SourceProcessId only on first access. ToDirectRequest returns a copy with the preliminary flag
 * cleared.
 */
using System;
using Domain.Configuration;
using Service.Contracts.Data;
using Service.Contracts.Interfaces;

namespace Service.Clipboard
{
    public class TranslationRequest : ITranslationRequest
    {
        private readonly Lazy<ProcessInfo> processInfo;

        public TranslationRequest(ClipboardText clipboardText, bool isPreliminaryRequest = false)
        {
            if (clipboardText == null)
            {
                throw new ArgumentNullException("Clipboard text cannot be null.");
            }

            ActiveWindowHandle = clipboardText.ActiveWindowHandle;
            SourceProcessId = clipboardText.SourceProcessId;
            TextToTranslate = clipboardText.Text;
            IsPreliminaryRequest = isPreliminaryRequest;

            // The lazy value is created once and then returned on every later read.
            processInfo = new Lazy<ProcessInfo>(() => new ProcessInfo(SourceProcessId));
        }
        
        public IntPtr ActiveWindowHandle { get; }

        public ProcessInfo ProcessInfo => processInfo.Value;

        public int SourceProcessId { get; }

        public string TextToTranslate { get; }

        public bool IsPreliminaryRequest { get; private set; }

        public ITranslationRequest ToDirectRequest()
        {
            // MemberwiseClone is shallow, so the copy shares the same Lazy, and a ProcessInfo
            // created by either object is seen by both.
            TranslationRequest direct = (TranslationRequest)MemberwiseClone();
            direct.IsPreliminaryRequest = false;
            return direct;
        }
    }
}
