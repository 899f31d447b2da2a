using System.Threading.Tasks;

namespace Service.Contracts.Interfaces
{
    /// <summary>
    /// Calls from the host into the translator page.
    /// </summary>
    public interface ITranslatorBridge
    {
        Task SetSourceTextAsync(string text);
        Task<string> GetTargetTextAsync();
        Task SetApplyButtonFocusAsync();
    }
}
