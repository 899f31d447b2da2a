/*
 * Abstracts a dispatcher timer with a settable interval and start, stop and restart control.
 */
using System;

namespace Presentation.Contracts.Interfaces
{
    public interface IDispatcherTimer
    {
        TimeSpan Interval { get; set; }

        void Start();
        void Stop();
        void Restart();
    }
}
