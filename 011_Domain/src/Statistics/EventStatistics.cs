/*
 * Statistics that carry no data of their own: the type alone tells which event happened, and the
 * base class supplies user and client information.
 */
namespace Domain.Statistics
{
    public class AppQuitStatistic : Statistic
    {
    }

    public class AppStartedStatistic : Statistic
    {
    }

    public class CopyStatistic : Statistic
    {
    }

    public class InsertStatistic : Statistic
    {
    }

    public class InstalledStatistic : Statistic
    {
    }

    public class LoggedInStatistic : Statistic
    {
    }

    public class PausedStatistic : Statistic
    {
    }

    public class UninstalledStatistic : Statistic
    {
    }
}
