using Library.Url;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace RPC.Contracts
{
  /// <summary>
  /// Handle JSON requests
  /// </summary>
  public interface IHttpRequestHandler
  {
    /// <summary>
    /// Get a cookie value from the HTTP cookie container
    /// </summary>
    Cookie GetCookie(string name);

    /// <summary>
    /// Remove a cookie
    /// </summary>
    void RemoveCookie(string name);

    /// <summary>
    /// Get a currently active session cookie
    /// </summary>
    Cookie GetSessionCookie();

    /// <summary>
    /// Check for an active session and remove it from cookies
    /// </summary>
    void RemoveSessionCookie();

    /// <summary>
    /// Keep track of the currently active session cookie
    /// </summary>
    void SetSessionCookie(string value);

    /// <summary>
    /// Download a file
    /// </summary>
    /// <param name="request">Request containing url and file name information</param>
    Task DownloadFileAsync(IDocumentDownloadRequest request);

    /// <summary>
    /// Send a simple JSON request
    /// </summary>
    /// <param name="request">The request to be sent</param>
    /// <param name="cancellation">Optional cancellation token</param>
    /// <returns>Response body</returns>
    Task<string> SendJsonRequestAsync(IJsonRequest request, CancellationToken? cancellation = null);

    /// <summary>
    /// Upload a document for translation in given target language
    /// </summary>
    /// <param name="documentUploadRequest">Information about a document the be uploaded and what to translate the document to</param>
    Task<string> UploadDocumentAsync(IDocumentUploadRequest documentUploadRequest);
  }
}
