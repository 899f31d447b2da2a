/*
 * Adds the UserPreferences STRING column to Settings; the full schema creates it without a
 * default.
 */
namespace Repository.Migrations.Apply
{
    [Migration(1, 2, 1)]
    public class To_1_2_1 : MigrationBase
    {
        protected override void UpInternal()
        {
            AddColumn("Settings", "UserPreferences", ColumnType.STRING, "",true);
        }
    }
}
