using System;

namespace Library.Scheduling
{
    public interface IRetryStrategy
    {
        /// <summary>
        ///     Resets the retry strategy.
        /// </summary>
        void Reset();

        /// <summary>
        ///     Calculates the next timespan after the last attempt has failed.
        /// </summary>
        /// <returns>Timespan after which to retry.</returns>
        TimeSpan NextDelay();
    }
}
