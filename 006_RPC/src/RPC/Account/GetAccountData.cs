/*
 * Fetches the account for a session token through one JSON-RPC call. It appends the query to the
 * root URL, sends a GetAccountData request, deserializes the reply, raises any error the reply
 * reports, and returns the account.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Library.Url;
using Newtonsoft.Json;
using RPC.Account.Json;
using RPC.Common.Json;
using RPC.Contracts;
using RPC.Contracts.Data;
using RPC.Contracts.Exceptions;

namespace RPC.Account
{
    public class GetAccountData : IGetAccountData
    {
        private readonly IHttpRequestHandler jsonRpcRequestHandler;
        private readonly IUrl url;

        public GetAccountData(IUrl rootUrl, IHttpRequestHandler httpRequestHandler)
        {
            this.url = rootUrl ?? throw new ArgumentNullException(nameof(rootUrl));
            this.jsonRpcRequestHandler = httpRequestHandler ?? throw new ArgumentNullException(nameof(httpRequestHandler));
        }

        public async Task<IAccount> GetAccountDataAsync(JsonRpcQuery query, string sessionToken)
        {
            try
            {
                var url = this.url.AppendQuery(query);
                // nameof(GetAccountData) resolves to the class name, so the RPC method sent is the
                // string "GetAccountData", and renaming the class changes it.
                var request = new Request<GetAccountDataRequest>(url, nameof(GetAccountData), new GetAccountDataRequest()
                {
                    SessionToken = sessionToken
                });

                var jsonResponse = await jsonRpcRequestHandler.SendJsonRequestAsync(request);
                var response = Response<GetAccountDataResponse>.Deserialize(jsonResponse);

                response.ThrowIfErrorReceived();

                return response.Result.Account;
            }
            catch (Exception ex)
            {
                // Every failure inside the try is wrapped as GetAccountDataException around its
                // cause, whether it comes from the HTTP send, parsing, a reported error or a null
                // Result.
                throw new GetAccountDataException(ex);
            }
        }
    }
}
