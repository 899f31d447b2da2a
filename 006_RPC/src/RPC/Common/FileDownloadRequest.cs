/*
 * Carries the address and the local file path that a downloaded document is written to.
 */
using Library.Url;
using RPC.Contracts;

namespace RPC.Common
{
    internal class FileDownloadRequest : IDocumentDownloadRequest
    {
        public FileDownloadRequest(IUrl url, string fileName)
        {
            Url = url;
            FileName = fileName;
        }

        public IUrl Url { get; }

        public string FileName { get; }
    }
}
