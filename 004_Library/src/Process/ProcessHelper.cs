/*
 * Opens a web address or an existing file with the shell's default handler by starting a process.
 * Any exception from starting it is swallowed, so callers get no sign of failure.
 */
using System;
using System.Diagnostics;
using Library.File;

namespace Library.Process
{
    public static class ProcessHelper
    {
        public static void OpenExternalWebsite(Uri uri)
        {
            try
            {
                // AbsoluteUri gives the full escaped address. A null or relative Uri throws here,
                // inside the try, and is silently ignored.
                var startInfo = new ProcessStartInfo(uri.AbsoluteUri);
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception)
            {
            }
        }

        public static void OpenFile(string file)
        {
            if (Path.IsExistingFile(file))
            {
                try
                {
                    var startInfo = new ProcessStartInfo(file);
                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
