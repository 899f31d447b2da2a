/*
 * Pairs an active window and a key event with a settable Mode, and bases equality and hashing on
 * all three.
 */
using System;
using Service.Contracts.Data;

namespace Service.Listener
{
    public sealed class WindowHotkeyEvent : IEquatable<WindowHotkeyEvent>
    {
        public WindowHotkeyEvent(ActiveWindow activeWindow, KeyEvent keyEvent)
        {
            ActiveWindow = activeWindow ?? throw new ArgumentNullException(nameof(activeWindow));
            KeyEvent = keyEvent;
        }

        public ActiveWindow ActiveWindow { get; }

        public KeyEvent KeyEvent { get; }

        /// <summary>
        /// Mode is part of GetHashCode and Equals, so changing it after the object is stored in a
        /// hash-based collection changes its hash.
        /// </summary>
        public HotkeyMode Mode { get; set; }

        public override int GetHashCode()
        {
            // ActiveWindow cannot be null after the constructor, so the ?? 0 branch is not reached
            // for objects it creates.
            return KeyEvent.GetHashCode() ^
                   Mode.GetHashCode() ^
                   (ActiveWindow?.GetHashCode() ?? 0);
        }

        public override bool Equals(object obj)
        {
            return (obj is WindowHotkeyEvent eventData) &&
                    Equals(eventData);
        }

        public bool Equals(WindowHotkeyEvent other)
        {
            // Null or a different key event, mode or window makes the objects unequal.
            return !ReferenceEquals(other, null) &&
                   KeyEvent == other.KeyEvent &&
                   Mode == other.Mode &&
                   ActiveWindow == other.ActiveWindow;
        }
    }
}
