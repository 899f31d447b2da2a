using Domain.Configuration;

namespace Repository.Contracts.Interfaces
{
    public interface ISettingsRepository
    {
        Settings GetSettings();
        /// <summary>
        /// Writes the current values of the settings returned by GetSettings.
        /// </summary>
        void SaveSettings();
    }
}
