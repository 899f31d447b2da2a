/*
 * Declares the subscribing side: one event carrying messages of type T.
 */
using System;

namespace Library.Events
{
    public interface IEventReceiver<T>
    {
        event EventHandler<T> OnMessage;
    }
}
