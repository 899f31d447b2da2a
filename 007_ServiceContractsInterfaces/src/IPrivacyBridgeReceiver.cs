namespace Service.Contracts.Interfaces
{
    /// <summary>
    /// Calls from the privacy page back into the host.
    /// </summary>
    public interface IPrivacyBridgeReceiver
    {
        void BrowserInitialized();
        bool GetPrivacyOn();
        void SetPrivacyOn(bool isPrivacyOn);
    }
}
