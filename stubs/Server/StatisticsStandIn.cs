// Plain stand-in for the backend's gRPC statistics service: records every message it is sent and
// answers OK, or an invalid-message code for an event that is not specified.
using System.Collections.Concurrent;
using System.Threading.Tasks;
using DeepL.Pb.Analytics.Windows;
using Google.Protobuf;
using Grpc.Core;

namespace Server
{
    internal sealed class StatisticsStandIn : StatisticsService.StatisticsServiceBase
    {
        private readonly ConcurrentQueue<string> sentStatistics;

        public StatisticsStandIn(ConcurrentQueue<string> sentStatistics)
        {
            this.sentStatistics = sentStatistics;
        }

        public override Task<Response> Push(WindowsStatistic request, ServerCallContext context)
        {
            sentStatistics.Enqueue(JsonFormatter.Default.Format(request));
            return Task.FromResult(request.EventId == EventID.Unspecified
                ? new Response { Code = ResponseCode.InvalidMessage, InvalidMessageDetails = "The event is not specified." }
                : new Response { Code = ResponseCode.Ok });
        }
    }
}
