/*
 * Reads an RPC error field into a list of messages, whatever shape the server sends. It accepts a
 * plain string, a JSON array, an object mapping field names to message lists, or a string that
 * itself holds JSON array or object text. Each field and message pair in an object becomes one
 * localized validation message. Only reading is supported, and the converter declines to write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Localization.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RPC.Common.Json.Converters
{
    public class ErrorStringConverter : JsonConverter
    {
        /// <summary>
        /// Both patterns only check that the trimmed text starts and ends with the bracket pair.
        /// Because '.' does not match line breaks, text spanning several lines never matches and
        /// stays one message.
        /// </summary>
        private static readonly Regex listPattern = new Regex(@"^\[(.*?)\]$", RegexOptions.Compiled);
        private static readonly Regex objectPattern = new Regex(@"^\{(.*?)\}$", RegexOptions.Compiled);

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(List<string>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jsonToken = JToken.Load(reader);
            if (jsonToken.Type == JTokenType.String)
            {
                var valueString = jsonToken.ToObject<string>().Trim();

                try
                {
                    if (listPattern.IsMatch(valueString))
                    {
                        return JsonConvert.DeserializeObject<List<string>>(valueString);
                    }
                    if (objectPattern.IsMatch(valueString))
                    {
                        var dictionary = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(valueString);
                        return ParseDictionaryToList(dictionary);
                    }
                }
                catch (JsonException)
                {
                    // Text that only looks like JSON, such as "[404] Not found [api]", stays one message.
                }
                return new List<string>() { valueString };
            }
            if (jsonToken.Type == JTokenType.Array)
            {
                return jsonToken.ToObject<List<string>>();
            }
            // Any token that is neither a string nor an array is read as a field-to-messages
            // object.
            return ParseDictionaryToList(jsonToken.ToObject<Dictionary<string, List<string>>>());
        }

        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private List<string> ParseDictionaryToList(Dictionary<string, List<string>> dictionary)
        {
            // For {"email":["required","invalid"]} this yields two strings, each built from the
            // resource format with "email" as the first argument and one message as the second.
            return dictionary.SelectMany(kvp => kvp.Value.Select(x => string.Format(Texts.error_rpc_field_validation_error, kvp.Key, x))).ToList();
        }
    }
}
