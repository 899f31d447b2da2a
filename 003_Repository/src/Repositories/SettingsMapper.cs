/*
 * Copies values both ways between the stored Setting entity and the Settings domain object.
 * SettingsRepository uses it on load, on save, and to restore the settings after a failed save.
 * The main window geometry is kept as four nullable numbers on the entity and as one Rectangle on
 * Settings, and user preferences travel as JSON text.
 */
using System.Drawing;
using System.Linq;
using Domain.Configuration;
using Newtonsoft.Json;
using Repository.Entities;

namespace Repository.Repositories
{
    internal class SettingsMapper
    {
        public void UpdateSettingsFromEntity(Settings settings, Setting entity)
        {
            settings.IsDirectTranslationActive = entity.IsDirectTranslationActive;
            settings.IsHintVisible = entity.IsHintVisible;
            settings.IsPrivacyOn = entity.IsPrivacyOn;
            // A negative stored value wraps when cast to uint before
            // Settings.GetValidDisplayHintTime sees it; for example, -1 becomes 4294967295.
            settings.HintDisplayTime = Settings.GetValidDisplayHintTime((uint)entity.HintDisplayTime);
            settings.UserEMail = entity.UserEMail;
            settings.UserId = entity.UserId;
            settings.UserName = entity.UserName;
            settings.UserToken = entity.UserToken;
            settings.SetPreferredTargetLanguage(entity.PreferredTargetLanguage);
            // The entity records whether the window is maximized and Settings whether it is
            // minimized, so each direction negates the flag.
            settings.IsMinimized = !entity.IsMainWindowMaximized;

            // The cast truncates toward zero, so 10.7 becomes 10; null would become 0, but the
            // check below keeps null out.
            int Coerce(double? x) => (int)x.GetValueOrDefault();

            // Position is only replaced when all four values are present; otherwise the existing
            // Position is left as it was.
            if (new[]
            {
                entity.MainWindowLeft, entity.MainWindowTop, entity.MainWindowWidth, entity.MainWindowHeight
            }.All(x => x.HasValue))
            {
                settings.Position = new Rectangle(new Point(Coerce(entity.MainWindowLeft), Coerce(entity.MainWindowTop)),
                    new Size(Coerce(entity.MainWindowWidth), Coerce(entity.MainWindowHeight)));
            }

            settings.UserPreferences = entity.UserPreferences != null
                ? JsonConvert.DeserializeObject<UserPreferences>(entity.UserPreferences)
                : null;
        }

        public void UpdateEntityFromSettings(Setting entity, Settings settings)
        {
            entity.IsDirectTranslationActive = settings.IsDirectTranslationActive;
            entity.IsHintVisible = settings.IsHintVisible;
            entity.IsPrivacyOn = settings.IsPrivacyOn;
            entity.HintDisplayTime = (int)settings.HintDisplayTime;
            entity.UserEMail = settings.UserEMail;
            entity.UserId = settings.UserId;
            entity.UserName = settings.UserName;
            entity.UserToken = settings.UserToken;
            entity.PreferredTargetLanguage = settings.PreferredTargetLanguage;
            entity.IsMainWindowMaximized = !settings.IsMinimized;

            if (settings.Position.HasValue)
            {
                var pos = settings.Position.Value;
                entity.MainWindowLeft = pos.Left;
                entity.MainWindowWidth = pos.Width;
                entity.MainWindowTop = pos.Top;
                entity.MainWindowHeight = pos.Height;
            }
            else
            {
                entity.MainWindowLeft = null;
                entity.MainWindowWidth = null;
                entity.MainWindowTop = null;
                entity.MainWindowHeight = null;
            }

            // A null UserPreferences serializes to the text null, which deserializes back to null
            // on the next load.
            entity.UserPreferences = JsonConvert.SerializeObject(settings.UserPreferences);
        }
    }
}
