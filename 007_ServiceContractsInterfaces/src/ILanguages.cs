/*
 * Exposes, through a getter only, the available languages as strings.
 */
using System.Collections.Generic;

namespace Service.Contracts.Interfaces
{
    public interface ILanguages
    {
        IEnumerable<string> AvailableLanguages { get; }
    }
}
