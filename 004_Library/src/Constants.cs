namespace Library
{
    public static class Constants
    {
        /// <summary>
        /// nameof makes the value "DeepL", which the parameterless IpcFassade constructor uses as
        /// the pipe name.
        /// </summary>
        public const string DeepL = nameof(DeepL);

        public const string Trace = "TRACE";
        public const string Debug = "DEBUG";
        public const string Release = "RELEASE";

        // Placeholder for the DER-encoded public key of the pinned server certificate.
        public static readonly byte[] PrimaryKey =
        {
            0, 0, 0, 0
        };
    }
}
