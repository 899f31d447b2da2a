using Newtonsoft.Json;

namespace RPC.Document.Json
{
    /// <summary>
    /// The document upload response from the server in JSON-RPC
    /// </summary>
    public class DocumentUploadResponse
    {
        /// <summary>
        ///  The document id for subsequent requests
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// A private key for ownership verification during subsequent requests
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }
        /// <summary>
        /// Upload timestamp
        /// </summary>
        [JsonProperty("timestamp")]
        public long Timestamp { get; set; }
        /// <summary>
        ///  Upload datestamp
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }
    }
}
