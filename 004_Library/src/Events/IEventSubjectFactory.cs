/*
 * Creates a typed subject that publishes and observes messages of one type.
 */
using System.Reactive.Subjects;

namespace Library.Events
{
    public interface IEventSubjectFactory
    {
        ISubject<T> CreateSubject<T>();
    }
}
