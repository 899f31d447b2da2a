using System.Collections.Generic;

namespace RPC.Contracts
{
  /// <summary>
  /// Application configuration
  /// </summary>
  public interface IConfiguration
  {
    /// <summary>
    /// Get available translation languages
    /// </summary>
    IEnumerable<string> AvailableLanguages { get; }
  }
}
