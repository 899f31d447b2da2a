using Newtonsoft.Json;
using System.Collections.Generic;

namespace RPC.Document.Json
{
    /// <summary>
    ///     The document status request in json-rpc.
    /// </summary>
    public class DocumentStatusRequest
    {
        /// <summary>
        ///   The list of documents to be queried
        /// </summary>
        [JsonProperty("documents")]
        public List<DocumentKey> Documents { get; set; }
    }
}
