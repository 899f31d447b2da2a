/*
 * Loads the settings row, the blacklisted processes and the statistics row from SQLite once, in
 * the constructor, and keeps them in memory; the getters read only that cache. Each change opens
 * its own connection through ISqLiteProvider and writes just the affected entity. When a blacklist
 * change or a save fails, the in-memory Settings are set back to match the database before a
 * RepositoryException is thrown. If loading fails, IsInitialized stays false, defaults are used,
 * and blacklist changes and saves return without writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dapper.Contrib.Extensions;
using Domain.Configuration;
using Library.Events;
using Library.Icons;
using Library.Scheduling;
using Repository.Contracts.Exceptions;
using Repository.Contracts.Interfaces;
using Repository.Entities;
using Repository.Initialization;
using TimeProvider = Library.Scheduling.TimeProvider;

namespace Repository.Repositories
{
    public class SettingsRepository : ISettingsRepository, IStatisticsRepository
    {
        private static readonly string invalidEntitiesErrorText = "The entity {0} could not be retrieved from the database.";
        private static readonly string addToBlacklistErrorText = "Error while adding {0} to the blacklist.";
        private static readonly string removeFromBlacklistErrorText = "Error while removing {0} from the blacklist.";
        private static readonly string saveSettingsErrorText = "Error while saving the settings.";
        private static readonly string nullProcessName = "Null Process";
        private readonly IEventPublisher events;
        private readonly SettingsMapper mapper = new SettingsMapper();
        private readonly ISqLiteProvider sqliteProvider;
        private readonly IProcessIconExtractor iconExtractor;

        /// <summary>
        /// Cached blacklist rows with their database ids, so that deletes can pass the stored row
        /// with its key.
        /// </summary>
        private List<Process> blacklistEntities;
        private Settings settings;

        public SettingsRepository(IEventPublisher events, ISqLiteProvider sqliteProvider, IProcessIconExtractor iconExtractor)
        {
            this.events = events ?? throw new ArgumentNullException(nameof(events));
            this.sqliteProvider = sqliteProvider ?? throw new ArgumentNullException(nameof(sqliteProvider));
            this.iconExtractor = iconExtractor ?? throw new ArgumentNullException(nameof(iconExtractor));
            Initialize();
        }

        public bool IsInitialized { get; private set; }
        public IEnumerable<Process> BlacklistEntities => blacklistEntities;
        public Setting SettingEntity { get; private set; }
        private Statistics Statistics { get; set; }

        public void AddProcessToBlacklist(ProcessInfo processInfo)
        {
            // When loading failed, the call is ignored and nothing is written.
            if (!IsInitialized) return;

            var process = CreateProcessEntityFromProcess(processInfo);
            
            try
            {
                using (var connection = sqliteProvider.CreateAndOpenConnection())
                {
                    // Insert returns the new key; reading the row back gives a cached entity that
                    // carries that id for later deletes.
                    var newId = connection.Insert(process);
                    process = connection.Get<Process>(newId);
                }

                blacklistEntities.Add(process);
            }
            catch (Exception exception)
            {
                // The process is taken out of the in-memory settings again, so they do not list a
                // process the database lacks.
                settings.RemoveProcessFromBlacklist(processInfo);
                throw new RepositoryException(string.Format(addToBlacklistErrorText, processInfo?.DisplayName ?? nullProcessName), exception);
            }
        }

        public int GetNotificationOpenedCount()
        {
            return Statistics.NotificationOpenedCount;
        }

        public int IncrementNotificationOpenedCount()
        {
            // The count is raised in memory first and kept even if the write fails, so the
            // returned value can run ahead of the stored one.
            Statistics.NotificationOpenedCount++;

            try
            {
                using (var connection = sqliteProvider.CreateAndOpenConnection())
                    connection.Update(Statistics);
            }
            catch
            {
                // Ignore errors because it is not critical if this is not written to the database
            }

            return Statistics.NotificationOpenedCount;
        }

        public bool GetHasReceivedFeedbackPrompt()
        {
            return Statistics.HasReceivedFeedbackPrompt;
        }

        public void SetHasReceivedFeedbackPrompt()
        {
            Statistics.HasReceivedFeedbackPrompt = true;

            try
            {
                using (var connection = sqliteProvider.CreateAndOpenConnection())
                    connection.Update(Statistics);
            }
            catch
            {
                // Ignore errors because it is not critical if this is not written to the database
            }
        }

        public Settings GetSettings() => settings;

        /// <summary>
        /// Initializes this instance with information from the Database.
        /// </summary>
        private void Initialize()
        {
            try
            {
                GetEntitiesFromDatabase();
                IsInitialized = true;
            }
            catch
            {
                IsInitialized = false;
                // Fallback state: settings with an empty blacklist, plus a setting entity filled
                // from them, so SettingEntity is never null.
                settings = new Settings(events, Array.Empty<ProcessInfo>(), new TimeProvider());

                SettingEntity = new Setting
                {
                    IsDirectTranslationActive = true
                };
                mapper.UpdateEntityFromSettings(SettingEntity, settings);

                // Setting this to true in the fallback makes GetHasReceivedFeedbackPrompt report
                // the prompt as already shown.
                Statistics = new Statistics
                {
                    HasReceivedFeedbackPrompt = true
                };
            }
        }

        public void RemoveProcessFromBlacklist(ProcessInfo processInfo)
        {
            if (!IsInitialized) return;

            // Processes match on ProcessName and ExeName only; FileName and DisplayName are not
            // compared.
            Process process = FindCachedProcess(processInfo);
            if (process != null)
            {
                try
                {
                    using (var connection = sqliteProvider.CreateAndOpenConnection())
                        connection.Delete(process);

                    blacklistEntities.Remove(process);
                }
                catch (Exception exception)
                {
                    settings.AddProcessToBlacklist(processInfo);
                    throw new RepositoryException(string.Format(removeFromBlacklistErrorText, processInfo?.DisplayName ?? nullProcessName), exception);
                }
            }
            else
            {
                // With no cached row to delete, the process is put back into the settings instead.
                settings.AddProcessToBlacklist(processInfo);
            }
        }

        public void SaveSettings()
        {
            if (!IsInitialized) return;

            // The clone is the rollback copy: on failure the entity is restored from it and mapped
            // back into settings, so both return to the last saved values.
            var backupSettingEntity = SettingEntity.Clone();
            mapper.UpdateEntityFromSettings(SettingEntity, settings);

            try
            {
                using (var connection = sqliteProvider.CreateAndOpenConnection())
                    connection.Update(SettingEntity);
            }
            catch (Exception exception)
            {
                SettingEntity.SetValuesFrom(backupSettingEntity);
                mapper.UpdateSettingsFromEntity(settings, SettingEntity);

                throw new RepositoryException(saveSettingsErrorText, exception);
            }
        }

        private void AddProcessIcon(Process process)
        {
            try
            {
                // Any extraction failure leaves Icon unset, and the process is still added.
                process.Icon = iconExtractor.ExtractIcon(process.FileName);
            }
            catch (Exception)
            {
                // Exception logging not necessary here
                // Process might not exist anymore by the time we try to get it's icon.
            }
        }

        private Process CreateProcessEntityFromProcess(ProcessInfo processInfo)
        {
            Process newProc = new Process
            {
                DisplayName = processInfo.DisplayName,
                ExeName = processInfo.ExeName,
                FileName = processInfo.FileName,
                ProcessName = processInfo.ProcessName,
                SettingId = SettingEntity.Id
            };

            AddProcessIcon(newProc);

            return newProc;
        }

        private Process FindCachedProcess(ProcessInfo processInfo)
        {
            // Returns null when no cached row matches; if several match, the first one wins.
            return blacklistEntities.FirstOrDefault(proc =>
                proc.ProcessName == processInfo.ProcessName && proc.ExeName == processInfo.ExeName);
        }

        private void GetEntitiesFromDatabase()
        {
            using (var connection = sqliteProvider.CreateAndOpenConnection())
            {
                // Get returns null for a missing row, which ValidateEntities turns into an
                // exception, and First throws when the Statistics table is empty; either way,
                // Initialize catches the failure and falls back to defaults.
                SettingEntity = connection.Get<Setting>(DefaultEntitiesFactory.SettingId);
                blacklistEntities = connection.GetAll<Process>().ToList();
                Statistics = connection.GetAll<Statistics>().First();
            }

            ValidateEntities();

            // Settings are built from the cached blacklist, with each stored icon carried along,
            // before the remaining fields are mapped in from the entity.
            settings = new Settings(events, blacklistEntities.Select(proc
                => new ProcessInfo(proc.ProcessName, proc.ExeName, proc.FileName, proc.DisplayName)
                {
                    Icon = proc.Icon
                }), new TimeProvider());

            mapper.UpdateSettingsFromEntity(settings, SettingEntity);
        }

        private void ValidateEntities()
        {
            if (SettingEntity == null)
                throw new RepositoryException(string.Format(invalidEntitiesErrorText, nameof(SettingEntity)));
            if (Statistics == null)
                throw new RepositoryException(string.Format(invalidEntitiesErrorText, nameof(Statistics)));
        }
    }
}
