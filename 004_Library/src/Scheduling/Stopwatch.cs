/*
 * Makes the framework stopwatch usable through IStopwatch by forwarding each explicit interface
 * member to the inherited member of the same name.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Library.Scheduling
{
    public sealed class Stopwatch : System.Diagnostics.Stopwatch, IStopwatch
    {
        TimeSpan IStopwatch.Elapsed => Elapsed;

        bool IStopwatch.IsRunning => IsRunning;

        void IStopwatch.Start()
        {
            Start();
        }

        void IStopwatch.Stop()
        {
            Stop();
        }

        void IStopwatch.Restart()
        {
            Restart();
        }
    }
}
