/*
 * Exposes the privacy setting to the page as windowsPrivacyClient. GetPrivacyOn and SetPrivacyOn
 * pass reads and writes to IPrivacyHandler. The base class runs the initialize script, which binds
 * the object through CefSharp and calls init on window.windowsPrivacyInterface.
 */
using System;
using JetBrains.Annotations;
using Service.Contracts.Interfaces;

namespace Service.Browser
{
    public class PrivacyBridge : JavascriptBridge, IPrivacyBridgeReceiver
    {
        private const string javascriptRepositoryName = "windowsPrivacyClient";
        private const string appInterfaceGetter = "window.windowsPrivacyInterface";

        /// <summary>
        /// The name passed to BindObjectAsync must match javascriptRepositoryName, or the page
        /// binds nothing.
        /// </summary>
        private const string initializeInterfaceScript = @"CefSharp.BindObjectAsync('windowsPrivacyClient')
                      .then(function(result) {window.windowsPrivacyInterface.init(); 
                                console.log('Privacy initialized'); }, 
                            function(reason) { 
                                console.log('Binding error: ' + reason); });";

        private readonly IPrivacyHandler privacyHandler;

        public PrivacyBridge([NotNull] IPrivacyHandler privacyHandler) : base(
                javascriptRepositoryName, initializeInterfaceScript, appInterfaceGetter)
        {
            this.privacyHandler = privacyHandler ?? throw new ArgumentNullException(nameof(privacyHandler));
        }

        /// <summary>
        /// Until this runs, the base class skips every EvaluateAsync and ExecuteAsync call.
        /// </summary>
        public void BrowserInitialized()
        {
            IsBrowserInitialized = true;
        }

        public bool GetPrivacyOn()
        {
            return privacyHandler.GetIsPrivacyOn();
        }

        public void SetPrivacyOn(bool isPrivacyOn)
        {
            privacyHandler.SetIsPrivacyOn(isPrivacyOn);
        }
    }
}
