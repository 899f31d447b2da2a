/*
 * Produces a sequence of retry delays. NextDelay returns the current delay and asks the subclass
 * to compute the next one from it. Reset goes back to the start value, so the first delay after a
 * reset is the start again.
 */
using System;

namespace Library.Scheduling
{
    public abstract class RetryStrategy : IRetryStrategy
    {
        private readonly TimeSpan start;
        private TimeSpan next;

        protected RetryStrategy(TimeSpan start)
        {
            this.start = start;
            this.next = this.start;
        }

        public TimeSpan NextDelay()
        {
            var result = next;
            next = ComputeNextDelay(result);
            return result;
        }

        public void Reset()
        {
            next = start;
        }

        protected abstract TimeSpan ComputeNextDelay(TimeSpan current);
    }
}
