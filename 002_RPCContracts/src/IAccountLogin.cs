using RPC.Contracts.Data;
using System.Threading.Tasks;

namespace RPC.Contracts
{
  /// <summary>
  /// Login or logout a platform user
  /// </summary>
  public interface IAccountLogin
  {
    /// <summary>
    /// Login and retrieve account information
    /// </summary>
    /// <param name="loginUrlQuery">The login url query, provided by the configuration provider (REST service)</param>
    Task<IAccount> LoginAsync(JsonRpcQuery loginUrlQuery, LoginData loginData);

    /// <summary>
    /// Uses the same login query as LoginAsync together with the session token to end.
    /// </summary>
    Task LogoutAsync(JsonRpcQuery loginUrlQuery, string sessionToken);
  }
}
