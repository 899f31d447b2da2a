/*
 * Runs document translations in the background against the remote document service. AddDocument
 * validates a document and starts the timer. Each tick copies the document list on the UI
 * dispatcher, then works through the unpaused, unfinished documents one at a time. Every change to
 * Documents and to a Document goes through model.Dispatcher, because a System.Timers.Timer raises
 * Elapsed on a pool thread. RemoveDocument and Cancel ask the server to cancel unfinished uploaded
 * documents without waiting for the answer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Domain.DocumentTranslation;
using Library.Presentation;
using Library.Tasks;
using Presentation.Contracts.Exceptions;
using RPC.Contracts;
using RPC.Document;
using Service.Contracts.Interfaces;
using Timer = System.Timers.Timer;

namespace Service.Scheduler
{
  /// <summary>
  /// Works on the queued documents on every timer tick: uploads a new document, asks for the status
  /// of an uploaded one and downloads it once it is translated. Paused documents are held, and a
  /// failure fails only its own document.
  /// </summary>
  public class DocumentScheduler : ViewModelBase, IDocumentScheduler
  {
    private readonly IDocumentSchedulerModel model;
    private readonly IDocumentTranslate documentTranslate;
    /// <summary>
    /// Validate calls this mapper too, so a file it cannot map is rejected when the document is
    /// added and not on a later tick.
    /// </summary>
    private readonly Mapper<FileInfo, DocumentType> documentTypeMapper = DocumentTypeMapperFactory.CreateMapper();
    private readonly Timer timer;
    /// <summary>
    /// Holds 0 or 1; it is an int so that Interlocked can swap it, which keeps two ticks from
    /// working at the same time.
    /// </summary>
    private int isWorking;
    private bool isRunning;

    public DocumentScheduler(IDocumentSchedulerModel model, IDocumentTranslate documentTranslate)
    {
      this.model = model ?? throw new ArgumentNullException(nameof(model));
      this.documentTranslate = documentTranslate ?? throw new ArgumentNullException(nameof(documentTranslate));
      // The timer is created stopped and starts only with the first AddDocument.
      this.timer = new Timer(model.TimerIntervalMilliseconds);
      this.timer.Elapsed += this.TimerElapsed;
    }

    public ObservableCollection<Document> Documents { get; } = new ObservableCollection<Document>();

    /// <summary>
    /// True while a document that is neither paused nor finished waits for the timer.
    /// </summary>
    public bool IsRunning
    {
      get => this.isRunning;
      private set => this.SetAndRaisePropertyChanged(ref this.isRunning, value);
    }

    /// <summary>
    /// Throws InvalidDocumentException for a missing file, a file type that cannot be translated or
    /// a target language that is no culture.
    /// </summary>
    public void AddDocument(Document document)
    {
      // Validation comes first, so an invalid document neither starts the timer nor enters the
      // list.
      this.Validate(document);
      // Starting the timer before the add matters because UpdateIsRunning reads timer.Enabled; the
      // new document then sets IsRunning to true at once.
      this.timer.Start();
      this.model.Dispatcher.Invoke(() =>
      {
        this.Documents.Add(document);
        this.UpdateIsRunning();
      });
    }

    public void RemoveDocument(Document document)
    {
      this.model.Dispatcher.Invoke(() =>
      {
        this.Documents.Remove(document);
        this.UpdateIsRunning();
      });
      // Runs after the document has left the list, so no later tick picks it up again.
      this.CancelOnServer(document);
    }

    public void Cancel()
    {
      // Stopping first means no new tick starts, and IsRunning turns false because it requires
      // timer.Enabled; the documents stay in the list.
      this.timer.Stop();
      foreach (var document in this.GetDocuments())
      {
        this.CancelOnServer(document);
      }
      this.model.Dispatcher.Invoke(this.UpdateIsRunning);
    }

    private void Validate(Document document)
    {
      if (!Library.File.Path.IsExistingFile(document.FileName))
      {
        throw new InvalidDocumentException($"The file {document.FileName} does not exist.");
      }

      try
      {
        // Both calls run only for the exceptions they may throw; their results are discarded.
        this.documentTypeMapper.Map(new FileInfo(document.FileName));
        _ = new CultureInfo(document.TargetLanguage);
      }
      catch (Exception exception) when (exception is InvalidOperationException || exception is ArgumentException)
      {
        throw new InvalidDocumentException(exception.Message, exception);
      }
    }

    /// <summary>
    /// The snapshot is taken on the dispatcher, so a tick iterating on a pool thread is unaffected
    /// by concurrent Add or Remove calls.
    /// </summary>
    private IReadOnlyList<Document> GetDocuments()
    {
      IReadOnlyList<Document> documents = null;
      this.model.Dispatcher.Invoke(() => documents = this.Documents.ToList());
      return documents;
    }

    private void UpdateIsRunning()
    {
      // Must run on the dispatcher because it reads Documents. Example: with the timer on and one
      // paused and one finished document, IsRunning becomes false.
      this.IsRunning = this.timer.Enabled && this.Documents.Any(document => !document.IsPaused && !document.IsFinished);
    }

    private void CancelOnServer(Document document)
    {
      var key = document.Key;
      // Without a key the server never received the document, and a finished document has nothing
      // left to cancel.
      if (key != null && !document.IsFinished)
      {
        // Not awaited, so RemoveDocument and Cancel return before the server answers.
        Task.Run(() => this.documentTranslate.CancelAsync(key)).HandleException();
      }
    }

    private async void TimerElapsed(object sender, ElapsedEventArgs e)
    {
      // A tick that comes while the last one still works is skipped.
      if (Interlocked.Exchange(ref this.isWorking, 1) == 1)
      {
        return;
      }

      try
      {
        foreach (var document in this.GetDocuments().Where(document => !document.IsPaused && !document.IsFinished))
        {
          await this.WorkOnAsync(document);
        }
        // Refreshed after every pass, so IsRunning drops once the last active document finishes or
        // fails.
        this.model.Dispatcher.Invoke(this.UpdateIsRunning);
      }
      finally
      {
        // Reset in finally, so an exception cannot block every later tick.
        Interlocked.Exchange(ref this.isWorking, 0);
      }
    }

    /// <summary>
    /// Each tick advances a document by at most one step: a document without a key is uploaded and
    /// the method returns; one with a key is polled. A document therefore takes at least two ticks:
    /// one to upload it, and a later one that sees Done and downloads it.
    /// </summary>
    private async Task WorkOnAsync(Document document)
    {
      try
      {
        if (document.Key == null)
        {
          using (var source = File.OpenRead(document.FileName))
          {
            var key = await this.documentTranslate.UploadAsync(
              this.documentTypeMapper.Map(new FileInfo(document.FileName)), new CultureInfo(document.TargetLanguage), source);
            this.model.Dispatcher.Invoke(() => document.SetUploaded(key));
          }
          return;
        }

        var status = await this.documentTranslate.GetStatusAsync(document.Key);
        if (status.Status.HasError)
        {
          // The localized text is preferred; ErrorMessage is used when the localized text is null
          // or empty.
          var message = string.IsNullOrEmpty(status.LocalizedErrorMessage) ? status.ErrorMessage : status.LocalizedErrorMessage;
          this.model.Dispatcher.Invoke(() => document.SetState(Status.Error, message));
          return;
        }

        // The state is set before the download starts, so Done shows while the file is fetched.
        this.model.Dispatcher.Invoke(() => document.SetState(status.Status));
        if (status.Status == Status.Done)
        {
          var downloadFile = await this.DownloadAsync(document);
          this.model.Dispatcher.Invoke(() => document.SetDownloaded(downloadFile));
        }
      }
      catch (Exception exception)
      {
        // Error counts as finished, so later ticks skip this document and never retry it.
        this.model.Dispatcher.Invoke(() => document.SetState(Status.Error, exception.Message));
      }
    }

    /// <summary>
    /// An existing file is never overwritten: "a.docx" becomes "a (1).docx", then "a (2).docx".
    /// </summary>
    private async Task<string> DownloadAsync(Document document)
    {
      Directory.CreateDirectory(document.TargetFolder);
      var name = Path.GetFileNameWithoutExtension(document.FileName);
      var extension = Path.GetExtension(document.FileName);
      var downloadFile = name + extension;
      for (var number = 1; File.Exists(Path.Combine(document.TargetFolder, downloadFile)); number++)
      {
        downloadFile = $"{name} ({number}){extension}";
      }

      // CreateNew throws if a file of that name appeared after the check; WorkOnAsync's catch then
      // marks the document Error.
      using (var destination = new FileStream(Path.Combine(document.TargetFolder, downloadFile), FileMode.CreateNew))
      {
        await this.documentTranslate.DownloadFileAsync(document.Key, destination);
      }
      // Returns only the file name, without the folder.
      return downloadFile;
    }
  }
}
