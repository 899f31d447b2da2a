/*
 * Adds Settings.IsPrivacyOn as a BOOLEAN defaulting to False, as the full schema does.
 */
namespace Repository.Migrations.Apply
{
    [Migration(0, 12, 0)]
    public class To_0_12_0 : MigrationBase
    {
        protected override void UpInternal()
        {
            AddColumn("Settings", "IsPrivacyOn", ColumnType.BOOLEAN, "False");
        }
    }
}
