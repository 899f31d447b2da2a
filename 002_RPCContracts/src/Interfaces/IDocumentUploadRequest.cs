/*
 * Describes an upload as a target URL, a file name and a disposable provider of the HTTP body.
 */
namespace RPC.Contracts.Interfaces
{
    using global::Library.Url;

    public interface IDocumentUploadRequest
    {
        IUrl Url { get; }

        string FileName { get; }

        IHttpContentProvider GetHttpContentProvider();
    }
}
