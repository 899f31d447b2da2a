/*
 * Exposes the available languages, which start empty and are replaced once a background fetch of
 * the configuration completes. The constructor returns before that fetch ends, so early readers
 * see an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RPC.Contracts;
using Service.Contracts.Interfaces;

namespace Service.Configuration
{
  public class Languages : ILanguages
  {
    public Languages(IConfigurationProvider configurationProvider)
    {
      this.AvailableLanguages = Enumerable.Empty<string>();
      this.GetAvailableLanguages(configurationProvider);
    }

    public IEnumerable<string> AvailableLanguages { get; private set; }

    private void GetAvailableLanguages(IConfigurationProvider configurationProvider)
    {
      Task.Run(() => configurationProvider.GetConfigurationAsync()).ContinueWith(result =>
      {
        // If the fetch faults or is cancelled, the list stays empty and the error is not surfaced.
        if(result.Status == TaskStatus.RanToCompletion)
        {
          this.AvailableLanguages = result.Result.AvailableLanguages;
        }
      });
    }
  }
}
