/*
 * Fetches account details for a session token through a JSON-RPC query.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Threading.Tasks;
    using Data;

    public interface IGetAccountData
    {
        Task<IAccount> GetAccountDataAsync(JsonRpcQuery query, string sessionToken);
    }
}
