/*
 * Formats a failed HTTP response as its reason phrase followed by the numeric status code in
 * parentheses, for example "Not Found (404)".
 */
using System.Net.Http;
using System.Text;

namespace Library.Extensions
{
    public static class HttpResponseMessageExt
    {
        public static string GetErrorMessage(this HttpResponseMessage httpResponseMessage)
        {
            // A null response makes the left side null, and null == false is false. So null
            // responses, like successful ones, return an empty string.
            if (httpResponseMessage?.IsSuccessStatusCode == false)
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append(httpResponseMessage.ReasonPhrase);
                stringBuilder.Append(" (");
                stringBuilder.Append((int)httpResponseMessage.StatusCode);
                stringBuilder.Append(")");
                return stringBuilder.ToString();
            }

            return string.Empty;
        }
    }
}
