/*
 * Counts how often the same clipboard text arrives in a row, each time within Timeout of the one
 * before. Call Collides for each text, then read Category: New at 0 repeats, Confirmed at 1, and
 * Superfluous at 2 or more. Only the last text is kept.
 */
using System;
using System.Reactive;
using Service.Contracts.Data;

namespace Service.Clipboard
{
    internal sealed class TextCollisionDetector
    {
        private Timestamped<ClipboardText>? previous;

        /// <summary>
        /// Reflects the Count left by the latest Collides call.
        /// </summary>
        public TextCollisionCategory Category
        {
            get
            {
                switch (Count)
                {
                    case 0: return TextCollisionCategory.New; 
                    case 1: return TextCollisionCategory.Confirmed;
                    default: return TextCollisionCategory.Superfluous;
                }
            }
        }

        public int Count { get; private set; }

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(1);

        private void Reset()
        {
            Count = 0;
            previous = null;
        }

        public bool Collides(Timestamped<ClipboardText> current)
        {
            if (previous is Timestamped<ClipboardText> prev)
            {
                TimeSpan timespan = current.Timestamp - prev.Timestamp;
                // The gap is measured from the previous text, not the first. With the default 1s,
                // texts at 0s, 0.5s and 1.2s give Count 1 and then 2, and a text 1.5s after the
                // last one resets and returns false.
                if (timespan >= Timeout)
                {
                    Reset();
                    previous = current;
                    return false;
                }

                if (current.Value.IsRepeatOf(prev.Value))
                {
                    previous = current;
                    Count += 1;
                    return true;
                }

                // A different text resets Count and becomes the text that the next one is
                // compared with.
                Count = 0;
                previous = current;
                return false;
            }
            
            // The first text, or the first after a reset, has nothing to compare with and never
            // collides.
            previous = current;
            return false;
        }
    }
}
