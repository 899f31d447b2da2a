/*
 * Builds JSON-RPC 2.0 request envelopes and serializes each one once, in its constructor, into
 * JsonContent, which HttpRequestHandler posts as the body. Url is kept beside the envelope but is
 * excluded from the JSON, along with JsonContent.
 */
using Library.Json;
using Library.Url;
using Newtonsoft.Json;
using RPC.Contracts;

namespace RPC.Common.Json
{
    /// <summary>
    /// Variant for methods without parameters; Params is always null.
    /// </summary>
    public class Request : Request<object>
    {
        public Request(IUrl url, string method)
            : base(url, method, null)
        {
        }

        public Request(IUrl url, string method, object id)
            : base(url, method, null, id)
        {
        }

        private static readonly Library.Json.JsonConvert jsonConverter = new Library.Json.JsonConvert(useSnakeCase: false);
    }

    public class Request<TParams> : IJsonRequest
    {
        public Request(IUrl url, string method, TParams @params)
            : this(url, method, @params, null)
        {
        }

        public Request(IUrl url, string method, TParams @params, object id)
        {
            Url = url;
            Method = method;
            Params = @params;
            Id = id;
            // Must run last, because serialization reads Method, Params and Id; a property
            // assigned after it would be missing from the body. Later changes to the contents of
            // Params are not reflected either.
            JsonContent = Serialize();
        }

        private static readonly Library.Json.JsonConvert jsonConverter = new Library.Json.JsonConvert(useSnakeCase: false);

        [JsonProperty(PropertyName = "jsonrpc")]
        public string Jsonrpc { get { return "2.0"; } }

        [JsonProperty(PropertyName = "method")]
        public string Method { get; }

        [JsonProperty(PropertyName = "params")]
        public TParams Params { get; }

        [JsonProperty(PropertyName = "id")]
        public object Id { get; }

        [JsonIgnore()]
        public IUrl Url { get; }

        [JsonIgnore()]
        public string JsonContent { get; }

        private string Serialize()
        {
            return jsonConverter.Serialize(this);
        }
    }
}
