namespace Domain.Configuration
{
    /// <summary>
    /// Preferences without a column of their own; stored as JSON in the UserPreferences column.
    /// </summary>
    public class UserPreferences
    {
        public string DownloadFolder { get; set; }
    }
}
