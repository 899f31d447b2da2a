/*
 * Supplies the current UTC time as a DateTime for ITimeSource.
 */
using System;

namespace Library
{
    public sealed class TimeSource : ITimeSource
    {
        public DateTime Now => DateTime.UtcNow;
    }
}
