using System;
using System.Globalization;
using Domain.Common;

namespace Domain.Statistics
{
    /// <summary>
    /// Base of every usage statistic; the subclass names the event.
    /// </summary>
    public class Statistic
    {
        public Guid UserId { get; set; }
        public ClientInformation ClientInformation { get; set; } = new ClientInformation();
    }

    /// <summary>
    /// Facts about the client; each part may be null when it is not known.
    /// </summary>
    public class ClientInformation
    {
        public CultureInfo InterfaceLanguage { get; set; }
        public VersionInformation VersionInformation { get; set; }
        public ResolutionInformation ResolutionInformation { get; set; }
    }

    public class VersionInformation
    {
        public Version AppVersion { get; set; }
        public string OSVersion { get; set; }
    }
}
