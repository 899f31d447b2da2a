/*
 * Shape of the configuration call's result as Newtonsoft.Json reads it; the JSON keys are the
 * camel-case names in the attributes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RPC.General.Json
{
    public class ConfigurationResponse
    {
        [JsonProperty("availableLanguages")]
        public List<string> AvailableLanguages { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
