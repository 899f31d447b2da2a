/*
 * Signs a user in and out through JSON-RPC calls on the same root URL. Each method appends the
 * caller's query to that URL, builds a typed request and sends it through the shared HTTP handler.
 * It then deserializes the reply and raises any error the reply reports. LoginAsync returns the
 * account from the reply, while LogoutAsync returns nothing and only checks for an error.
 */
using System.Net.Http;
using RPC.Contracts;
using System.Threading.Tasks;
using System;
using Newtonsoft.Json;
using RPC.Common.Json;
using RPC.Account.Json;
using RPC.Contracts.Data;
using Library.Url;
using RPC.Contracts.Exceptions;

namespace RPC.Account
{
    public class Login : IAccountLogin
    {
        private readonly IHttpRequestHandler jsonRpcRequestHandler;
        private readonly IUrl url;

        public Login(IUrl rootUrl, IHttpRequestHandler httpRequestHandler)
        {
            this.url = rootUrl ?? throw new ArgumentNullException(nameof(rootUrl));
            this.jsonRpcRequestHandler = httpRequestHandler ?? throw new ArgumentNullException(nameof(httpRequestHandler));
        }

        public async Task<IAccount> LoginAsync(JsonRpcQuery loginUrlQuery, LoginData loginData)
        {
            try
            {
                var url = this.url.AppendQuery(loginUrlQuery);
                // nameof(Login) gives the class name "Login" as the method string, whereas the
                // logout call below spells "Logout" as a literal.
                var request = new Request<LoginRequest>(url, nameof(Login), new LoginRequest
                {
                    EMail = loginData.EMail,
                    Password = loginData.Password,
                    KeepLogin = loginData.KeepLogin,
                    LoginDomain = loginData.LoginDomain
                });

                var jsonResponse = await jsonRpcRequestHandler.SendJsonRequestAsync(request);
                var response = Response<LoginResponse>.Deserialize(jsonResponse);

                response.ThrowIfErrorReceived();

                return response.Result.Account;
            }
            catch (Exception ex)
            {
                // A null loginData throws NullReferenceException while the request is built; it is
                // caught here and wrapped like any other failure.
                throw new LoginException(ex);
            }
        }

        public async Task LogoutAsync(JsonRpcQuery loginUrlQuery, string sessionToken)
        {
            try
            {
                var url = this.url.AppendQuery(loginUrlQuery);
                var request = new Request<LogoutRequest>(url, "Logout", new LogoutRequest
                {
                    SessionToken = sessionToken
                });

                var jsonResponse = await jsonRpcRequestHandler.SendJsonRequestAsync(request);
                // The reply body is read as object because only its error part matters here.
                var response = Response<object>.Deserialize(jsonResponse);

                response.ThrowIfErrorReceived();
            }
            catch (Exception ex)
            {
                // Logout failures are wrapped as LogoutException, which keeps them apart from
                // login errors.
                throw new LogoutException(ex);
            }
        }
    }
}
