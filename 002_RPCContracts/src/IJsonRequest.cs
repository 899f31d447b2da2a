using Library.Url;

namespace RPC.Contracts
{
  /// <summary>
  /// Encapsulate information about a specific JSON request and provide HTTP access options
  /// </summary>
  public interface IJsonRequest
  {
    /// <summary>
    /// Endpoint the JSON content is sent to.
    /// </summary>
    IUrl Url { get; }
    string JsonContent { get; }
  }
}
