/*
 * Recreates Settings.UserId as INTEGER with default 0. Dropping it first discards every stored
 * UserId value.
 */
namespace Repository.Migrations.Apply
{
    [Migration(0, 11, 0)]
    public class To_0_11_0 : MigrationBase
    {
        protected override void UpInternal()
        {
            DropColumn("Settings", "UserId");
            AddColumn("Settings", "UserId", ColumnType.INTEGER, "0");
        }
    }
}
