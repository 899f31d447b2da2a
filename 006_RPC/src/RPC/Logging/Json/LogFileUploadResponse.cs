/*
 * Result body of a log file upload as read by Newtonsoft.Json; the uploader reads only FilePath
 * from it.
 */
namespace RPC.Logging.Json
{
    using Newtonsoft.Json;

    public class LogFileUploadResponse
    {
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }

        [JsonProperty("filepath")]
        public string FilePath { get; set; }
    }
}
