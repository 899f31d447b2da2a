namespace Domain.Statistics
{
    /// <summary>
    /// The window was closed soon after it was opened from the named process.
    /// </summary>
    public class ClosedStatistic : Statistic
    {
        public string Process { get; set; }
    }
}
