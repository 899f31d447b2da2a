/*
 * Keeps the user's settings in memory. The constructor sets these defaults: direct translation
 * active, hint visible, and a hint time of 6000 ms. The process blacklist is a private list that
 * changes only through the add and remove methods. Those methods treat two entries as the same
 * process when ProcessName and ExeName match. Callers normalize values from outside through
 * GetValidDisplayHintTime and SetPreferredTargetLanguage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Library.Events;
using Library.Scheduling;

namespace Domain.Configuration
{
    /// <summary>
    /// The user's settings as the application works with them; the repository loads and stores
    /// them.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Milliseconds; stored values outside this range are brought into it.
        /// </summary>
        public const uint MinHintDisplayTime = 1000;
        public const uint MaxHintDisplayTime = 60000;
        public const uint DefaultHintDisplayTime = 6000;

        private readonly IEventPublisher events;
        private readonly ITimeProvider timeProvider;
        private readonly List<ProcessInfo> processBlacklist;

        public Settings(IEventPublisher events, IEnumerable<ProcessInfo> blacklist, ITimeProvider timeProvider)
        {
            this.events = events;
            this.timeProvider = timeProvider;
            // Copying into a list of its own keeps the blacklist independent of the caller's
            // sequence; a null sequence gives an empty blacklist.
            processBlacklist = blacklist?.ToList() ?? new List<ProcessInfo>();
            IsDirectTranslationActive = true;
            IsHintVisible = true;
            HintDisplayTime = DefaultHintDisplayTime;
        }

        public bool IsDirectTranslationActive { get; set; }
        public bool IsHintVisible { get; set; }
        public bool IsPrivacyOn { get; set; }
        public bool IsMinimized { get; set; }
        public uint HintDisplayTime { get; set; }
        public string UserEMail { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string UserToken { get; set; }
        public string PreferredTargetLanguage { get; set; }
        public Rectangle? Position { get; set; }
        public UserPreferences UserPreferences { get; set; }

        public IEnumerable<ProcessInfo> ProcessBlacklist => processBlacklist;

        /// <summary>
        /// Kept in UserPreferences, so it is stored with them.
        /// </summary>
        public string DownloadFolder
        {
            get => UserPreferences?.DownloadFolder;
            // Creates UserPreferences on the first set; while they are null, the getter returns
            // null.
            set => (UserPreferences ??= new UserPreferences()).DownloadFolder = value;
        }

        public static uint GetValidDisplayHintTime(uint hintDisplayTime)
        {
            // Examples: 500 becomes 1000, 90000 becomes 60000, and 6000 stays 6000.
            return Math.Clamp(hintDisplayTime, MinHintDisplayTime, MaxHintDisplayTime);
        }

        /// <summary>
        /// A value that names no culture leaves no preferred language.
        /// </summary>
        public void SetPreferredTargetLanguage(string language)
        {
            PreferredTargetLanguage = IsCultureName(language) ? language : null;
        }

        public void AddProcessToBlacklist(ProcessInfo process)
        {
            // A null process is ignored, and so is one whose names already match an entry, so
            // adding the same process twice keeps one entry.
            if (process != null && FindProcess(process) == null)
            {
                processBlacklist.Add(process);
            }
        }

        public void RemoveProcessFromBlacklist(ProcessInfo process)
        {
            var listed = FindProcess(process);
            if (listed != null)
            {
                // Removes the matching entry found in the list, which may be a different object
                // from the argument; List.Remove compares by reference, and ProcessInfo does not
                // override Equals.
                processBlacklist.Remove(listed);
            }
        }

        private ProcessInfo FindProcess(ProcessInfo process)
        {
            // A null argument matches an entry whose ProcessName and ExeName are both null.
            return processBlacklist.FirstOrDefault(x =>
                x.ProcessName == process?.ProcessName && x.ExeName == process?.ExeName);
        }

        private static bool IsCultureName(string language)
        {
            // Null, empty or whitespace input is rejected before the culture lookup runs.
            if (string.IsNullOrWhiteSpace(language))
            {
                return false;
            }

            try
            {
                CultureInfo.GetCultureInfo(language);
                return true;
            }
            catch (CultureNotFoundException)
            {
                // Only CultureNotFoundException is turned into false; any other exception from the
                // lookup propagates.
                return false;
            }
        }
    }
}
