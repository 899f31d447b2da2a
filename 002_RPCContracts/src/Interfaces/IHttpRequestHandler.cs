/*
 * Carries the client's HTTP traffic. JSON requests and document uploads return strings and
 * downloads return no result. Cookies, including a separate session cookie, can be read, set or
 * removed.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Net;
    using System.Threading.Tasks;

    public interface IHttpRequestHandler
    {
        Cookie GetCookie(string name);

        void RemoveCookie(string name);

        Cookie GetSessionCookie();

        void RemoveSessionCookie();

        void SetSessionCookie(string value);

        Task DownloadFileAsync(IDocumentDownloadRequest request);

        Task<string> SendJsonRequestAsync(IJsonRequest request);

        Task<string> UploadDocumentAsync(IDocumentUploadRequest documentUploadRequest);
    }
}
