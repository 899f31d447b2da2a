using System;
using System.Threading.Tasks;
using Service.Contracts.Data;

namespace Service.Contracts.Interfaces
{
    /// <summary>
    /// The window with the embedded browser, handed in by the host.
    /// </summary>
    public interface IBrowserOwner
    {
        event EventHandler<BrowserStatusChangedEventArgs> BrowserStatusChanged;
        void RegisterJavaScriptRepository(string name, object obj, bool isAsync);
        Task<JavascriptResponse> EvaluateJavaScriptAsync(string script);
        Task ExecuteJavaScriptAsync(string script);
    }
}
