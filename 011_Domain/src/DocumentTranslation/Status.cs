/*
 * Six shared instances act as an enum that carries flags. The private constructor blocks other
 * values, and Status does not override Equals. Checks such as status == Status.Done therefore
 * compare references, which works because only these instances exist. Each instance sets at most
 * one flag; Translating and Done set none.
 */
namespace Domain.DocumentTranslation
{
    /// <summary>
    /// State of a document, from queued to downloaded; a paused document keeps the state it had.
    /// </summary>
    public sealed class Status
    {
        public static readonly Status Queued = new Status(nameof(Queued), isWaitingForTranslation: true);
        public static readonly Status Translating = new Status(nameof(Translating));
        public static readonly Status Done = new Status(nameof(Done));
        public static readonly Status Downloaded = new Status(nameof(Downloaded), hasDownloaded: true);
        public static readonly Status Error = new Status(nameof(Error), hasError: true);
        public static readonly Status Paused = new Status(nameof(Paused), isPaused: true);

        private readonly string name;

        private Status(string name, bool hasDownloaded = false, bool isPaused = false, bool hasError = false, bool isWaitingForTranslation = false)
        {
            this.name = name;
            HasDownloaded = hasDownloaded;
            IsPaused = isPaused;
            HasError = hasError;
            IsWaitingForTranslation = isWaitingForTranslation;
        }

        public bool HasDownloaded { get; }
        public bool IsPaused { get; }
        public bool HasError { get; }
        public bool IsWaitingForTranslation { get; }

        /// <summary>
        /// Returns the field name, such as "Queued"; string interpolation uses it, as the example
        /// does when it prints states.
        /// </summary>
        public override string ToString() => name;
    }
}
