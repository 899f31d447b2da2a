/*
 * Rebuilds the process blacklist table so its unique constraint covers ProcessName plus
 * DisplayName, using SQLite's rename, create, copy, drop steps, because SQLite cannot change a
 * constraint in place.
 */
namespace Repository.Migrations.Apply
{
    [Migration(0, 10, 0)]
    public class To_0_10_0 : MigrationBase
    {
        private static readonly string newTable =
            $@"PRAGMA foreign_keys = off;
CREATE TABLE {Tables.ProcessBlacklist} (
    Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
    DisplayName STRING, 
    ProcessName STRING NOT NULL, 
    FileName STRING, 
    ExeName STRING NOT NULL, 
    SettingId INTEGER NOT NULL DEFAULT (1) REFERENCES Settings (Id) ON DELETE CASCADE, 
    Icon BLOB, 
    UNIQUE (ProcessName, DisplayName));";

        protected override void UpInternal()
        {
            string originalTable = Tables.ProcessBlacklist;
            string migratorTable = $"migrate_{originalTable}";

            // Renaming first frees the original name for the new table. The rows are copied before
            // the old table is dropped, so no data is lost.
            RenameTable(originalTable, migratorTable);
            ExecuteNonQuery(newTable);
            CopyDataFromOldToNewTable(migratorTable, originalTable, null);
            DropTable(migratorTable);
        }
    }
}
