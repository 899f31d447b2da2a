/*
 * Sends one Statistic asynchronously, and the task completes with no result.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Threading.Tasks;
    using Domain.Statistics;

    public interface IPushStatistics
    {
        Task WinAppPushStatisticsAsync(Statistic statistic);
    }
}
