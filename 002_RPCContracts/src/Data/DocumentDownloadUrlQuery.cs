/*
 * Builds the JSON RPC URL query that fetches a translated document by id and key under a file
 * name.
 */
namespace RPC.Contracts.Data
{
  /// <summary>
  /// Download a translated document
  /// </summary>
  public class DocumentDownloadUrlQuery : JsonRpcQuery
  {
    public DocumentDownloadUrlQuery(string documentId, string documentKey, string fileName)
    {
      // The base constructor has already added request_type before these four parameters.
      AddParameter("dl", "1");
      AddParameter("id", documentId);
      AddParameter("key", documentKey);
      AddParameter("name", fileName);
    }
  }
}
