/*
 * Holds one status snapshot plus factory methods. The constructor is internal, so outside this
 * assembly statuses come only from DocumentStatuses. Each factory pairs a state with the data that
 * state uses: Translating carries an optional remaining time, and Failed carries the error texts
 * and kind. Waiting maps to Status.Queued.
 */
using System;

namespace Domain.DocumentTranslation
{
    /// <summary>
    /// A document's translation status as the server reports it.
    /// </summary>
    public class DocumentStatus
    {
        internal DocumentStatus(Status status, TimeSpan? estimatedRemainingTime = null, string errorMessage = null,
            DocumentErrorKind errorKind = DocumentErrorKind.Unknown, string localizedErrorMessage = null)
        {
            Status = status;
            EstimatedRemainingTime = estimatedRemainingTime;
            ErrorMessage = errorMessage;
            ErrorKind = errorKind;
            LocalizedErrorMessage = localizedErrorMessage;
        }

        public Status Status { get; }
        public TimeSpan? EstimatedRemainingTime { get; }
        public string ErrorMessage { get; }
        public DocumentErrorKind ErrorKind { get; }
        public string LocalizedErrorMessage { get; }
    }

    public static class DocumentStatuses
    {
        public static DocumentStatus Done() => new DocumentStatus(Status.Done);

        public static DocumentStatus Waiting() => new DocumentStatus(Status.Queued);

        public static DocumentStatus Translating(TimeSpan? estimatedRemainingTime) => new DocumentStatus(Status.Translating, estimatedRemainingTime);

        /// <summary>
        /// Always uses Status.Error, so HasError is true; the scheduler then shows
        /// LocalizedErrorMessage, or ErrorMessage when the localized text is empty.
        /// </summary>
        public static DocumentStatus Failed(string errorMessage, DocumentErrorKind kind, string localizedErrorMessage)
            => new DocumentStatus(Status.Error, null, errorMessage, kind, localizedErrorMessage);
    }
}
