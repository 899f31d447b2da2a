using System;
using System.Diagnostics;
using System.IO;

namespace Domain.Configuration
{
    /// <summary>
    /// Names of a process as the blacklist keeps them; two entries are the same process when
    /// ProcessName and ExeName match.
    /// </summary>
    public class ProcessInfo
    {
        private const string svcHostExeName = "svchost.exe";

        /// <summary>
        /// Reads the running process; names that cannot be read stay null.
        /// </summary>
        public ProcessInfo(int processId)
        {
            try
            {
                using (var process = Process.GetProcessById(processId))
                {
                    ProcessName = process.ProcessName;
                    DisplayName = process.ProcessName;
                    FileName = process.MainModule?.FileName;
                    ExeName = Path.GetFileName(FileName);
                    var description = FileVersionInfo.GetVersionInfo(FileName).FileDescription;
                    if (!string.IsNullOrWhiteSpace(description))
                    {
                        DisplayName = description;
                    }
                }
            }
            catch (Exception)
            {
                // The process may be gone or its module may not be readable.
            }
        }

        public ProcessInfo(string processName, string exeName, string fileName, string displayName)
        {
            ProcessName = processName;
            ExeName = exeName;
            FileName = fileName;
            DisplayName = displayName;
        }

        public byte[] Icon { get; set; }
        public string DisplayName { get; }
        public string ExeName { get; }
        public string FileName { get; }
        public string ProcessName { get; }

        public bool IsSvcHostedProcess => string.Equals(ExeName, svcHostExeName, StringComparison.OrdinalIgnoreCase);
    }
}
