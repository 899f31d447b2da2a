/*
 * Holds the error object of a JSON-RPC response: a numeric code, one or more messages and optional
 * extra data.
 */
using Library.Json;
using Localization.Views;
using Newtonsoft.Json;
using RPC.Common.Json.Converters;
using System.Collections.Generic;
using System.Text;

namespace RPC.Common.Json
{
    public class Error
    {
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        [JsonConverter(typeof(ErrorStringConverter))]
        public List<string> Messages { get; set; }

        [JsonProperty(PropertyName = "data")]
        public object Data { get; set; }

        /// <summary>
        /// Example: messages "a" and "b" with data 5 give "a", "b" and the localized data label
        /// followed by " : 5" on three lines; Trim drops the final line break.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var m in Messages) sb.AppendLine(m);
            if (Data != null)
                sb.AppendLine(Texts.error_data + " : " + Data);
            return sb.ToString().Trim();
        }
    }
}
