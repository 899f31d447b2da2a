/*
 * Exposes a UI dispatcher and a timer interval given in milliseconds.
 */
namespace Service.Contracts.Interfaces
{
    public interface IDocumentSchedulerModel
    {
        IUiDispatcher Dispatcher { get; }
        double TimerIntervalMilliseconds { get; }
    }
}
