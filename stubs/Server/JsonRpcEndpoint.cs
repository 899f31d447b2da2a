// Plain stand-in for the backend's JSON-RPC endpoint: sign-in with the accounts of data.json, a
// session cookie set on login and expired on logout, the available languages, and statistics pushes.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    internal sealed class JsonRpcEndpoint
    {
        private const int invalidLoginCode = 1042;
        private const int unknownSessionCode = 1043;
        private const int unknownMethodCode = -32601;
        private readonly StandInData data;
        private readonly ConcurrentQueue<string> pushedStatistics;
        private readonly ConcurrentDictionary<string, StandInData.Account> sessions = new ConcurrentDictionary<string, StandInData.Account>();

        public JsonRpcEndpoint(StandInData data, ConcurrentQueue<string> pushedStatistics)
        {
            this.data = data;
            this.pushedStatistics = pushedStatistics;
        }

        public async Task HandleAsync(HttpContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.Body))
            {
                body = await reader.ReadToEndAsync();
            }
            var request = JObject.Parse(body);
            var parameters = request["params"] as JObject ?? new JObject();
            var reply = new JObject { ["jsonrpc"] = "2.0", ["id"] = request["id"] };
            try
            {
                reply["result"] = Call((string)request["method"], parameters, context.Response);
            }
            catch (RpcError error)
            {
                reply["error"] = new JObject { ["code"] = error.Code, ["message"] = error.Message };
            }
            await context.Response.WriteAsync(reply.ToString(Formatting.None));
        }

        private JToken Call(string method, JObject parameters, HttpResponse response)
        {
            switch (method)
            {
                case "Login":
                    var account = data.Accounts.FirstOrDefault(x =>
                        string.Equals(x.EMail, (string)parameters["login"], StringComparison.OrdinalIgnoreCase) &&
                        x.Password == (string)parameters["password"])
                        ?? throw new RpcError(invalidLoginCode, "The e-mail address or the password is wrong.");
                    var token = Guid.NewGuid().ToString("N");
                    sessions[token] = account;
                    response.Cookies.Append(data.SessionCookieName, token, new CookieOptions { Path = "/" });
                    return AccountResult(account, token);
                case "Logout":
                    var sessionToken = (string)parameters["sessionToken"] ?? string.Empty;
                    if (!sessions.TryRemove(sessionToken, out _))
                    {
                        throw new RpcError(unknownSessionCode, "The session is unknown.");
                    }
                    response.Cookies.Delete(data.SessionCookieName, new CookieOptions { Path = "/" });
                    return JValue.CreateNull();
                case "GetAccountData":
                    var knownToken = (string)parameters["sessionToken"] ?? string.Empty;
                    return sessions.TryGetValue(knownToken, out var user)
                        ? AccountResult(user, knownToken)
                        : throw new RpcError(unknownSessionCode, "The session is unknown.");
                case "GetConfiguration":
                    return new JObject { ["availableLanguages"] = new JArray(data.AvailableLanguages), ["status"] = "ok" };
                case "WinAppPushStatistics":
                    pushedStatistics.Enqueue(parameters["value"]?.ToString(Formatting.None));
                    return new JObject();
                default:
                    throw new RpcError(unknownMethodCode, $"The method {method} is unknown.");
            }
        }

        private static JObject AccountResult(StandInData.Account account, string token)
        {
            return new JObject
            {
                ["account"] = new JObject { ["id"] = account.Id, ["email"] = account.EMail, ["name"] = account.Name, ["token"] = token }
            };
        }

        private sealed class RpcError : Exception
        {
            public RpcError(int code, string message) : base(message)
            {
                Code = code;
            }

            public int Code { get; }
        }
    }
}
