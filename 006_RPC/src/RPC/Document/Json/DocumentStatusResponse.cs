using Newtonsoft.Json;
using System.Collections.Generic;

namespace RPC.Document.Json
{
    /// <summary>
    ///     The document status response in json-rpc.
    /// </summary>
    public class DocumentStatusResponse
    {
        /// <summary>
        /// The documents that had their status requested
        /// </summary>
        [JsonProperty("documents")]
        public List<DocumentStatus> Documents { get; set; }

        /// <summary>
        ///  Whether the document's limit is almost reached
        /// </summary>
        [JsonProperty("limit_near")]
        public bool LimitNear { get; set; }
    }
}
