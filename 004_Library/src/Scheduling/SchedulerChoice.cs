/*
 * Pairs a required main scheduler with a background scheduler. The background scheduler falls back
 * to the main one when none is given, so neither property is ever null.
 */
using System;
using System.Reactive.Concurrency;

namespace Library.Scheduling
{
    public sealed class SchedulerChoice : ISchedulerChoice
    {
        public SchedulerChoice(IScheduler mainScheduler, IScheduler backgroundScheduler = null)
        {
            MainScheduler = mainScheduler ?? throw new ArgumentNullException(nameof(mainScheduler));
            BackgroundScheduler = backgroundScheduler ?? mainScheduler;
        }

        public IScheduler MainScheduler { get; }
        public IScheduler BackgroundScheduler { get; }
    }
}
