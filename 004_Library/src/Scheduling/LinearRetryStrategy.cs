/*
 * Adds a fixed step to each retry delay: a 1 s start with a 500 ms step gives 1 s, 1.5 s, 2 s.
 */
using System;

namespace Library.Scheduling
{
    public class LinearRetryStrategy : RetryStrategy
    {
        private readonly TimeSpan increase;

        public LinearRetryStrategy(TimeSpan start, TimeSpan increase) : base(start)
        {
            this.increase = increase;
        }

        protected override TimeSpan ComputeNextDelay(TimeSpan current)
        {
            return current + increase;
        }
    }
}
