using System;
using System.Collections.Generic;

namespace Library.Json
{
    public class JsonParser
    {
        private readonly Dictionary<string, object> jsonKeyValues;

        public JsonParser(string json)
        {
            if (json is null) throw new ArgumentNullException("Json string darf nicht null sein.");

            jsonKeyValues = new JsonConvert(false).DeserializeToDictionary(json);
        }

        public T GetValue<T>(string key)
        {
            if (jsonKeyValues.ContainsKey(key) && jsonKeyValues[key] is T value)
            {
                return value;
            }

            return default;
        }
    }
}
