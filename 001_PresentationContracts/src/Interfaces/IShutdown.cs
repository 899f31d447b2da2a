/*
 * Declares a single Shutdown operation for components that can be shut down.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IShutdown
    {
        void Shutdown();
    }
}
