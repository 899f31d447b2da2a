/*
 * Adds the Icon BLOB column to ProcessBlacklist with no default value.
 */
namespace Repository.Migrations.Apply
{
    [Migration(0, 7, 0)]
    public class To_0_7_0 : MigrationBase
    {
        protected override void UpInternal()
        {
            AddColumn("ProcessBlacklist", "Icon", ColumnType.BLOB);
        }
    }
}
