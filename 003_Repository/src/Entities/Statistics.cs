/*
 * Maps the statistics row: a notification-open counter and the feedback-prompt flag.
 */
using Dapper.Contrib.Extensions;

namespace Repository.Entities
{
    [Table(Tables.Statistics)]
    public class Statistics : EntityBase
    {
        public int NotificationOpenedCount { get; set; }
        public bool HasReceivedFeedbackPrompt { get; set; }
    }
}
