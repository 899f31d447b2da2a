/*
 * Contract for UI that returns the file names to translate and displays one file from a given
 * initial directory.
 */
using System.Collections.Generic;

namespace Presentation.Contracts.Interfaces
{
   public interface IFilesUi
   {
      IEnumerable<string> GetFilesToTranslate();
      void DisplayFile(string initialDirectory, string fileName);
   }
}
