namespace Repository
{
    /// <summary>
    /// Table names as the schema, the migrations and the entities spell them.
    /// </summary>
    public static class Tables
    {
        public const string ProcessBlacklist = "ProcessBlacklist";
        public const string Settings = "Settings";
        public const string Statistics = "Statistics";
        public const string Versions = "Versions";
    }
}
