using System;
using System.Threading.Tasks;
using Library.Exceptions;
using Newtonsoft.Json;
using Library.Url;
using RPC.Common.Json;
using RPC.Contracts;
using Domain.Statistics;
using IPushStatistics = RPC.Contracts.Interfaces.IPushStatistics;

namespace RPC.Statistics
{
    /// <summary>
    ///     Pushes the statistics to the server using a http request
    /// </summary>
    public class PushStatistics : IPushStatistics
    {
        /// <summary>
        ///     The method name on the server for pushing the statistics
        /// </summary>
        private static readonly string RpcMethodName = "WinAppPushStatistics";

        /// <summary>
        ///     The http request handler to send the statistics request with
        /// </summary>
        private readonly IHttpRequestHandler jsonRpcRequestHandler;

        /// <summary>
        ///     The Url for sending the statistics request to
        /// </summary>
        private readonly IUrl url;

        /// <summary>
        ///     Creates a new object for pushing statistics to the server
        /// </summary>
        /// <param name="httpRequestHandler">The http request handler to send the statistics request with</param>
        /// <param name="rootUrl">The Url for sending the statistics request to</param>
        /// <exception cref="ArgumentNullException">
        ///     Is thrown when one of the arguments provided is null
        /// </exception>
        public PushStatistics(IHttpRequestHandler httpRequestHandler, IUrl rootUrl)
        {
            // Both dependencies are checked here so that a missing handler or url fails at
            // construction rather than later, inside the async send, where it would be wrapped.
            this.jsonRpcRequestHandler = httpRequestHandler ?? throw new ArgumentNullException(nameof(httpRequestHandler));
            this.url = rootUrl ?? throw new ArgumentNullException(nameof(rootUrl));
        }

        /// <summary>
        ///     Sends a request to the server with the given statistics
        /// </summary>
        /// <param name="statistic">The statistics to send to the server</param>
        /// <returns>
        ///     A tasks for when the statistics were received by the server
        /// </returns>
        /// <exception cref="ExceptionWithData">
        ///     Is thrown when sending the request or processing the response failed
        /// </exception>
        public async Task WinAppPushStatisticsAsync(Statistic statistic)
        {
            // The request is built inside the try as well, so a failure while building it is
            // wrapped the same way as a failure while sending.
            try
            {
                // The statistic is wrapped in an object so that it goes out under the "value" key
                // of the request parameters.
                var request = new Request<PushStatisticsRequest>(url, RpcMethodName, new PushStatisticsRequest() { Statistic = statistic }) ;
                string response = await jsonRpcRequestHandler.SendJsonRequestAsync(request);
                var responseObject = Response<PushStatisticsResponse>.Deserialize(response);
                // The response body is empty on success, so this check is the only way a
                // server-side failure surfaces; without it, an error reply would count as
                // delivered.
                responseObject.ThrowIfErrorReceived();
            }
            catch (Exception e)
            {
                // Every failure, including an error returned by the server, reaches the caller as
                // ExceptionWithData with the original exception wrapped inside, so callers only
                // need to catch that one type.
                throw new ExceptionWithData(e);
            }
        }

        /// <summary>
        ///     The model for storing one statistics
        /// </summary>
        private sealed class PushStatisticsRequest
        {
            /// <summary>
            ///     The statistic to be sent to the server
            /// </summary>
            [JsonProperty("value")]
            public Statistic Statistic { get; set; }
        }

        /// <summary>
        ///     The model for the server response, it is empty
        /// </summary>
        private sealed class PushStatisticsResponse
        {
        }
    }
}
