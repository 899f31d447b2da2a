/*
 * Empty URL query type passed to log file uploads; it adds no parameters.
 */
using Library.Url;

namespace RPC.Contracts.Data
{
  public class LogFileUploadQuery : UrlQuery
  {
  }
}
