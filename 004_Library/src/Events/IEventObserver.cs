/*
 * Gives read access to published messages as a stream filtered by type.
 */
using System;

namespace Library.Events
{
    public interface IEventObserver
    {
        IObservable<T> Observe<T>();
    }
}
