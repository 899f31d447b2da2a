using Library.Url;

namespace RPC.Contracts.Data
{
  /// <summary>
  /// Base class for JSON RPC URL queries
  /// </summary>
  public class JsonRpcQuery : UrlQuery
  {
    /// <summary>
    /// Every derived query starts with request_type set to jsonrpc before adding its own
    /// parameters.
    /// </summary>
    public JsonRpcQuery()
    {
      AddParameter("request_type", "jsonrpc");
    }
  }
}
