namespace Service.Browser
{
    public interface IFunctionScriptFormatter
    {
        /// <summary>
        /// Builds the script that calls the named page function with the given parameters.
        /// </summary>
        string GetFunctionScript(string functionName, params object[] parameters);
    }
}
