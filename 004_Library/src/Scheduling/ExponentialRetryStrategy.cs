/*
 * Multiplies each retry delay by a fixed factor, truncated to whole ticks: a 1 s start with factor
 * 2 gives 1 s, 2 s, 4 s, 8 s.
 */
using System;

namespace Library.Scheduling
{
    public class ExponentialRetryStrategy : RetryStrategy
    {
        private readonly double factor;

        public ExponentialRetryStrategy(TimeSpan start, double factor = 2.0) : base(start)
        {
            this.factor = factor;
        }

        protected override TimeSpan ComputeNextDelay(TimeSpan current)
        {
            return TimeSpan.FromTicks((long) (current.Ticks * factor));
        }
    }
}
