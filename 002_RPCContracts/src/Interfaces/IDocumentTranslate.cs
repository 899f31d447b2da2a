/*
 * Uploads a file to obtain a document key and passes that same key to a status query. It also
 * downloads a finished document to a target file name.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Threading.Tasks;
    using Data;

    public interface IDocumentTranslate
    {
        Task DownloadFileAsync(DocumentDownloadUrlQuery urlQuery, string targetFileName);

        Task<IDocumentStatus> GetStatusAsync(JsonRpcQuery urlQuery, IDocumentKey documentKey);

        Task<IDocumentKey> UploadAsync(DocumentUploadUrlQuery urlQuery, string fileName);
    }
}
