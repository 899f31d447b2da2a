/*
 * Declares a factory that returns a beacon for message type T.
 */
namespace Library.Events
{
    public interface IEventBeaconFactory
    {
        IBeacon<T> Observe<T>();
    }
}
