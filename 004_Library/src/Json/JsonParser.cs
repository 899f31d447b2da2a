/*
 * Parses a JSON object once into a dictionary using default naming, then reads top-level values by
 * key as a requested type. It returns default(T) when the key is missing or the value doesn't fit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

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

            // Json.NET reads every JSON number as long or double, so another number type is converted.
            if (jsonKeyValues.ContainsKey(key) && (jsonKeyValues[key] is long || jsonKeyValues[key] is double) && typeof(T).IsPrimitive)
            {
                // A stored long 5 read as int gives 5, and a double 2.7 read as int gives 3
                // because Convert rounds. A value outside the target type's range throws
                // OverflowException.
                return (T) Convert.ChangeType(jsonKeyValues[key], typeof(T), CultureInfo.InvariantCulture);
            }

            return default;
        }
    }
}
