/*
 * Declares a job contract exposing an id, its file names, error files, admissable file endings and
 * available languages, two flags, and a Translate method taking a folder and a target language.
 */
using System.Collections.Generic;

namespace Service.Contracts.Interfaces
{
    public interface IDocumentJob
    {
        IEnumerable<string> AdmissableFileEndings { get; }
        IEnumerable<string> AvailableLanguages { get; }
        IEnumerable<string> ErrorFiles { get; }
        IEnumerable<string> FileNames { get; }
        bool HasErrorFiles { get; }
        bool HasInadmissableFiles { get; }
        int JobId { get; }
        void Translate(string downloadFolder, string targetLanguage);
    }
}
