namespace Service.Contracts.Interfaces
{
    public interface IBrowserUI
    {
        /// <summary>
        /// Reloads the page shown in the browser.
        /// </summary>
        void Refresh();
    }
}
