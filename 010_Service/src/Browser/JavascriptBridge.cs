/*
 * Base class for objects shared between the app and a browser page. BindToBrowser stores the
 * browser owner, listens for status changes and registers this object under BoundObjectName. When
 * the browser becomes active it runs the initialize script. Derived classes set
 * IsBrowserInitialized, and only then do EvaluateAsync and ExecuteAsync format a call with
 * FunctionScriptFormatter and send it. Before that point, or after the browser goes inactive,
 * calls do nothing and EvaluateAsync returns default(T).
 */
using System.Threading.Tasks;
using Service.Contracts.Data;
using Service.Contracts.Interfaces;

namespace Service.Browser
{
    public abstract class JavascriptBridge : IJavascriptBridge
    {
        private readonly IFunctionScriptFormatter functionScriptFormatter;
        private readonly string initializeInterfaceScript;
        private IBrowserOwner browserWindow;
        /// <summary>
        /// Gates all script calls. Derived classes set it, and it is cleared when the browser
        /// reports an inactive status.
        /// </summary>
        protected bool IsBrowserInitialized;

        protected JavascriptBridge(string javascriptRepositoryName, string initializeInterfaceScript, string appInterfaceGetter)
        {
            BoundObjectName = javascriptRepositoryName;
            this.initializeInterfaceScript = initializeInterfaceScript;
            functionScriptFormatter = new FunctionScriptFormatter(appInterfaceGetter);
        }

        public string BoundObjectName { get; }

        /// <summary>
        /// This must run before any script call can reach the browser. Each call adds another
        /// status-change subscription.
        /// </summary>
        public void BindToBrowser(IBrowserOwner browserWindow)
        {
            this.browserWindow = browserWindow;
            this.browserWindow.BrowserStatusChanged += BrowserWindowStatusChanged;
            this.browserWindow.RegisterJavaScriptRepository(BoundObjectName, this, true);
        }

        protected async Task<T> EvaluateAsync<T>(string functionName, params object[] parameters)
        {
            if (IsBrowserInitialized)
            {
                string javascriptFunction = functionScriptFormatter.GetFunctionScript(functionName, parameters);

                JavascriptResponse javaScriptResponse = await browserWindow.EvaluateJavaScriptAsync(javascriptFunction);
                if (javaScriptResponse?.Success == true)
                {
                    // The result is used only if the response succeeded and Result already has
                    // type T. No conversion is done, so any other type yields default(T).
                    if (javaScriptResponse.Result is T result)
                    {
                        return result;
                    }
                }
            }

            return default(T);
        }

        protected async Task ExecuteAsync(string functionName, params object[] parameters)
        {
            if (IsBrowserInitialized)
            {
                string javascriptFunction = functionScriptFormatter.GetFunctionScript(functionName, parameters);

                await browserWindow.ExecuteJavaScriptAsync(javascriptFunction);
            }
        }

        private void BrowserWindowStatusChanged(object sender, BrowserStatusChangedEventArgs e)
        {
            if (e.Status.IsActive)
            {
                // The returned task is not awaited, and IsBrowserInitialized is not set here; a
                // derived class has to set it.
                browserWindow.ExecuteJavaScriptAsync(initializeInterfaceScript);
            }
            else
            {
                IsBrowserInitialized = false;
            }
        }
    }
}
