using System;

namespace Service.Contracts.Data
{
    /// <summary>
    /// A text copied to the clipboard, with the window and process it came from.
    /// </summary>
    public class ClipboardText
    {
        public ClipboardText(IntPtr activeWindowHandle, int sourceProcessId, string text)
        {
            ActiveWindowHandle = activeWindowHandle;
            SourceProcessId = sourceProcessId;
            Text = text;
        }

        public IntPtr ActiveWindowHandle { get; }
        public int SourceProcessId { get; }
        public string Text { get; }

        /// <summary>
        /// The same text copied again from the same process.
        /// </summary>
        public bool IsRepeatOf(ClipboardText other)
        {
            return other != null && Text == other.Text && SourceProcessId == other.SourceProcessId;
        }
    }
}
