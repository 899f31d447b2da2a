/*
 * Exposes a settable minimized flag for a window or view.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IMinimizable
    {
        bool IsMinimized { get; set; }
    }
}
