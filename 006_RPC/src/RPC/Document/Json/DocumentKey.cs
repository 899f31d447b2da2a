using Newtonsoft.Json;

namespace RPC.Document.Json
{
    /// <summary>
    /// The document id and key used by the JSON-RPC API
    /// </summary>
    public class DocumentKey : Contracts.Interfaces.IDocumentKey
    {
        /// <summary>
        /// The document identifier
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// The document master key.
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
