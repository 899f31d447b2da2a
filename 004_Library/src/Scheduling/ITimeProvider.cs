/*
 * Supplies the current time as a DateTimeOffset, which includes its UTC offset.
 */
using System;

namespace Library.Scheduling
{
    public interface ITimeProvider
    {
        DateTimeOffset Now { get; }
    }
}
