using System.Collections.ObjectModel;
using System.ComponentModel;
using Domain.DocumentTranslation;

namespace Service.Contracts.Interfaces
{
    /// <summary>
    /// Translates the documents it is given, one after the other; IsRunning raises PropertyChanged.
    /// </summary>
    public interface IDocumentScheduler : INotifyPropertyChanged
    {
        ObservableCollection<Document> Documents { get; }
        bool IsRunning { get; }
        void AddDocument(Document document);
        void RemoveDocument(Document document);
        void Cancel();
    }
}
