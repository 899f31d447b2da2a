using Library.Url;

namespace RPC.Contracts
{
  /// <summary>
  /// Encapsulate information about a specific document upload request and provide HTTP access options
  /// </summary>
  public interface IDocumentUploadRequest
  {
    /// <summary>
    /// Provide an IUrl to access the specific document upload end point
    /// </summary>
    IUrl Url { get; }

    /// <summary>
    /// Provide a file name associated with this request
    /// </summary>
    string FileName { get; }

    /// <summary>
    /// Get a singleton instance which configures HTTP content for this request
    /// </summary>
    IHttpContentProvider GetHttpContentProvider();
  }
}
