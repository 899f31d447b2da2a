using System;

namespace Domain.Configuration
{
    /// <summary>
    /// Whether copying to translate is active, or paused until a restart or until a time.
    /// </summary>
    public interface ICopySettingsStatus
    {
        bool IsActive { get; }
        bool DeactivatedUntilRestart { get; }
        DateTime? PausedUntil { get; }
    }
}
