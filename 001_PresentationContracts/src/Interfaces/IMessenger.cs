namespace Presentation.Contracts.Interfaces
{
    /// <summary>
    /// Shows a message to the user, as an information or as an error.
    /// </summary>
    public interface IMessenger
    {
        void ShowInfo(string title, string message);
        void ShowError(string title, string message);
    }
}
