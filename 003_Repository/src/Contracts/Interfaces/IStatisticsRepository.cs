/*
 * Reads and updates two counters of usage: notifications opened and whether a feedback prompt was
 * shown.
 */
namespace Repository.Contracts.Interfaces
{
    public interface IStatisticsRepository
    {
        int GetNotificationOpenedCount();
        int IncrementNotificationOpenedCount();
        bool GetHasReceivedFeedbackPrompt();
        void SetHasReceivedFeedbackPrompt();
    }
}
