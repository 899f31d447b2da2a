/*
 * Creates Statistics with only the counter column and inserts the single row that validation
 * requires. HasReceivedFeedbackPrompt is added by the 1.2.0 migration.
 */
namespace Repository.Migrations.Apply
{
    [Migration(0, 9, 0)]
    public class To_0_9_0 : MigrationBase
    {
        protected override void UpInternal()
        {
            ExecuteNonQuery(@"CREATE TABLE Statistics (
                    Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                    NotificationOpenedCount INTEGER NOT NULL DEFAULT (0));

                Insert into Statistics Default Values;");
        }
    }
}
