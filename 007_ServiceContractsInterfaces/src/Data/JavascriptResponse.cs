namespace Service.Contracts.Data
{
    /// <summary>
    /// The outcome of a script evaluated in the browser.
    /// </summary>
    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public object Result { get; set; }
    }
}
