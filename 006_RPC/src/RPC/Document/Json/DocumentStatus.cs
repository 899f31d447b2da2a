using Newtonsoft.Json;
using RPC.Contracts.Data;

namespace RPC.Document.Json
{
    /// <summary>
    ///   The information about a document's status returned by the server as part of the
    ///   document status request
    /// </summary>
    public class DocumentStatus : Contracts.Interfaces.IDocumentStatus
    {
        /// <summary>
        ///   The id of the document in the cache
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        ///   The current status of the document translation process
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        ///   The more detailed description in case something went wrong during translating
        /// </summary>
        [JsonProperty("error_details")]
        public string ErrorDetails { get; set; }

        /// <summary>
        ///   The number of characters in the document
        /// </summary>
        [JsonProperty("chars")]
        public int Chars { get; set; }

        /// <summary>
        ///   The number of billable characters in the document
        /// </summary>
        [JsonProperty("billable_chars")]
        public int BillableChars { get; set; }

        /// <summary>
        ///  The estimated time remaining for translating the document
        /// </summary>
        [JsonProperty("seconds_remaining")]
        public double? SecondsRemaining { get; set; }

        /// <summary>
        ///     The document's notes if any
        /// </summary>
        [JsonProperty("notes")]
        public object Notes { get; set; }

        /// <summary>
        ///   Whether the document has been deleted
        /// </summary>
        [JsonIgnore]
        public bool IsDeleted => Status == DocumentStatusDefinitions.Deleted;

        /// <summary>
        ///   Whether the document encountered an error during translating
        /// </summary>
        [JsonIgnore]
        public bool IsError => Status == DocumentStatusDefinitions.Error;

        /// <summary>
        ///   Whether the document is ready to be downloaded
        /// </summary>
        [JsonIgnore]
        public bool IsReady => Status == DocumentStatusDefinitions.Ready;

        /// <summary>
        ///   Whether the document is in the process of being translated
        /// </summary>
        [JsonIgnore]
        public bool IsTranslating => Status == DocumentStatusDefinitions.Translating;

        /// <summary>
        ///   Whether the document status is not defined
        /// </summary>
        [JsonIgnore]
        public bool IsUndefined => !(IsDeleted || IsError || IsReady || IsTranslating || IsWaiting);

        /// <summary>
        ///   Whether the document is being uploaded
        /// </summary>
        [JsonIgnore]
        public bool IsUploading => Status == DocumentStatusDefinitions.Uploading;

        /// <summary>
        ///   Whether the document is waiting to be translated
        /// </summary>
        [JsonIgnore]
        public bool IsWaiting => Status == DocumentStatusDefinitions.WaitingForSourceLanguage
                                 || Status == DocumentStatusDefinitions.Uploading
                                 || Status == DocumentStatusDefinitions.Waiting;
    }
}
