/*
 * Declares a tray icon view model with an active flag, operations to pause, deactivate, reactivate
 * and stop it, and a click command.
 */
using System.Windows.Input;

namespace Presentation.Contracts.Interfaces
{
    public interface ITrayIconViewModel
    {
        bool IsActive { get; }

        void DeactivateUntilRestart();
        void PauseForOneHour();
        void Reactivate();
        void Stop();

        ICommand IconClick { get; }
    }
}
