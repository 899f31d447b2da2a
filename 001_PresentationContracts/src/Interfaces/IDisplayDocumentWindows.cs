/*
 * Contract for opening a job configuration window over a set of file names and closing one by its
 * integer id.
 */
using System.Collections.Generic;

namespace Presentation.Contracts.Interfaces
{
   public interface IDisplayDocumentWindows
   {
      void DisplayJobConfigurationWindow(IEnumerable<string> fileNames);
      void CloseJobConfigurationWindow(int jobConfigId);
   }
}
