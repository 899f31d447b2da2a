/*
 * Builds dispatcher timers from an interval and the action each tick runs.
 */
using System;

namespace Presentation.Contracts.Interfaces
{
    public interface IDispatcherTimerFactory
    {
        IDispatcherTimer Create(TimeSpan timeSpan, Action tick);
    }
}
