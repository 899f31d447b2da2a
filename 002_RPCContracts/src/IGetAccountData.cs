/*
 * Fetches account data for a session token using a JSON RPC query.
 */
using RPC.Contracts.Data;
using System.Threading.Tasks;

namespace RPC.Contracts
{
  public interface IGetAccountData
  {
    Task<IAccount> GetAccountDataAsync(JsonRpcQuery query, string sessionToken);
  }
}
