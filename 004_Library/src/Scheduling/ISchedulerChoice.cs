/*
 * Exposes two Rx schedulers, a main one and a background one.
 */
using System.Reactive.Concurrency;

namespace Library.Scheduling
{
    public interface ISchedulerChoice
    {
        IScheduler MainScheduler { get; }
        IScheduler BackgroundScheduler { get; }
    }
}
