/*
 * Parses a JSON-RPC response into its result, error and id. Callers deserialize the raw text
 * returned by HttpRequestHandler, then call ThrowIfErrorReceived before reading Result, since an
 * error response carries no result.
 */
using Library.Json;
using Newtonsoft.Json;
using RPC.Contracts.Exceptions;

namespace RPC.Common.Json
{
    public class Response<TResult>
    {
        [JsonProperty(PropertyName = "jsonrpc")]
        public string Jsonrpc { get; set; }

        [JsonProperty(PropertyName = "result")]
        public TResult Result { get; set; }

        [JsonProperty(PropertyName = "error")]
        public Error Error { get; set; }

        /// <summary>
        /// Nullable because a JSON-RPC response may carry a null id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        public static Response<TResult> Deserialize(string response)
        {
            return jsonConverter.Deserialize<Response<TResult>>(response);
        }

        /// <summary>
        /// Error.ToString joins the messages and data into the exception text.
        /// </summary>
        public void ThrowIfErrorReceived()
        {
            if (Error != null)
                throw new JsonRpcResponseException(Error.ToString(), this);
        }

        private static readonly Library.Json.JsonConvert jsonConverter = new Library.Json.JsonConvert(useSnakeCase: false);
    }
}
