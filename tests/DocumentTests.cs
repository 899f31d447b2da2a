/*
 * Tests document translation end to end against the server that the StandIn class fixture starts
 * once for the whole class. Each test builds a DocumentScheduler over a DocumentTranslate client
 * from RpcTests. It then adds documents directly, through a DocumentJob or through a view model,
 * and polls with RpcTests.WaitUntil until the asynchronous work settles. TestDispatcher and
 * TestWindows take the place of the UI layer: the dispatcher runs actions synchronously under a
 * lock, and TestWindows records every window, message, file display and shutdown call in lists the
 * tests assert on. Files live in a TempFolder that is deleted on dispose. Each test stops the
 * scheduler, with Cancel or through the window's Close command, before the client and folder are
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Domain.DocumentTranslation;
using Presentation.Contracts.Exceptions;
using Presentation.Contracts.Interfaces;
using Presentation.Document;
using RPC.Document;
using Service.Contracts.Interfaces;
using Service.Scheduler;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IClassFixture makes xunit create one StandIn for all tests of this class and pass it to the
    /// constructor, so the server starts once and its upload folder is shared by every test here.
    /// </summary>
    public class DocumentTests : IClassFixture<StandIn>
    {
        private readonly StandIn standIn;

        public DocumentTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Runs each action at once on the calling thread; the lock keeps two callers from running
        /// actions at the same moment, so scheduler updates arriving from other threads don't
        /// interleave.
        /// </summary>
        internal sealed class TestDispatcher : IUiDispatcher
        {
            private readonly object gate = new object();

            public void Invoke(Action action)
            {
                lock (gate)
                {
                    action();
                }
            }
        }

        /// <summary>
        /// One object implements all four UI interfaces, so a view model given it for several
        /// parameters records everything in one place; FilesToTranslate is what the file picker
        /// returns and starts empty, which means nothing was picked.
        /// </summary>
        private sealed class TestWindows : IDisplayDocumentWindows, IMessenger, IFilesUi, IShutdown
        {
            public List<IEnumerable<string>> Displayed { get; } = new List<IEnumerable<string>>();
            public List<int> Closed { get; } = new List<int>();
            public List<string> Messages { get; } = new List<string>();
            public List<(string, string)> ShownFiles { get; } = new List<(string, string)>();
            public IEnumerable<string> FilesToTranslate { get; set; } = Enumerable.Empty<string>();
            public bool IsShutDown { get; private set; }

            public void DisplayJobConfigurationWindow(IEnumerable<string> fileNames) => Displayed.Add(fileNames);
            public void CloseJobConfigurationWindow(int jobConfigId) => Closed.Add(jobConfigId);
            public void ShowInfo(string title, string message) => Messages.Add($"info {title}: {message}");
            public void ShowError(string title, string message) => Messages.Add($"error {title}: {message}");
            public IEnumerable<string> GetFilesToTranslate() => FilesToTranslate;
            public void DisplayFile(string initialDirectory, string fileName) => ShownFiles.Add((initialDirectory, fileName));
            public void Shutdown() => IsShutDown = true;
        }

        /// <summary>
        /// The interval goes to DocumentSchedulerModel; the paused-document test passes 300 instead
        /// of the default 20.
        /// </summary>
        private DocumentScheduler CreateScheduler(DocumentTranslate translate, double interval = 20)
        {
            return new DocumentScheduler(new DocumentSchedulerModel(new TestDispatcher(), interval), translate);
        }

        /// <summary>
        /// Creates or overwrites the file and returns its full path, so callers get an existing
        /// file in one call.
        /// </summary>
        private static string Write(TempFolder folder, string name, string text = "Hallo Welt")
        {
            File.WriteAllText(folder.File(name), text);
            return folder.File(name);
        }

        [Fact]
        public async Task JobTranslatesTheAdmissibleFilesIntoTheDownloadFolder()
        {
            using (var folder = new TempFolder())
            using (var translate = RpcTests.CreateDocumentTranslate(standIn))
            {
                var report = folder.File("report.docx");
                // The cast to byte wraps each index modulo 256, so the file holds 70000 bytes of
                // binary content that is later compared byte for byte with the download.
                File.WriteAllBytes(report, Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
                var notes = Write(folder, "notes.txt");
                var missing = folder.File("missing.docx");
                // Types are given once without and once with a leading dot, and both docx and .txt
                // files pass; scan.pdf has an unlisted type and missing.docx was never written.
                // The last argument is the id later passed to CloseJobConfigurationWindow.
                var model = new DocumentJobModel(new[] { "de" }, new[] { "docx", ".txt" }, new[] { report, notes, Write(folder, "scan.pdf"), missing }, 3);
                var scheduler = CreateScheduler(translate);
                var job = new DocumentJob(scheduler, model);
                var output = Path.Combine(folder.Path, "out");

                job.Translate(output, "de");
                // Waits until every queued document has downloaded and the scheduler has stopped
                // on its own.
                await RpcTests.WaitUntil(() => scheduler.Documents.All(x => x.Status.HasDownloaded) && !scheduler.IsRunning);

                // scan.pdf counts as inadmissible but not as an error file: only the nonexistent
                // file lands in ErrorFiles, and only the two readable admissible files reach the
                // scheduler, in input order.
                Assert.True(job.HasInadmissableFiles);
                Assert.Equal(new[] { missing }, job.ErrorFiles);
                Assert.Equal(new[] { report, notes }, scheduler.Documents.Select(x => x.FileName));
                Assert.Equal(File.ReadAllBytes(report), File.ReadAllBytes(Path.Combine(output, "report.docx")));
                // The assertions expect each downloaded file to hold exactly what was uploaded,
                // binary or text.
                Assert.Equal("Hallo Welt", File.ReadAllText(Path.Combine(output, "notes.txt")));
                scheduler.Cancel();
            }
        }

        [Fact]
        public void ConfigurationFillsAndSavesItsChoicesAndReportsFailedFiles()
        {
            using (var folder = new TempFolder())
            using (var translate = RpcTests.CreateDocumentTranslate(standIn))
            {
                var settingsFile = folder.File("settings.db");
                // A second repository opened later over this same file proves which choices were
                // written to disk.
                var repository = RepositoryTests.CreateDatabaseAndRepository(settingsFile);
                var scheduler = CreateScheduler(translate);
                var windows = new TestWindows();
                var good = Write(folder, "good.txt");
                var missing = folder.File("missing.txt");
                var scan = Write(folder, "scan.pdf");
                // Two target languages are offered; the test passes 5 as the job configuration id.
                var job = new DocumentJob(scheduler, new DocumentJobModel(new[] { "fr", "de" }, new[] { "txt" }, new[] { good, missing, scan }, 5));
                var viewModel = new DocumentJobConfigurationViewModel(repository, job, windows, windows);
                var changed = new List<string>();
                viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

                // Before any choice, the view model picks the first offered language and the
                // desktop as download folder.
                Assert.Equal(("fr", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)), (viewModel.TargetLanguage, viewModel.DownloadFolder));
                viewModel.TargetLanguage = "de";
                viewModel.DownloadFolder = folder.Path;
                // A fresh repository reads the values back, so each setter must have saved to the
                // database at once, without an explicit save.
                var saved = RepositoryTests.CreateDatabaseAndRepository(settingsFile).GetSettings();
                Assert.Equal(("de", folder.Path), (saved.PreferredTargetLanguage, saved.DownloadFolder));
                // Each setter raises PropertyChanged once, in the order the properties were set.
                Assert.Equal(new[] { "TargetLanguage", "DownloadFolder" }, changed);

                // Loaded reports the inadmissible scan.pdf as info naming the allowed types with
                // their dot; the window stays open because good.txt can still be translated.
                viewModel.Loaded.Execute();
                Assert.Equal("info Some files cannot be translated: Only files of these types can be translated: .txt", Assert.Single(windows.Messages));
                Assert.Empty(windows.Closed);

                // TranslateDocument queues only the admissible existing file, shows the missing
                // one as an error, and closes the configuration window with id 5.
                viewModel.TranslateDocument.Execute();
                Assert.Equal($"error Error: These files cannot be translated:\n{missing}", windows.Messages.Last());
                Assert.Equal(new[] { 5 }, windows.Closed);
                Assert.Equal(good, Assert.Single(scheduler.Documents).FileName);

                // A job whose only file is inadmissible closes its window, id 6, as soon as it is
                // loaded.
                var onlyScan = new DocumentJob(scheduler, new DocumentJobModel(new[] { "de" }, new[] { "txt" }, new[] { scan }, 6));
                new DocumentJobConfigurationViewModel(repository, onlyScan, windows, windows).Loaded.Execute();
                Assert.Equal(new[] { 5, 6 }, windows.Closed);
                scheduler.Cancel();
            }
        }

        [Fact]
        public async Task DocumentWindowMirrorsTheSchedulerAndHandlesItsCommands()
        {
            using (var folder = new TempFolder())
            using (var translate = RpcTests.CreateDocumentTranslate(standIn))
            {
                var scheduler = CreateScheduler(translate);
                var windows = new TestWindows();
                // The same TestWindows serves as all three UI parameters.
                var viewModel = new DocumentWindowViewModel(scheduler, windows, windows, windows);
                var running = new List<bool>();
                // Records IsRunning at every property change; the later check expects exactly two
                // changes, running then stopped.
                viewModel.PropertyChanged += (sender, e) => running.Add(viewModel.IsRunning);
                var first = new Document(Write(folder, "first.txt"), folder.Path, "de");
                var second = new Document(Write(folder, "second.txt"), folder.Path, "de");

                scheduler.AddDocument(first);
                scheduler.AddDocument(second);
                // A view model created after documents were added reads the running state at
                // construction rather than from an event.
                Assert.True(new DocumentWindowViewModel(scheduler, windows, windows, windows).IsRunning);
                await RpcTests.WaitUntil(() => first.Status.HasDownloaded && second.Status.HasDownloaded && !viewModel.IsRunning);

                Assert.Equal(new[] { first, second }, viewModel.Documents.Select(x => x.Document));
                Assert.Equal(new[] { true, false }, running);
                // A view model created after the work finished still lists the scheduler's
                // documents in order.
                Assert.Equal(new[] { first, second }, new DocumentWindowViewModel(scheduler, windows, windows, windows).Documents.Select(x => x.Document));

                var row = viewModel.Documents[0];
                // DisplayFile runs first but is checked below; the download folder already holds
                // first.txt, and the shown name carries a (1) suffix.
                row.DisplayFile.Execute();
                // Pause and RestartDocument act on the row's document: restarting clears the
                // paused flag.
                row.Pause.Execute();
                Assert.True(first.IsPaused);
                row.RestartDocument.Execute();
                Assert.False(first.IsPaused);
                Assert.Equal((folder.Path, "first (1).txt"), Assert.Single(windows.ShownFiles));

                // Removing a row pauses its document and drops it from both the scheduler and the
                // window's rows.
                viewModel.RemoveDocument.Execute(row);
                Assert.True(first.IsPaused);
                Assert.Equal(new[] { second }, scheduler.Documents);
                Assert.Equal(new[] { second }, viewModel.Documents.Select(x => x.Document));

                // With no files picked, TranslateFiles opens no configuration window; once a file
                // is picked, one window opens for exactly that list.
                viewModel.TranslateFiles.Execute();
                Assert.Empty(windows.Displayed);
                windows.FilesToTranslate = new[] { first.FileName };
                viewModel.TranslateFiles.Execute();
                Assert.Equal(new[] { first.FileName }, Assert.Single(windows.Displayed));

                // Close shuts the application down and stops the scheduler.
                viewModel.Close.Execute();
                Assert.True(windows.IsShutDown);
                Assert.False(scheduler.IsRunning);
            }
        }

        [Fact]
        public async Task SchedulerRejectsUntranslatableDocumentsAndFailsOnlyTheOneThatFails()
        {
            using (var folder = new TempFolder())
            using (var translate = RpcTests.CreateDocumentTranslate(standIn))
            {
                var scheduler = CreateScheduler(translate);
                var vanishing = new Document(Write(folder, "vanishing.txt"), folder.Path, "de");
                var unsupported = new Document(Write(folder, "unsupported.txt"), folder.Path, "en");
                var good = new Document(Write(folder, "good.txt"), folder.Path, "de");

                // AddDocument rejects at once a missing file, an unlisted type and a culture name
                // that cannot be parsed, by throwing instead of queueing.
                Assert.Throws<InvalidDocumentException>(() => scheduler.AddDocument(new Document(folder.File("missing.txt"), folder.Path, "de")));
                Assert.Throws<InvalidDocumentException>(() => scheduler.AddDocument(new Document(Write(folder, "scan.pdf"), folder.Path, "de")));
                Assert.Throws<InvalidDocumentException>(() => scheduler.AddDocument(new Document(good.FileName, folder.Path, "no culture!")));
                scheduler.AddDocument(vanishing);
                // The file is deleted only after it was accepted, so the failure surfaces during
                // processing as an Error status whose message names the file.
                File.Delete(vanishing.FileName);
                // en passes the checks made on adding; the expected error says the server doesn't
                // support it.
                scheduler.AddDocument(unsupported);
                scheduler.AddDocument(good);
                // Waits until each document is finished, downloaded or failed; the good document
                // still downloads, so one failure does not stop the others.
                await RpcTests.WaitUntil(() => scheduler.Documents.All(x => x.IsFinished));

                Assert.Equal(Status.Error, vanishing.Status);
                Assert.Contains("vanishing.txt", vanishing.ErrorMessage);
                Assert.Equal((Status.Error, "The language en is not supported."), (unsupported.Status, unsupported.ErrorMessage));
                Assert.Equal(Status.Downloaded, good.Status);
                scheduler.Cancel();
            }
        }

        [Fact]
        public async Task PausedDocumentIsHeldAndRemoveAndCancelStopItsServerJob()
        {
            using (var folder = new TempFolder())
            using (var translate = RpcTests.CreateDocumentTranslate(standIn))
            {
                var scheduler = CreateScheduler(translate, 300);
                var held = new Document(Write(folder, "held.txt"), folder.Path, "de");
                var removed = new Document(Write(folder, "removed.txt"), folder.Path, "de");
                var cancelled = new Document(Write(folder, "cancelled.txt"), folder.Path, "de");
                // Paused before it is added, so the scheduler holds it without uploading and its
                // Key stays null.
                held.Pause();
                scheduler.AddDocument(held);
                scheduler.AddDocument(removed);
                scheduler.AddDocument(cancelled);

                // A non-null Key means the server job exists, so Remove and Cancel below have a
                // server job to stop.
                await RpcTests.WaitUntil(() => removed.Key != null && cancelled.Key != null);
                removed.Pause();
                cancelled.Pause();
                // Remove drops the document from the list, while Cancel keeps its documents but
                // stops the scheduler.
                scheduler.RemoveDocument(removed);
                scheduler.Cancel();

                Assert.Equal((Status.Paused, null), (held.Status, held.Key));
                Assert.False(scheduler.IsRunning);
                Assert.Equal(new[] { held, cancelled }, scheduler.Documents);
                // Each stopped server job is eventually discarded, so its status reports
                // NoDocumentStored; Result blocks inside the polled predicate until each status
                // call returns.
                foreach (var key in new[] { removed.Key, cancelled.Key })
                {
                    await RpcTests.WaitUntil(() => translate.GetStatusAsync(key).Result.ErrorKind == DocumentErrorKind.NoDocumentStored);
                }

                // After unpausing, adding a new document starts the scheduler again, and the test
                // expects the held document to download too.
                held.Unpause();
                scheduler.AddDocument(new Document(Write(folder, "restart.txt"), folder.Path, "de"));
                await RpcTests.WaitUntil(() => held.Status.HasDownloaded);
                scheduler.Cancel();
            }
        }
    }
}
