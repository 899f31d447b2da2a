/*
 * Adds HasReceivedFeedbackPrompt to Statistics, which the 0.9.0 migration creates, defaulting to
 * False.
 */
namespace Repository.Migrations.Apply
{
    [Migration(1, 2, 0)]
    public class To_1_2_0 : MigrationBase
    {
        protected override void UpInternal()
        {
            AddColumn("Statistics", "HasReceivedFeedbackPrompt", ColumnType.BOOLEAN, "False");
        }
    }
}
