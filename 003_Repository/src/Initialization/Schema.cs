/*
 * Holds the SQL script that builds every table of a new database in one Execute call. Table names
 * from Tables are concatenated into the literal; they are constants, as their use in attributes
 * shows, so the whole expression stays a compile-time constant.
 */
using Repository.Entities;

namespace Repository.Initialization
{
    public static class Schema
    {
        /// <summary>
        /// ProcessBlacklist is declared before Settings although its SettingId references
        /// Settings(Id). That column defaults to 1, the default setting's Id, and deleting a
        /// setting cascades to its blacklist rows when foreign keys are enforced.
        /// UNIQUE(ProcessName, ExeName) rejects a second row with the same pair. The Settings
        /// defaults match DefaultEntitiesFactory, and only the window, text and preference columns
        /// allow NULL.
        /// </summary>
        public const string CreateDatabaseSql =
            @"PRAGMA foreign_keys = off;
                CREATE TABLE " + Tables.ProcessBlacklist + @" (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                    DisplayName STRING, 
                    ProcessName STRING NOT NULL, 
                    FileName STRING, 
                    ExeName STRING NOT NULL, 
                    SettingId INTEGER NOT NULL DEFAULT (1) REFERENCES Settings (Id) ON DELETE CASCADE, 
                    Icon BLOB,
                    UNIQUE (ProcessName, ExeName));

                CREATE TABLE " + Tables.Settings + @" (
                    Id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, 
                    IsDirectTranslationActive BOOLEAN NOT NULL DEFAULT (True), " +
            @"
                    IsHintVisible BOOLEAN NOT NULL DEFAULT (True),
                    IsMainWindowMaximized BOOLEAN NOT NULL DEFAULT (False), 
                    MainWindowLeft DOUBLE, 
                    MainWindowTop DOUBLE, 
                    MainWindowHeight DOUBLE, 
                    MainWindowWidth DOUBLE, 
                    HintDisplayTime INTEGER NOT NULL DEFAULT (6000), 
                    PreferredTargetLanguage STRING, 
                    UserId INTEGER NOT NULL DEFAULT (0), 
                    UserName STRING, 
                    UserEMail STRING, 
                    UserToken STRING,
                    IsPrivacyOn BOOLEAN NOT NULL DEFAULT (False),
                    UserPreferences STRING);

                CREATE TABLE " + Tables.Versions + @" (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                    Version STRING NOT NULL, 
                    Date DATETIME NOT NULL);

                CREATE TABLE " + Tables.Statistics + @" (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                    NotificationOpenedCount INTEGER NOT NULL DEFAULT (0),
                    HasReceivedFeedbackPrompt BOOLEAN NOT NULL DEFAULT (False));

                PRAGMA foreign_keys = on;";
    }
}
