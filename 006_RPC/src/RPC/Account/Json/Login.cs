/*
 * JSON bodies for the Login call, plus the Account type that both the login and account queries
 * return.
 */
using Newtonsoft.Json;
using RPC.Contracts;

namespace RPC.Account.Json
{

    public class LoginRequest
    {
        /// <summary>
        /// The e-mail address is written under the JSON key "login", not "email".
        /// </summary>
        [JsonProperty("login")]
        public string EMail { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("keepLogin")]
        public bool KeepLogin { get; set; }
        [JsonProperty("loginDomain")]
        public string LoginDomain { get; set; }
    }

    /// <summary>
    /// Account implements IAccount, which is what callers receive from LoginAsync and
    /// GetAccountDataAsync.
    /// </summary>
    public class Account : IAccount
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("email")]
        public string EMail { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("token")]
        public string Token { get; set; }
    }

    public class LoginResponse
    {
        [JsonProperty("account")]
        public Account Account { get; set; }
    }
}
