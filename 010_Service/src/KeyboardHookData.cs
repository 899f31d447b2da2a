/*
 * Sequential layout keeps the five int fields in declared order, so native memory can be marshaled
 * into them.
 */
using System.Runtime.InteropServices;


namespace Service
{
    [StructLayout(LayoutKind.Sequential)]
    public struct KeyboardHookData
    {
        public int VkCode;
        public int ScanCode;
        public int Flags;
        public int Time;
        public int DwExtraInfo;
    }
}
