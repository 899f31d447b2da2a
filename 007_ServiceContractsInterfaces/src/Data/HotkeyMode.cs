namespace Service.Contracts.Data
{
    /// <summary>
    /// How the text of a hotkey reaches the clipboard.
    /// </summary>
    public enum HotkeyMode { Unknown, SimulatedCopy, LastSequence }
}
