namespace RPC.Contracts.Data
{
    /// <summary>
    /// Wire values for document status as sent by the server; several names differ from their
    /// values, so Waiting is "queued" and Ready is "done". Compare against these fields rather than
    /// literals, and note Undefined is the empty string, not null.
    /// </summary>
    public static class DocumentStatusDefinitions
    {
        /// <summary>
        /// (Undefined) Document status is 'uninitialized' state. This
        /// value will indicate that the status was unable to be obtained,
        /// or error occurred while attempting to obrain the status.
        /// </summary>
        public static readonly string Undefined = "";

        /// <summary>
        /// (WaitingForSourceLanguage) The document is uploaded to the server, and 
        /// now waiting for the source language to be specified.
        /// </summary>
        public static readonly string WaitingForSourceLanguage = "waiting_for_source_lang";

        /// <summary>
        /// (Uploading) The document is being uploaded to server.
        /// </summary>
        public static readonly string Uploading = "uploading";

        /// <summary>
        /// (Waiting) The job for document translation is waiting to be processed.
        /// </summary>
        public static readonly string Waiting = "queued";

        /// <summary>
        /// (Translating) The document job is currently being processed - translating.
        /// </summary>
        public static readonly string Translating = "translating";

        /// <summary>
        /// (Ready) The transaltion is ready for viewing/editing.
        /// </summary>
        public static readonly string Ready = "done";

        /// <summary>
        /// (Deleted) The document is deleted
        /// </summary>
        public static readonly string Deleted = "deleted";

        /// <summary>
        /// Error
        /// </summary>
        public static readonly string Error = "error";
    }
}
