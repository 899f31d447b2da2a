/*
 * Records how the window was opened, from which process, and the shortcut time.
 */
using System;

namespace Domain.Statistics
{
    public enum OpenMode { Hotkey, Notification, Manual }

    public class OpenedStatistic : Statistic
    {
        public OpenMode Mode { get; set; }
        public string Process { get; set; }
        public TimeSpan ShortcutTime { get; set; }
    }
}
