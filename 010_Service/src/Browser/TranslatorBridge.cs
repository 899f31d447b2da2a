/*
 * Connects the embedded browser page to desktop services in both directions. Calls into the page
 * go through the base class, which invokes page functions by name via ExecuteAsync and
 * EvaluateAsync. The page calls back the public methods, which forward to events, login, clipboard
 * or paste handlers, and other services. Source text sent before the page reports initialization
 * is cached. BrowserInitialized replays it if it is less than 60 seconds old.
 */
using Library.Tasks;
using Newtonsoft.Json;
using Service.Browser.Json;
using Service.Contracts.Data;
using Service.Contracts.Interfaces;
using System;
using System.Threading.Tasks;


namespace Service.Browser
{

    public class TranslatorBridge : JavascriptBridge, ITranslatorBridge, ITranslatorBridgeReceiver
    {
        private const string appInterfaceGetter =
            "window.windowsDesktopInterface";

        private const string javascriptRepositoryName =
            "windowsDesktopClient";

        /// <summary>
        /// Binds this object in the page under javascriptRepositoryName via CefSharp, then calls
        /// init and checkLoginStatus on the page interface; a binding failure is only written to
        /// the browser console.
        /// </summary>
        private const string initializeInterfaceScript =
            "CefSharp.BindObjectAsync('" + javascriptRepositoryName + @"')
                      .then(function(result) {" + appInterfaceGetter + @".init(); 
                                console.log('App initialized');" + appInterfaceGetter + @".checkLoginStatus(); }, 
                            function(reason) { 
                                console.log('Binding error: ' + reason); });";

        /// <summary>
        /// These names must match functions exposed by the page interface, since they are passed by
        /// name to ExecuteAsync and EvaluateAsync.
        /// </summary>
        private const string getTargetTextFunction = "getTargetText";


        private const string setSourceTextFunction = "setSourceText";


        private const string setApplyButtonFocusFunction =
            "setApplyButtonFocus";


        private const string setApplyButtonStatusFunction =
            "setApplyButtonStatus";


        private const string setFocusToSourceTextFieldFunction =
            "setFocusToSourceTextField";
        /// <summary>
        /// Text cached before the page is ready is replayed only if it is younger than this.
        /// </summary>
        private readonly static TimeSpan lastRequestTimeLimit = TimeSpan.FromSeconds(60);


        /// <summary>
        /// Both events start with an empty handler, so they can be invoked without a null check.
        /// </summary>
        public event EventHandler<EventArgs> TranslationReady = (e, k) => { };
        public event EventHandler<EventArgs> TranslationRequested = (e, k) => { };

        /// <summary>
        /// Holds text sent before the page was ready, stamped with local time when it is created.
        /// </summary>
        protected class TranslationRequest
        {
            public TranslationRequest
                (string text)
            {
                this.Text = text;
                this.Timestamp = DateTime.Now;
            }


            public string Text { get; }


            public DateTime Timestamp { get; }
        }


        /// <summary>
        /// Only the most recent pending text is kept; each new one replaces the previous.
        /// </summary>
        private TranslatorBridge.TranslationRequest lastTranslationRequest;
        private readonly DeepL.Contracts.Interfaces.IAppInfo appInfo;



        private readonly DeepL.Contracts.Interfaces.IDisplayContractPage displayContractPage;


        private readonly Presentation.Contracts.Interfaces.IDisplayExternalSites displayExternalSites;


        private readonly ILogin login;

        public TranslatorBridge
            (DeepL.Contracts.Interfaces.IAppInfo appInfo,
            DeepL.Contracts.Interfaces.IDisplayContractPage displayContractPage,
            Presentation.Contracts.Interfaces.IDisplayExternalSites
                displayExternalSites, ILogin login = null)
            : base
                  (javascriptRepositoryName, initializeInterfaceScript,
                  appInterfaceGetter: appInterfaceGetter)
        {
            this.appInfo = appInfo ??
                throw new ArgumentNullException(nameof(appInfo));

            this.displayContractPage = displayContractPage ??
                throw new ArgumentNullException(nameof(displayContractPage));

            this.displayExternalSites = displayExternalSites ??
                throw new ArgumentNullException
                    (nameof(displayExternalSites));

            this.login = login;
        }



        /// <summary>
        /// Example: text cached 45 seconds before initialization is replayed; at exactly 60 seconds
        /// the strict comparison drops it.
        /// </summary>
        private bool HaveCachedRequest =>
            this.lastTranslationRequest != null &&
            DateTime.Now - this.lastTranslationRequest.Timestamp < lastRequestTimeLimit;


        /// <summary>
        /// Both handlers must be assigned before the page calls back, because OnLoginStatusChecked
        /// and the apply and copy callbacks dereference them without a null check.
        /// </summary>
        public ICheckLoginStatus CheckLoginStatus { get; set; }

        public ITranslationApplyCopyHandler TranslationApplyCopyHandler { get; set; }


        public async Task<string> GetTargetTextAsync()
        {
            return await this.EvaluateAsync<string>(
                getTargetTextFunction);
        }


        public async Task SetSourceTextAsync(string text)
        {
            if (IsBrowserInitialized)
            {
                await ExecuteAsync(setSourceTextFunction, text);
                return;
            }

            // Before initialization the text is cached instead of sent, and the task completes at
            // once.
            this.lastTranslationRequest =
                new TranslatorBridge.TranslationRequest(text);
        }


        public async Task SetApplyButtonStatusAsync(bool isActive)
        {
            await ExecuteAsync(setApplyButtonStatusFunction, isActive);
        }


        public async Task SetApplyButtonFocusAsync()
        {
            await ExecuteAsync(setApplyButtonFocusFunction);
        }


        public async Task SetFocusToSourceTextFieldAsync()
        {
            await ExecuteAsync(setFocusToSourceTextFieldFunction);
        }


        public void ApplyTranslatedText(string targetTextAndLangInfo)
        {
            // Expects the JSON shape of TextAndLangInfo; only translatedText and targetLang are
            // used.
            TextAndLangInfo textAndLang =
                JsonConvert.DeserializeObject<TextAndLangInfo>
                    (targetTextAndLangInfo);
            TranslationApplyCopyHandler.Paste(
                new TranslatedText(textAndLang.TranslatedText, textAndLang.TargetLanguage));
        }


        public void BrowserInitialized(string jsonReply)
        {
            // Set before the replay, so SetSourceTextAsync sends the text to the page instead of
            // caching it again.
            this.IsBrowserInitialized = true;

            if (this.HaveCachedRequest)
            {
                string textToTranslate =
                    this.lastTranslationRequest.Text;
                this.lastTranslationRequest = null;
                // Runs in the background, so the callback returns without waiting for the script.
                Task.Run(() => SetSourceTextAsync(textToTranslate)).HandleException();
            }

            // Also clears a stale request that HaveCachedRequest rejected.
            this.lastTranslationRequest = null;
            // The apply button starts inactive after every initialization.
            SetApplyButtonStatusAsync(false).HandleException();
        }


        public void CopyTranslatedText(string targetTextAndLangInfo)
        {
            TextAndLangInfo textAndLang =
                JsonConvert.DeserializeObject<TextAndLangInfo>
                    (targetTextAndLangInfo);
            TranslationApplyCopyHandler.CopyToClipboard(new TranslatedText(textAndLang.TranslatedText, textAndLang.TargetLanguage));
        }


        public void LogoutUser()
        {
            // Fire-and-forget logout: the page callback does not wait for the RPC call.
            Task.Run(() => login?.LogoutAsync()).HandleException();
        }


        public void OnLoginStatusChecked(bool isLoggedIn,
            string logoutReasonText)
        {
            this.CheckLoginStatus.CheckLoginStatus
                (isLoggedIn, logoutReasonText);
        }


        public void OnTranslationReady(string e)
        {
            this.TranslationReady(this, EventArgs.Empty);
        }


        public void OnTranslationRequested()
        {
            this.TranslationRequested(this, EventArgs.Empty);
        }


        public void OpenContractPage()
        {
            this.displayContractPage?.DisplayContractPageInBrowser();
        }


        public void OpenProPage()
        {
            this.displayExternalSites?.ShowProSite();
        }


        public string RequestVersionNumber()
        {
            // Gives the page the application version as a string.
            return this.appInfo.Version.ToString();
        }
    }
}
