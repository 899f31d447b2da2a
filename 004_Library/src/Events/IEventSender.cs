/*
 * Declares publishing for messages of contravariant type T.
 */
namespace Library.Events
{
    public interface IEventSender<in T>
    {
        void Publish(T message);
    }
}
