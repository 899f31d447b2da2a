namespace DeepL.Contracts.Interfaces
{
    public interface IDisplayContractPage
    {
        /// <summary>
        /// Shows the contract page in the embedded browser.
        /// </summary>
        void DisplayContractPageInBrowser();
    }
}
