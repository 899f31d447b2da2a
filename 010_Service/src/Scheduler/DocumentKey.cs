/*
 * Plain settable pair of an identifier and a key, with no logic.
 */
using RPC.Contracts.Interfaces;

namespace Service.Scheduler
{
  public class DocumentKey : IDocumentKey
  {
    public string Id { get; set; }
    public string Key { get; set; }
  }
}
