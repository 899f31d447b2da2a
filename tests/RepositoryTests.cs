/*
 * Tests the SQLite settings storage: DatabaseInitializer creating, upgrading or rebuilding the
 * file, the Migrator's version check, and SettingsRepository saving, reloading, validating and
 * rolling back settings. CreateInitializer wires a Migrator and DefaultEntitiesFactory around one
 * SqLiteProvider. CreateDatabaseAndRepository initializes a file only when it does not exist yet,
 * so calling it twice on one path reopens the stored data; DocumentTests uses it as well. Most
 * tests work inside their own TempFolder.
 */
using System;
using System.Drawing;
using System.IO;
using Dapper;
using Domain.Configuration;
using Library.Events;
using Repository.Contracts.Exceptions;
using Repository.Initialization;
using Repository.Migrations;
using Repository.Repositories;
using Xunit;

namespace Tests
{
    public class RepositoryTests
    {
        /// <summary>
        /// The schema before 0.7.0, derived from what the migrations add.
        /// </summary>
        private const string schemaBefore070 = @"
            CREATE TABLE ProcessBlacklist (
                Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, DisplayName STRING, ProcessName STRING NOT NULL,
                FileName STRING, ExeName STRING NOT NULL,
                SettingId INTEGER NOT NULL DEFAULT (1) REFERENCES Settings (Id) ON DELETE CASCADE,
                UNIQUE (ProcessName, ExeName));
            CREATE TABLE Settings (
                Id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, IsDirectTranslationActive BOOLEAN NOT NULL DEFAULT (True),
                IsMainWindowMaximized BOOLEAN NOT NULL DEFAULT (False), MainWindowLeft DOUBLE, MainWindowTop DOUBLE,
                MainWindowHeight DOUBLE, MainWindowWidth DOUBLE, HintDisplayTime INTEGER NOT NULL DEFAULT (6000),
                PreferredTargetLanguage STRING, UserId INTEGER NOT NULL DEFAULT (0), UserName STRING, UserEMail STRING,
                UserToken STRING);
            CREATE TABLE Versions (Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, Version STRING NOT NULL, Date DATETIME NOT NULL);";

        internal static DatabaseInitializer CreateInitializer(SqLiteProvider provider, TestAppInfo appInfo)
        {
            var migrator = new Migrator(appInfo, new VersionRepository(appInfo, provider));
            return new DatabaseInitializer(provider, migrator, new DefaultEntitiesFactory(appInfo));
        }

        internal static SettingsRepository CreateDatabaseAndRepository(string file)
        {
            var provider = new SqLiteProvider(file);
            // Initializes only a new file, so a second call on the same path keeps what was saved
            // before.
            if (!provider.FileExists)
            {
                CreateInitializer(provider, new TestAppInfo()).Initialize();
            }
            return new SettingsRepository(new EventAggregator(), provider, new TestIconExtractor());
        }

        [Fact]
        public void DatabaseIsCreatedOnFirstStart()
        {
            using (var folder = new TempFolder())
            {
                var appInfo = new TestAppInfo();
                // The directory new doesn't exist beforehand; the test expects Initialize to
                // succeed anyway.
                var provider = new SqLiteProvider(Path.Combine(folder.Path, "new", "settings.db"));
                var initializer = CreateInitializer(provider, appInfo);

                initializer.Initialize();

                Assert.True(initializer.IsInitialized);
                Assert.False(initializer.WasFileDeleted);
                Assert.Equal(appInfo.Version, new VersionRepository(appInfo, provider).GetDatabaseVersion());
                var settings = new SettingsRepository(new EventAggregator(), provider, new TestIconExtractor()).GetSettings();
                // A new database holds the defaults: hint time 6000 and direct translation on.
                Assert.Equal(6000u, settings.HintDisplayTime);
                Assert.True(settings.IsDirectTranslationActive);
            }

            // A bare file name resolves against the current directory, so the test deletes the
            // file itself.
            var bareName = "settings-" + Guid.NewGuid().ToString("N") + ".db";
            new SqLiteProvider(bareName).CreateSqLiteFile();
            Assert.True(File.Exists(bareName));
            File.Delete(bareName);
        }

        [Fact]
        public void OlderDatabaseIsUpgradedThroughTheMigrationsWithItsData()
        {
            using (var folder = new TempFolder())
            {
                var appInfo = new TestAppInfo();
                var provider = new SqLiteProvider(folder.File("settings.db"));
                provider.CreateSqLiteFile();
                using (var connection = provider.CreateAndOpenConnection())
                {
                    // Seeds the old layout with one settings row, one blacklist entry and a
                    // version row that the upgrade starts from.
                    connection.Execute(schemaBefore070);
                    connection.Execute("INSERT INTO Settings (HintDisplayTime, PreferredTargetLanguage, UserId, UserName, UserEMail, UserToken) " +
                                       "VALUES (@HintDisplayTime, @Language, @UserId, @UserName, @UserEMail, @UserToken)",
                        new { HintDisplayTime = 4000, Language = "de", UserId = 7, UserName = "Ann", UserEMail = "ann@example.test", UserToken = "token" });
                    connection.Execute("INSERT INTO ProcessBlacklist (DisplayName, ProcessName, FileName, ExeName) VALUES (@DisplayName, @ProcessName, @FileName, @ExeName)",
                        new { DisplayName = "Editor", ProcessName = "editor", FileName = "/usr/bin/editor", ExeName = "editor.exe" });
                    connection.Execute("INSERT INTO Versions (Version, Date) VALUES (@Version, @Date)", new { Version = "0.6.0", Date = new DateTime(2019, 1, 1) });
                }
                var initializer = CreateInitializer(provider, appInfo);

                initializer.Initialize();

                Assert.True(initializer.IsInitialized);
                Assert.False(initializer.WasFileDeleted);
                Assert.Equal(appInfo.Version, new VersionRepository(appInfo, provider).GetDatabaseVersion());
                var repository = new SettingsRepository(new EventAggregator(), provider, new TestIconExtractor());
                var settings = repository.GetSettings();
                // Dropping and adding UserId in 0.11.0 keeps the other columns of the row.
                Assert.Equal(("Ann", "ann@example.test", "token", 4000u, "de", 0),
                    (settings.UserName, settings.UserEMail, settings.UserToken, settings.HintDisplayTime, settings.PreferredTargetLanguage, settings.UserId));
                Assert.True(settings.IsHintVisible);
                Assert.Equal("editor.exe", Assert.Single(settings.ProcessBlacklist).ExeName);
                // The notification count starts at zero in a migrated database, so the first
                // increment returns 1.
                Assert.Equal(1, repository.IncrementNotificationOpenedCount());
            }
        }

        [Fact]
        public void BrokenDatabaseIsDeletedAndRebuilt()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("settings.db");
                // Text that is not SQLite makes initialization fail.
                File.WriteAllText(file, "this is no database");
                var provider = new SqLiteProvider(file);
                var initializer = CreateInitializer(provider, new TestAppInfo());

                initializer.Initialize();

                Assert.True(initializer.IsInitialized);
                // The failure is recorded, the file deleted and rebuilt, and the repository then
                // reads the default settings.
                Assert.True(initializer.WasFileDeleted);
                Assert.True(initializer.HasInitializeException);
                var repository = new SettingsRepository(new EventAggregator(), provider, new TestIconExtractor());
                Assert.True(repository.IsInitialized);
                Assert.True(repository.GetSettings().IsDirectTranslationActive);
            }
        }

        [Fact]
        public void MigratorRefusesADatabaseNewerThanTheApp()
        {
            using (var folder = new TempFolder())
            {
                var provider = new SqLiteProvider(folder.File("settings.db"));
                CreateInitializer(provider, new TestAppInfo("1.4.10")).Initialize();
                var olderApp = new TestAppInfo("1.2.0");
                // An older app opens a database stamped by a newer one.
                var migrator = new Migrator(olderApp, new VersionRepository(olderApp, provider));

                using (var connection = provider.CreateAndOpenConnection())
                {
                    // Upgrade throws instead of running on the newer file.
                    Assert.Throws<MigrationException>(() => migrator.Upgrade(connection));
                }
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBackByANewRepository()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("settings.db");
                var repository = CreateDatabaseAndRepository(file);
                var settings = repository.GetSettings();
                settings.UserName = "Bob";
                settings.UserEMail = "bob@example.test";
                settings.UserToken = "secret";
                settings.HintDisplayTime = 3000;
                settings.Position = new Rectangle(10, 20, 800, 600);
                settings.SetPreferredTargetLanguage("fr");
                settings.DownloadFolder = folder.Path;
                var editor = new ProcessInfo("editor", "editor.exe", "/usr/bin/editor", "Editor");
                var viewer = new ProcessInfo("viewer", "viewer.exe", "/usr/bin/viewer", "Viewer");
                // Blacklist changes go both to the settings object and to the repository; only
                // viewer should remain after editor is removed.
                foreach (var process in new[] { editor, viewer })
                {
                    settings.AddProcessToBlacklist(process);
                    repository.AddProcessToBlacklist(process);
                }
                settings.RemoveProcessFromBlacklist(editor);
                repository.RemoveProcessFromBlacklist(editor);
                // Saves the changed settings; the counter and the feedback flag are written
                // through their own calls.
                repository.SaveSettings();
                repository.IncrementNotificationOpenedCount();
                repository.IncrementNotificationOpenedCount();
                repository.SetHasReceivedFeedbackPrompt();

                var reloaded = CreateDatabaseAndRepository(file);
                var read = reloaded.GetSettings();

                Assert.Equal(("Bob", "bob@example.test", "secret", 3000u, "fr", folder.Path),
                    (read.UserName, read.UserEMail, read.UserToken, read.HintDisplayTime, read.PreferredTargetLanguage, read.DownloadFolder));
                Assert.Equal(new Rectangle(10, 20, 800, 600), read.Position);
                var listed = Assert.Single(read.ProcessBlacklist);
                Assert.Equal("viewer", listed.ProcessName);
                // The stored icon is the three bytes from TestIconExtractor.
                Assert.Equal(new byte[] { 1, 2, 3 }, listed.Icon);
                Assert.Equal("viewer", Assert.Single(reloaded.BlacklistEntities).ProcessName);
                Assert.Equal(2, reloaded.GetNotificationOpenedCount());
                Assert.True(reloaded.GetHasReceivedFeedbackPrompt());
            }
        }

        [Fact]
        public void StoredValuesAreMadeValidOnLoad()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("settings.db");
                CreateDatabaseAndRepository(file);
                using (var connection = new SqLiteProvider(file).CreateAndOpenConnection())
                {
                    // Writes out-of-range values directly, bypassing the repository.
                    connection.Execute("UPDATE Settings SET HintDisplayTime = @Time, PreferredTargetLanguage = @Language",
                        new { Time = -1, Language = "no culture!" });
                }

                var settings = CreateDatabaseAndRepository(file).GetSettings();

                // The loaded hint time is already what GetValidDisplayHintTime returns and lies in
                // the allowed range, so -1 is corrected on load.
                Assert.Equal(Settings.GetValidDisplayHintTime(settings.HintDisplayTime), settings.HintDisplayTime);
                Assert.InRange(settings.HintDisplayTime, Settings.MinHintDisplayTime, Settings.MaxHintDisplayTime);
                // The unparsable culture name is dropped to null.
                Assert.Null(settings.PreferredTargetLanguage);
            }
        }

        [Fact]
        public void FailedSaveRestoresThePreviousValues()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("settings.db");
                var repository = CreateDatabaseAndRepository(file);
                var settings = repository.GetSettings();
                settings.UserName = "Carl";
                repository.SaveSettings();
                settings.UserName = "Dora";
                // Deleting the file makes the next save fail.
                File.Delete(file);

                Assert.Throws<RepositoryException>(() => repository.SaveSettings());

                // The failed save rolls the in-memory value back to the last saved one.
                Assert.Equal("Carl", settings.UserName);
            }
        }

        [Fact]
        public void UnreadableDatabaseFallsBackToDefaultsAndWritesNothing()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("missing.db");
                // The file doesn't exist and no initializer runs, so the repository stays
                // uninitialized and serves defaults.
                var repository = new SettingsRepository(new EventAggregator(), new SqLiteProvider(file), new TestIconExtractor());
                var settings = repository.GetSettings();
                var process = new ProcessInfo("editor", "editor.exe", "/usr/bin/editor", "Editor");
                settings.AddProcessToBlacklist(process);

                repository.AddProcessToBlacklist(process);
                settings.UserName = "Eve";
                // With no database, blacklist changes and saves don't create the file; the
                // notification counter still counts from zero.
                repository.SaveSettings();

                Assert.False(repository.IsInitialized);
                Assert.True(settings.IsDirectTranslationActive);
                Assert.Equal(1, repository.IncrementNotificationOpenedCount());
                Assert.False(File.Exists(file));
            }
        }
    }
}
