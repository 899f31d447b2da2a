/*
 * Sorts integer HTTP status codes into client errors (400 to 499) and server errors (500 to 599).
 */
namespace Library.Http
{
    public static class HttpStatusCodeClassifier
    {
        /// <summary>
        /// A status of 0 means no response was received, so HasConnection is false only for 0.
        /// </summary>
        private const int noConnectionStatusCode = 0;

        public static bool HasConnection(int status) => status != noConnectionStatusCode;

        public static bool IsServerError(int status) => 500 <= status && status < 600;

        public static bool IsClientError(int status) => 400 <= status && status < 500;
    }
}
