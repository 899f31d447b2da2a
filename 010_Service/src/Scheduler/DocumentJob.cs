/*
 * Wraps one DocumentJobModel and passes its properties through. Translate hands each admissible
 * file to the document scheduler as a Document. Files the scheduler rejects with
 * InvalidDocumentException are collected in an error list, which HasErrorFiles reports.
 */
using System.Collections.Generic;
using System.Linq;
using Presentation.Contracts.Exceptions;
using Service.Contracts.Interfaces;
using Domain.DocumentTranslation;

namespace Service.Scheduler
{
  public class DocumentJob : IDocumentJob
  {
    private readonly IDocumentScheduler documentScheduler;
    private readonly DocumentJobModel documentJobModel;
    /// <summary>
    /// This list is only ever added to and never cleared, so repeated Translate calls can list the
    /// same file more than once.
    /// </summary>
    private readonly List<string> errorFiles;

    public DocumentJob(IDocumentScheduler documentScheduler, DocumentJobModel documentJobModel)
    {
      this.documentScheduler = documentScheduler;
      this.documentJobModel = documentJobModel;
      this.errorFiles = new List<string>();
    }

    public IEnumerable<string> AdmissableFileEndings => this.documentJobModel.AdmissableFileEndings;
    public IEnumerable<string> AvailableLanguages => this.documentJobModel.AvailableLanguages;
    public IEnumerable<string> ErrorFiles => this.errorFiles;
    public IEnumerable<string> FileNames => this.documentJobModel.FileNames;
    public bool HasErrorFiles => this.errorFiles.Any();
    public bool HasInadmissableFiles => this.documentJobModel.HasInadmissableFiles;
    public int JobId => this.documentJobModel.JobId;

    public void Translate(string downloadFolder, string targetLanguage)
    {
      // FileNames holds only the files whose endings the model has already judged admissible.
      foreach (var fileName in this.FileNames)
      {
        var document = new Document(fileName, downloadFolder, targetLanguage);

        try
        {
          this.documentScheduler.AddDocument(document);
        }
        catch (InvalidDocumentException)
        {
          this.errorFiles.Add(fileName);
        }
      }
    }
  }
}
