/*
 * Escapes text for use inside a double-quoted JavaScript string. Json.NET builds a quoted literal
 * and the outer quotes are then removed.
 */
namespace Service.Browser
{
    public class JsonTextEscaper : IJsonTextEscaper
    {
        public string Escape(string text)
        {
            char quotationMark = '\"';
            string jsonString = Newtonsoft.Json.JsonConvert.ToString(text, quotationMark);
            // Output without quotes at both ends is returned unchanged.
            if (jsonString.Length < 2 || jsonString[0] != quotationMark || jsonString[jsonString.Length - 1] != quotationMark)
            {
                return jsonString;
            }

            return jsonString.Substring(1, jsonString.Length - 2);
        }
    }
}
