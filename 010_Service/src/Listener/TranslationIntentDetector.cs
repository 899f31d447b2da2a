/*
 * Turns hotkey presses and clipboard texts into translation requests. Callers push events through
 * ActiveHotkeys and ClipboardTexts, each stamped with the scheduler's time. CombineLatest pairs
 * each new item with the latest item of the other stream. Filter keeps pairs whose hotkey came
 * from the text's process and has not yet been used. OnItem then passes the text through
 * TextCollisionDetector to drop extra repeats and publishes a TranslationRequest, marked
 * preliminary for a first, non-repeated text.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using JetBrains.Annotations;
using Library.Extensions;
using Service.Clipboard;
using Service.Contracts.Data;

namespace Service.Listener
{
    public sealed class TranslationIntentDetector : IDisposable
    {
        /// <summary>
        /// In these modes even superfluous repeats are still published.
        /// </summary>
        private static readonly HotkeyMode[] heterogenousModes = { HotkeyMode.SimulatedCopy, HotkeyMode.Unknown };
        private readonly Subject<WindowHotkeyEvent> activeHotkeys = new Subject<WindowHotkeyEvent>();
        private readonly Subject<ClipboardText> clipboardTexts = new Subject<ClipboardText>();
        private readonly Subject<TranslationRequest> translationRequests = new Subject<TranslationRequest>();
        private readonly CompositeDisposableWrapper subscriptions = new CompositeDisposable();
        private readonly TextCollisionDetector textCollisionDetector = new TextCollisionDetector();
        private bool isDisposed;
        /// <summary>
        /// The default value is the minimum, so the first hotkey that passes the other checks is
        /// accepted.
        /// </summary>
        private DateTimeOffset lastAcceptedHotkey;

        [PublicAPI]
        public TranslationIntentDetector([NotNull] IScheduler scheduler)
        {
            if (scheduler == null)
            {
                throw new ArgumentNullException(nameof(scheduler));
            }

            // CombineLatest emits nothing until both streams have emitted. After that, a new text
            // pairs again with the latest hotkey, and the lastAcceptedHotkey check in Filter keeps
            // each hotkey to at most one request.
            subscriptions += activeHotkeys.Timestamp(scheduler).CombineLatest(
                                                 clipboardTexts.Timestamp(scheduler),
                                                 (windowsHotkey, clipboardText) => (windowsHotkey, clipboardText))
                                             .Where(t => Filter(t.windowsHotkey, t.clipboardText))
                                             .Subscribe(t => OnItem(t.windowsHotkey.Value, t.clipboardText));
        }

        [PublicAPI]
        public IObserver<WindowHotkeyEvent> ActiveHotkeys => activeHotkeys.ToInfiniteObserver();

        [PublicAPI]
        public IObserver<ClipboardText> ClipboardTexts => clipboardTexts.ToInfiniteObserver();

        [PublicAPI]
        public IObservable<TranslationRequest> TranslationRequests => translationRequests.AsObservable();

        public void Dispose()
        {
            if (!isDisposed)
            {
                isDisposed = true;
                // The nested usings dispose in reverse order: subscriptions first, then
                // translationRequests, clipboardTexts and activeHotkeys.
                using (activeHotkeys)
                using (clipboardTexts)
                using (translationRequests)
                using (subscriptions)
                {
                }
            }
        }

        private bool Filter(Timestamped<WindowHotkeyEvent> windowsHotkey, Timestamped<ClipboardText> clipboardText)
        {
            // In LastSequence mode the hotkey must not be later than the clipboard text, so an
            // older text is not paired with a newer key press.
            if (windowsHotkey.Value.Mode == HotkeyMode.LastSequence)
            {
                bool isPriorCopy = windowsHotkey.Timestamp <= clipboardText.Timestamp;
                if (!isPriorCopy)
                {
                    return false;
                }
            }

            WindowHotkeyEvent eventData = windowsHotkey.Value;

            // Correlate clipboard and hotkey by PID
            bool isPidMatching = eventData.ActiveWindow.ActiveWindowProcessId ==
                                 clipboardText.Value.SourceProcessId;

            if (!isPidMatching)
            {
                return false;
            }

            // Ignore key-up events.
            bool isKeyDown = eventData.KeyEvent.KeyState == KeyState.Down;
            if (!isKeyDown)
            {
                return false;
            }

            // Drop overflow events.
            bool isNewHotkey = lastAcceptedHotkey < windowsHotkey.Timestamp;
            if (!isNewHotkey)
            {
                return false;
            }

            lastAcceptedHotkey = windowsHotkey.Timestamp;
            return true;
        }

        private void OnItem(WindowHotkeyEvent windowsHotkey, Timestamped<ClipboardText> clipboardText)
        {
            // This runs for every accepted pair and updates the detector's state even when the
            // result is then dropped.
            bool collides = textCollisionDetector.Collides(clipboardText);

            // A first repeat (Count 1, Confirmed) is published. A second repeat (Count 2,
            // Superfluous) is dropped unless the mode is SimulatedCopy or Unknown.
            bool process = !collides ||                                                    // Only process particularly detected values.
                           textCollisionDetector.Category == TextCollisionCategory.Confirmed ||      // Confirmed items with count == 1 are sufficient.
                           heterogenousModes.Contains(windowsHotkey.Mode);         // All items are sufficient.

            if (process)
            {
                // Because Category is New only when Collides returned false, a preview is made
                // only for a non-repeated text from a known mode.
                bool isPreviewMode = (windowsHotkey.Mode != HotkeyMode.Unknown) &&
                                      (textCollisionDetector.Category == TextCollisionCategory.New);
                TranslationRequest translationRequest =
                        new TranslationRequest(clipboardText.Value, isPreviewMode);

                translationRequests.OnNext(translationRequest);
            }
        }
    }
}
