using Library.Url;

namespace RPC.Contracts
{
  /// <summary>
  /// Encapsulate information about a specific document download request and provide HTTP access options
  /// </summary>
  public interface IDocumentDownloadRequest
  {
    /// <summary>
    /// Provide an IUrl to access the specific document download end point
    /// </summary>
    IUrl Url { get; }

    /// <summary>
    /// Provide a file name for the downloaded file
    /// </summary>
    string FileName { get; }
  }
}
