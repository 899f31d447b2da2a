/*
 * Logs an account in with login data and out by session token, each through a JSON-RPC query.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Threading.Tasks;
    using Data;

    public interface IAccountLogin
    {
        Task<IAccount> LoginAsync(JsonRpcQuery loginUrlQuery, LoginData loginData);

        Task LogoutAsync(JsonRpcQuery loginUrlQuery, string sessionToken);
    }
}
