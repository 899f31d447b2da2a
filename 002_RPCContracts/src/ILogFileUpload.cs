using RPC.Contracts.Data;
using System.Threading.Tasks;

namespace RPC.Contracts
{
  /// <summary>
  /// Log file upload interface
  /// </summary>
  public interface ILogFileUpload
  {
    /// <summary>
    /// Upload an application log file
    /// </summary>
    /// <param name="uploadQuery">Upload configuration information</param>
    /// <param name="fileName">The file to upload</param>
    /// <returns>A string identifying the uploaded log file</returns>
    Task<string> UploadAsync(LogFileUploadQuery uploadQuery, string fileName);
  }
}
