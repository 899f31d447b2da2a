/*
 * Describes a download as the URL to fetch and a file name.
 */
namespace RPC.Contracts.Interfaces
{
    using global::Library.Url;

    public interface IDocumentDownloadRequest
    {
        IUrl Url { get; }

        string FileName { get; }
    }
}
