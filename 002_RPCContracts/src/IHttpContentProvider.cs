using System;
using System.Net.Http;

namespace RPC.Contracts
{
  /// <summary>
  /// Provide HTTP content to be included in a HTTP request.
  /// </summary>
  public interface IHttpContentProvider : IDisposable
  {
    /// <summary>
    /// Singleton getter for the content.
    /// </summary>
    HttpContent HttpContent { get; }
  }
}
