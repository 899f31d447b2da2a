/*
 * Describes the browser's state and carries it in an event argument.
 */
using System;

namespace Service.Contracts.Data
{
    public class BrowserStatus
    {
        public BrowserStatus(bool isActive, bool hasError)
        {
            IsActive = isActive;
            HasError = hasError;
        }

        public bool IsActive { get; }
        public bool HasError { get; }
    }

    /// <summary>
    /// Wraps a BrowserStatus so it can travel in a BrowserStatusChanged event.
    /// </summary>
    public class BrowserStatusChangedEventArgs : EventArgs
    {
        public BrowserStatusChangedEventArgs(BrowserStatus status)
        {
            Status = status;
        }

        public BrowserStatus Status { get; }
    }
}
