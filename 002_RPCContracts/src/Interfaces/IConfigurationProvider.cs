/*
 * Fetches the configuration asynchronously and returns an IConfiguration when the task completes.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Threading.Tasks;

    public interface IConfigurationProvider
    {
        Task<IConfiguration> GetConfigurationAsync();
    }
}
