/*
 * Guards single-instance startup with one static named mutex shared by all instances in the
 * process. InitializeProgramOrSendMessage runs InitializeProgram when the mutex can be taken at
 * once, otherwise OnMutexFound and then Shutdown. Subclasses supply these hooks, and disposal
 * releases and closes the shared mutex.
 */
using System;
using System.Threading;

namespace Library.Threading
{
    public abstract class AppMutex : IDisposable
    {
        #region - Event Handlers -

        protected abstract void Shutdown();

        protected abstract void InitializeProgram();

        #endregion
        #region - Events -

        protected abstract void OnMutexFound();

        #endregion

        private static Mutex mutex;
        private bool isDisposed;

        public AppMutex(string guid)
        {
            this.isDisposed = false;
            if (mutex == null)
            {
                // Requests initial ownership; if the name already exists, the mutex is opened
                // without it, and later instances ignore their guid.
                mutex = new Mutex(true, guid);
            }
        }

        public void Dispose() => this.Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed == true)
            {
                return;
            }

            // Set before releasing, so repeated Dispose calls return early.
            this.isDisposed = true;

            if (disposing == true)
            {
                try
                {
                    // Potential multi-threading issue
                    using (mutex)
                    {
                        // Null-check when multi-threaded
                        mutex?.ReleaseMutex();
                    }
                }
                catch
                {
                    // Ignore if multi-threading issue
                }
            }
        }

        public void InitializeProgramOrSendMessage()
        {
            try
            {
                // Zero timeout makes this a non-blocking test; it also succeeds on the thread that
                // already owns the mutex, since acquisitions are counted.
                if (mutex.WaitOne(TimeSpan.Zero, true))
                {
                    this.InitializeProgram();

                    // Undoes only this WaitOne; ownership from construction is released in
                    // Dispose.
                    mutex.ReleaseMutex();
                }
                else
                {
                    this.OnMutexFound();
                    this.Shutdown();
                }
            }
            catch (AbandonedMutexException)
            {
                // shutdown

                mutex.ReleaseMutex();
                // WaitOne acquires an abandoned mutex, so it was released above, yet the program
                // still shuts down.
                this.Shutdown();
            }
        }
    }
}
