/*
 * Uploads a log file to the root URL extended with the given query and returns the file path from
 * the response's result. A failure at any step returns an empty string instead of an exception, so
 * callers must treat an empty string as failure.
 */
using System.Threading.Tasks;
using Library.Url;
using Newtonsoft.Json;
using RPC.Common;
using RPC.Common.Json;
using RPC.Contracts;
using RPC.Contracts.Data;

namespace RPC.Logging
{
    public class LogFileUpload : ILogFileUpload
    {
        private readonly IUrl rootUrl;
        private readonly IHttpRequestHandler httpRequestHandler;

        public LogFileUpload(IUrl rootUrl, IHttpRequestHandler httpRequestHandler)
        {
            this.rootUrl = rootUrl;
            this.httpRequestHandler = httpRequestHandler;
        }

        public async Task<string> UploadAsync(LogFileUploadQuery urlQuery, string fileName)
        {
            var url = rootUrl.AppendQuery(urlQuery);
            // The URL and request are built outside the try block, so exceptions from building
            // them still reach the caller.
            var uploadRequest = new FileUploadRequest(url, fileName);

            try
            {
                var uploadResponseJson = await httpRequestHandler.UploadDocumentAsync(uploadRequest);

                var responsePayload = Response<Json.LogFileUploadResponse>.Deserialize(uploadResponseJson);
                responsePayload.ThrowIfErrorReceived();

                // Result is read without a null check. If it is missing, the exception is caught
                // below and the method returns an empty string.
                return responsePayload.Result.FilePath;
            }
            catch
            {
                return string.Empty; // independently of an error, we should not introduce another instability into the app
            }
        }
    }
}
