namespace Service.Contracts.Interfaces
{
    /// <summary>
    /// An object that a page reaches under BoundObjectName once it is bound to the browser.
    /// </summary>
    public interface IJavascriptBridge
    {
        string BoundObjectName { get; }
        void BindToBrowser(IBrowserOwner browserWindow);
    }
}
