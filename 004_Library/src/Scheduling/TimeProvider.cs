/*
 * Supplies the current UTC time as a DateTimeOffset for ITimeProvider.
 */
using System;

namespace Library.Scheduling
{
    public sealed class TimeProvider : ITimeProvider
    {
        public DateTimeOffset Now => DateTimeOffset.UtcNow;
    }
}
