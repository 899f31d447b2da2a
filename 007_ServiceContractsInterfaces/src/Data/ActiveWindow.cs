/*
 * Carries the process id of the foreground window.
 */
namespace Service.Contracts.Data
{
    public class ActiveWindow
    {
        public ActiveWindow(int activeWindowProcessId)
        {
            ActiveWindowProcessId = activeWindowProcessId;
        }

        public int ActiveWindowProcessId { get; }
    }
}
