using System.Threading.Tasks;

namespace RPC.Contracts
{
  /// <summary>
  /// Get application configuration
  /// </summary>
  public interface IConfigurationProvider
  {
    /// <summary>
    /// Provide access to application configuration
    /// </summary>
    Task<IConfiguration> GetConfigurationAsync();
  }
}
