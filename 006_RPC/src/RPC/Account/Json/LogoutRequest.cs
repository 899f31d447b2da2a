/*
 * JSON body for the Logout call, carrying only the session token.
 */
using Newtonsoft.Json;
using RPC.Contracts;

namespace RPC.Account.Json
{
    public class LogoutRequest
    {
        [JsonProperty("sessionToken")]
        public string SessionToken { get; set; }
    }
}
