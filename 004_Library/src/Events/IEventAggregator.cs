namespace Library.Events
{
    /// <summary>
    /// Publishes messages and observes them by type.
    /// </summary>
    public interface IEventAggregator : IEventObserver, IEventPublisher
    {
    }
}
