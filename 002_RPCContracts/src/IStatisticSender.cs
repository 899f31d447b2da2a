/*
 * Disposable sender that accepts Statistic values one call at a time.
 */
using System;
using Domain.Statistics;

namespace RPC.Contracts
{
  public interface IStatisticSender : IDisposable
  {
    void SendStatistic(Statistic statistic);
  }
}
