/*
 * Uploads a log file by name using an upload query and yields a string.
 */
namespace RPC.Contracts.Interfaces
{
    using System.Threading.Tasks;
    using Data;

    public interface ILogFileUpload
    {
        Task<string> UploadAsync(LogFileUploadQuery uploadQuery, string fileName);
    }
}
