/*
 * Sends statistics to a gRPC analytics service without blocking the caller. SendStatistic only
 * queues work on the injected scheduler. The queued task maps the statistic, skips it when mapping
 * yields null, and pushes it with the base class's metadata and a deadline. It logs warnings,
 * error codes and push exceptions to the optional Logger instead of rethrowing them. Disposal
 * releases the scheduler, when it is disposable, before the base class.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading.Tasks;
using DeepL.Pb.Analytics.Windows;
using Domain.Statistics;
using Grpc.Core;
using Library;
using Library.Extensions;
using Library.Url;
using RPC.Contracts;
using RPC.Document;
using Service.Contracts.Interfaces;
using Response = DeepL.Pb.Analytics.Windows.Response;

namespace RPC.Statistics
{
    public sealed class StatisticSender : GrpcClientBase, IStatisticSender
    {
        private readonly IScheduler scheduler;
        private readonly StatisticMapper statisticMapper = new StatisticMapper();
        private readonly StatisticsService.StatisticsServiceClient client;

        public ILogger Logger { get; set; }

        public StatisticSender(ITimeSource timeSource, IMetadataProvider metadata, IChannelFactory channelFactory, IUrl url,
            IScheduler scheduler) : base(timeSource, metadata, channelFactory, url)
        {
            // The scheduler is required because every send goes through it; null fails at
            // construction rather than at the first send.
            this.scheduler = scheduler ?? throw new ArgumentNullException(nameof(scheduler));
            client = new StatisticsService.StatisticsServiceClient(Channel);
            // Timeout is a base-class setting; this sender sets it to three seconds after the base
            // constructor has run.
            Timeout = TimeSpan.FromSeconds(3);
        }

        /// <summary>
        /// Returns as soon as the work is queued; the caller gets no result or error back from the
        /// send.
        /// </summary>
        public void SendStatistic(Statistic statistic)
            => scheduler.ScheduleAsync(() => ScheduledSendStatistic(statistic));

        private async Task ScheduledSendStatistic(Statistic statistic)
        {
            // Mapping happens before the try block, so an exception from an unhandled enum value
            // is not logged by the handler below.
            var message = statisticMapper.Map(statistic);

            // A null message means the statistic type has no dedicated Build overload, and it is
            // dropped without logging.
            if (message == null)
                return;

            try
            {
                Response warningResponse = await client.PushAsync(message, Metadata, GetDeadline());

                // OkWithWarnings is logged as info with the invalid-message details; any other
                // code except Ok is logged as an error with its code.
                if (warningResponse.Code == ResponseCode.OkWithWarnings)
                {
                    Logger?.Info($"SendStatistic Warning: {warningResponse.InvalidMessageDetails}");
                }
                else if (warningResponse.Code != ResponseCode.Ok)
                {
                    Logger?.Error($"SendStatistic {warningResponse.Code}: {warningResponse.InvalidMessageDetails}");
                }
            }
            catch (Exception ex)
            {
                Logger?.Error("SendStatistic failed", ex);
            }
        }

        public override void Dispose()
        {
            // The scheduler is disposed only if it implements IDisposable; the finally block makes
            // base disposal run even when that throws.
            try
            {
                (scheduler as IDisposable)?.Dispose();
            }
            finally
            {
                base.Dispose();
            }
        }
    }
}
