/*
 * Wraps Newtonsoft.Json with one settings object fixed at construction. A flag chooses between
 * snake_case property names and the default names. Deserialize, DeserializeToDictionary and
 * Serialize all use these settings, so an instance reads back what it writes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Library.Json
{
    public class JsonConvert
    {
        private readonly JsonSerializerSettings jsonSerializerSettings;
        private readonly bool useSnakeCase;

        public JsonConvert(bool useSnakeCase)
        {
            this.useSnakeCase = useSnakeCase;
            var resolver = CreateResolver();

            jsonSerializerSettings = new JsonSerializerSettings() { ContractResolver = resolver };
        }

        private DefaultContractResolver CreateResolver()
        {
            // OverrideSpecifiedNames = false keeps names set by JsonProperty attributes as
            // written. Only unnamed properties change, so MessageId becomes message_id.
            return useSnakeCase
                ? new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy { OverrideSpecifiedNames = false } }
                : new DefaultContractResolver();
        }

        public T Deserialize<T>(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, jsonSerializerSettings);
        }

        public Dictionary<string, object> DeserializeToDictionary(string json)
        {
            // A JSON literal null gives null from Json.NET, which becomes an empty dictionary
            // here.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(json, jsonSerializerSettings) ??
                new Dictionary<string, object>();
        }

        public string Serialize(object item)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(item, jsonSerializerSettings);
        }
    }
}
