/*
 * Configuration that holds the available languages as a sequence of strings.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Collections.Generic;

    public interface IConfiguration
    {
        IEnumerable<string> AvailableLanguages { get; }
    }
}
