/*
 * Finds the process that owns a window handle. It asks user32 for the owning process id, then
 * looks that id up. Any lookup failure gives null.
 */
using System.Diagnostics;

namespace Library.Diagnostics
{
    public static class DebugProcess
    {
        private static System.Diagnostics.Process GetProcess(int processId)
        {
            // Any exception gives null, for example an id with no running process.
            try
            {
                return System.Diagnostics.Process.GetProcessById(processId);
            }
            catch
            {
            }
            return null;
        }

        public static void WriteProcessFromHwnd(nint hwnd, string windowMessage)
        {
            NativeMethods.GetWindowThreadProcessId(hwnd, out var id);
            var process = GetProcess((int)id);
        }
    }
}
