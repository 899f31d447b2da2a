/*
 * Adds IsHintVisible to Settings as a BOOLEAN defaulting to True, the same default the full schema
 * and the factory use.
 */
namespace Repository.Migrations.Apply
{
    [Migration(1, 4, 10)]
    public class To_1_4_10 : MigrationBase
    {
        protected override void UpInternal()
        {
            AddColumn("Settings", "IsHintVisible", ColumnType.BOOLEAN, "True");
        }
    }
}
