using System;

namespace DeepL.Contracts.Interfaces
{
    /// <summary>
    /// Facts about the running application, handed in by its host.
    /// </summary>
    public interface IAppInfo
    {
        string AppName { get; }
        Version Version { get; }
        string SemanticVersion { get; }
        string OSVersion { get; }
        Guid UserId { get; }
    }
}
