/*
 * Exposes, through a getter only, the sequence of admissable file endings.
 */
using System.Collections.Generic;

namespace Service.Contracts.Interfaces
{
    public interface IDocumentSettings
    {
        IEnumerable<string> AdmissableFileEndings { get; }
    }
}
