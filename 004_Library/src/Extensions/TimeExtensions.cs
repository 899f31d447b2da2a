/*
 * Turns numbers into TimeSpans, for example 1.5.Seconds() is 1500 milliseconds. The int and long
 * overloads widen to double and delegate to the double overloads. Values too large for a TimeSpan
 * make TimeSpan.FromMilliseconds or TimeSpan.FromSeconds throw OverflowException.
 */
using System;

namespace Library.Extensions
{
    /// <summary>
    ///     These extensions are useful when setting actions and timers, eg. <code>1.Seconds()</code>
    /// </summary>
    public static class TimeExtensions
    {
        public static TimeSpan Milliseconds(this double milliseconds)
        {
            return TimeSpan.FromMilliseconds(milliseconds);
        }

        public static TimeSpan Milliseconds(this int milliseconds)
        {
            return Milliseconds((double)milliseconds);
        }

        public static TimeSpan Milliseconds(this long milliseconds)
        {
            // Widening a long to double can lose precision beyond 2^53. Values that large overflow
            // a TimeSpan anyway.
            return Milliseconds((double)milliseconds);
        }
        
        public static TimeSpan Seconds(this double seconds)
        {
            return TimeSpan.FromSeconds( seconds );
        }

        public static TimeSpan Seconds(this int seconds)
        {
            return Seconds( (double)seconds );
        }

        public static TimeSpan Seconds(this long seconds)
        {
            return Seconds( (double)seconds );
        }
    }
}
