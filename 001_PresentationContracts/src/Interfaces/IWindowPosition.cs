/*
 * Exposes a read-only view of a window's bounds and minimized state; unlike IMinimizable,
 * IsMinimized here has no setter.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IWindowPosition
    {
        bool IsMinimized { get; }

        double Top { get; }
        double Left { get; }
        double Width { get; }
        double Height { get; }
    }
}
