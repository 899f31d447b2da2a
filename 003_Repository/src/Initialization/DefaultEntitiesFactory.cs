/*
 * Builds the rows a new database is seeded with, plus the reference setting that validation
 * compares against. The version row takes the app's semantic version from IAppInfo and the current
 * UTC time. The setting turns direct translation and hints on with the default hint time, and
 * statistics keep the type's zero and false values.
 */
using System;
using DeepL.Contracts.Interfaces;
using Repository.Entities;

namespace Repository.Initialization
{
    public class DefaultEntitiesFactory : IDefaultEntitiesFactory
    {
        #region Class variables

        /// <summary>
        /// Same value as the HintDisplayTime column default in Schema.
        /// </summary>
        private static readonly int defaultHintDisplayTime = 6000;

        /// <summary>
        /// The Id validation requires a stored setting to have. It also equals the default of the
        /// blacklist's SettingId column in the schema.
        /// </summary>
        public static readonly int SettingId = 1;

        #endregion

        #region Instance variables

        private readonly IAppInfo appInfo;

        #endregion

        public DefaultEntitiesFactory(IAppInfo appInfo)
        {
            this.appInfo = appInfo;
        }

        #region IDefaultEntitiesFactory members implementation

        public AppVersion CreateDefaultAppVersion()
        {
            // DateTime.UtcNow is read on every call, so each call gets its own timestamp.
            return new AppVersion
            {
                Version = appInfo.SemanticVersion,
                Date = DateTime.UtcNow
            };
        }

        public Setting CreateDefaultSetting()
        {
            return new Setting
            {
                Id = SettingId,
                IsDirectTranslationActive = true,
                HintDisplayTime = defaultHintDisplayTime,
                IsHintVisible = true
            };
        }

        public Statistics CreateDefaultStatistics()
        {
            return new Statistics();
        }

        #endregion
    }
}
