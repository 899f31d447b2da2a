/*
 * Snapshot of a document's processing state. It holds character counts, error details, notes, the
 * estimated seconds remaining and the raw status string, plus one boolean flag for each named
 * state.
 */
namespace RPC.Contracts.Interfaces
{
    using Data;

    public interface IDocumentStatus
    {
        int BillableChars { get; }

        int Chars { get; }

        string ErrorDetails { get; }

        string Id { get; }

        object Notes { get; }

        /// <summary>
        /// Nullable, so a missing estimate is kept apart from zero seconds.
        /// </summary>
        double? SecondsRemaining { get; }

        string Status { get; }

        bool IsDeleted { get; }

        bool IsError { get; }

        bool IsReady { get; }

        bool IsTranslating { get; }

        bool IsUndefined { get; }

        bool IsUploading { get; }

        bool IsWaiting { get; }
    }
}
