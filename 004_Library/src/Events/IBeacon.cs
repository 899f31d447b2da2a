using System;

namespace Library.Events
{
    /// <summary>
    /// Both sides of a beacon for messages of type T.
    /// </summary>
    public interface IBeacon<T> : IEventReceiver<T>, IEventSender<T>, IDisposable
    {
    }
}
