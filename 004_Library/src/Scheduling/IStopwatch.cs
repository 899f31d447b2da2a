/*
 * Abstracts elapsed-time measurement with start, stop and restart controls.
 */
using System;

namespace Library.Scheduling
{
    public interface IStopwatch
    {
        TimeSpan Elapsed { get; }

        bool IsRunning { get; }

        void Start();

        void Stop();

        void Restart();
    }
}
