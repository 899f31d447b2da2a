/*
 * Declares the user32 import that returns the thread and process ids owning a window handle.
 */
using System.Runtime.InteropServices;

namespace Library.Diagnostics
{
    public static class NativeMethods
    {
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern uint GetWindowThreadProcessId(nint hWnd, out uint processId);
    }
}
