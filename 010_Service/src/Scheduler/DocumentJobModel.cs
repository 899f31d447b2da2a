/*
 * Holds a job's settings and splits its file names by extension against the admissible endings,
 * which are first normalised to start with a dot.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Service.Scheduler
{
  public class DocumentJobModel
  {
    public DocumentJobModel(
      IEnumerable<string> availableLanguages,
      IEnumerable<string> admissableFileEndings,
      IEnumerable<string> fileNames,
      int jobId)
    {
      // For example, "pdf" and ".pdf" both become ".pdf". Matching is case-sensitive, so "a.PDF"
      // does not match ".pdf".
      this.AdmissableFileEndings = admissableFileEndings
        .Select(
          ending => ending.StartsWith(".") ? 
            ending : 
            $".{ending}");

      // These LINQ queries are deferred, so they run again over the caller's sequences each time
      // the properties are enumerated.
      this.FileNames = fileNames
        .Where(
          file => this.AdmissableFileEndings
            .Contains(Path.GetExtension(file)));

      this.HasInadmissableFiles = fileNames
        .Any(
          file => !this.AdmissableFileEndings
          .Contains(Path.GetExtension(file)));

      this.AvailableLanguages = availableLanguages;
      this.JobId = jobId;
    }

    public IEnumerable<string> AdmissableFileEndings { get; }
    public IEnumerable<string> AvailableLanguages { get; }
    public IEnumerable<string> FileNames { get; }
    public bool HasInadmissableFiles { get; }
    public int JobId { get; }
  }
}
