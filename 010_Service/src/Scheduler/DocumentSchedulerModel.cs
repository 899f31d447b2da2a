using Service.Contracts.Interfaces;

namespace Service.Scheduler
{
  public class DocumentSchedulerModel : IDocumentSchedulerModel
  {
    /// <summary>
    /// Initializes a new instance of the DocumentSchedulerModel class.
    /// </summary>
    /// <param name="uIDispatcher">A dispatcher that executes calls in the UI thread.</param>
    /// <param name="timerIntervalMilliseconds">The timer interval in milliseconds.</param>
    public DocumentSchedulerModel(IUiDispatcher uIDispatcher, double timerIntervalMilliseconds)
    {
      this.Dispatcher = uIDispatcher;
      this.TimerIntervalMilliseconds = timerIntervalMilliseconds;
    }

    public IUiDispatcher Dispatcher { get; }
    public double TimerIntervalMilliseconds { get; }
  }
}
