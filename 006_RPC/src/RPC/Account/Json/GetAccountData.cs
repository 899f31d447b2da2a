/*
 * JSON bodies for the GetAccountData call: the session token sent and the account received back.
 */
using Newtonsoft.Json;
using RPC.Contracts;

namespace RPC.Account.Json
{
    public class GetAccountDataRequest
    {
        [JsonProperty("sessionToken")]
        public string SessionToken { get; set; }
    }

    public class GetAccountDataResponse
    {
        [JsonProperty("account")]
        public Account Account { get; set; }
    }
}
