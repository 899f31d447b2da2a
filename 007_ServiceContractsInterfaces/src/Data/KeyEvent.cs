/*
 * A key press or release, as carried by a KeyEvent.
 */
namespace Service.Contracts.Data
{
    public enum KeyState { Down, Up }

    public class KeyEvent
    {
        public KeyEvent(KeyState keyState)
        {
            KeyState = keyState;
        }

        public KeyState KeyState { get; }
    }
}
