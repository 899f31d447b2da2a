/*
 * Decides whether a clipboard text may be translated, based on which process made the clipboard
 * change and how many texts have arrived since. UpdateProcessCount is called for each change with
 * its process and sequence number, TextReceived for each text, and IsTranslationAllowed is then
 * queried. For svc-hosted processes up to three consecutive changes are grouped into one run.
 * Every other process starts a new run on each change.
 */
using Domain.Configuration;

namespace Service.Clipboard
{
    public class ProcessSequenceCountFilter
    {
        private const int maxNonSvcTextCount = 1;
        private const int maxSvcTextCount = 3;

        private int currentClipboardSequenceNumber;
        private bool isSvcProcess;
        private int lastClipboardSequenceNumber;
        private int processCount;
        private int textCount;

        public ProcessSequenceCountFilter()
        {
            isSvcProcess = false;
            // Combined with currentClipboardSequenceNumber starting at 0, the first update sets
            // last to 0, so that update's sequence number must be above 0 to count as newer.
            lastClipboardSequenceNumber = int.MinValue;
            // Starting at int.MaxValue makes the first svc-hosted update count as complete, so it
            // opens a new run.
            processCount = int.MaxValue;
            textCount = 0;
        }

        private bool IsCountForProcessComplete()
        {
            return isSvcProcess ? 
                       processCount >= maxSvcTextCount : 
                       processCount >= maxNonSvcTextCount;
        }

        public bool IsTranslationAllowed()
        {
            // Svc-hosted runs only need no text since the run began. Other processes also need a
            // higher sequence number than the previous update.
            return isSvcProcess ? 
                       textCount <= 0 :
                       (textCount <= 0) && (currentClipboardSequenceNumber > lastClipboardSequenceNumber);
        }

        public void UpdateProcessCount(ProcessInfo process, int sequenceNumber)
        {
            if (process.IsSvcHostedProcess)
            {
                // For svc-hosted updates 1, 2, 3 and 4, processCount becomes 1, 2 and 3, and the
                // fourth update sees 3 >= 3 and starts a new run. So textCount resets only at
                // every third update. After a non-svc update, processCount is 1 and isSvcProcess
                // is false, so 1 >= 1 also starts a new run.
                if (IsCountForProcessComplete())
                {
                    isSvcProcess = true;
                    processCount = 1;
                    textCount = 0;
                }
                else
                {
                    processCount++;
                }
            }
            else
            {
                isSvcProcess = false;
                processCount = 1;
                textCount = 0;
            }

            // The sequence number is shifted even when the run continues, so the comparison always
            // uses the two latest updates.
            lastClipboardSequenceNumber = currentClipboardSequenceNumber;
            currentClipboardSequenceNumber = sequenceNumber;
        }

        public void TextReceived()
        {
            textCount++;
        }
    }
}
