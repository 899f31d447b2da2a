/*
 * Declares a single Restart operation for components that can be restarted.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IRestart
    {
        void Restart();
    }
}
