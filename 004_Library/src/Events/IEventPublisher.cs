/*
 * Pushes an arbitrary message object to all current event subscribers.
 */
namespace Library.Events
{
    public interface IEventPublisher
    {
        void Publish(object message);
    }
}
