/*
 * Runs the main document window. It mirrors the scheduler's document list as DocumentViewModel
 * wrappers, tracks whether the scheduler is running, and offers commands to pick new files, remove
 * a document and close the application. The wrapper collection is built from the scheduler's
 * documents at construction and is then updated through the scheduler's CollectionChanged and
 * PropertyChanged events. Picked files are not scheduled here; they are handed to a job
 * configuration window.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Domain.DocumentTranslation;
using Library.Extensions;
using Library.Presentation;
using Presentation.Contracts.Interfaces;
using Service.Contracts.Interfaces;

namespace Presentation.Document
{
    public class DocumentWindowViewModel : ViewModelBase
    {
        private readonly IDisplayDocumentWindows displayDocumentWindows;
        private readonly IFilesUi displayFileDialog;
        private readonly IDocumentScheduler documentScheduler;
        private readonly IShutdown shutdown;
        private bool isRunning;

        public DocumentWindowViewModel(IDocumentScheduler documentScheduler, IFilesUi displayFileDialog, IDisplayDocumentWindows displayDocumentWindows, IShutdown shutdown)
        {
            this.displayDocumentWindows = displayDocumentWindows;
            this.displayFileDialog = displayFileDialog;
            this.documentScheduler = documentScheduler;
            this.shutdown = shutdown;

            // The initial copy is taken before the CollectionChanged subscription, so documents
            // present beforehand and those added later each get one wrapper.
            Documents = new ObservableCollection<DocumentViewModel>(this.documentScheduler.Documents.Select(doc =>
                new DocumentViewModel(doc, this.displayFileDialog)));
            this.documentScheduler.Documents.CollectionChanged += DocumentsCollectionChanged;
            this.documentScheduler.PropertyChanged += DocumentSchedulerPropertyChanged;
            // Seeded from the scheduler because the PropertyChanged handler only reacts to later
            // changes.
            isRunning = this.documentScheduler.IsRunning;

            Close = new SimpleCommand(CloseExecute);
            RemoveDocument = new SimpleCommand<DocumentViewModel>(RemoveDocumentExecute);
            TranslateFiles = new SimpleCommand(TranslateFilesExecute);
        }

        private void DocumentSchedulerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IDocumentScheduler.IsRunning))
            {
                IsRunning = documentScheduler.IsRunning;
            }
        }

        public bool IsRunning
        {
            get => isRunning;
            set => SetAndRaisePropertyChanged(ref isRunning, value);
        }

        public SimpleCommand Close { get; }
        public SimpleCommand<DocumentViewModel> RemoveDocument { get; }
        public SimpleCommand TranslateFiles { get; }

        private void DocumentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Reset and Add are mirrored; other actions such as Remove leave Documents
            // unchanged, which is why RemoveDocumentExecute removes the wrapper itself.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Documents.Clear();
            }

            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (Domain.DocumentTranslation.Document item in e.NewItems)
                {
                    Documents.Add(new DocumentViewModel(item, displayFileDialog));
                }
            }
        }

        public ObservableCollection<DocumentViewModel> Documents { get; }

        private void CloseExecute()
        {
            documentScheduler.Cancel();
            shutdown.Shutdown();
        }

        private void RemoveDocumentExecute(DocumentViewModel documentViewModel)
        {
            // The document is paused through its wrapper's command before it is removed from both
            // the visible list and the scheduler.
            documentViewModel.Pause.Execute();
            Documents.Remove(documentViewModel);
            documentScheduler.RemoveDocument(documentViewModel.Document);
        }

        private void TranslateFilesExecute()
        {
            var files = displayFileDialog.GetFilesToTranslate();

            // A null or empty selection opens no configuration window.
            if (!EnumerableExtensions.IsNullOrEmpty(files))
            {
                displayDocumentWindows.DisplayJobConfigurationWindow(files);
            }
        }
    }
}
