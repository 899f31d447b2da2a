/*
 * Keeps all subscribers in one multicast delegate that Publish calls in turn with the beacon as
 * sender; Dispose clears them.
 */
using System;

namespace Library.Events
{
    internal abstract class Beacon<T> : IBeacon<T>
    {
        private EventHandler<T> onMessage;

        public event EventHandler<T> OnMessage
        {
            add => this.onMessage += value;
            remove => this.onMessage -= value;
        }

        public virtual void Publish(T message) => this.onMessage?.Invoke(this, message);

        public virtual void Dispose() => this.onMessage = null;
    }
}
