/*
 * An exception that carries extra objects in its Data. Each constructor adds its optional object,
 * and derived classes can add more through AddData. The entries are keyed by a running integer
 * that starts at 1. Callers read them through a read-only wrapper over the private dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Library.Exceptions
{
    public class ExceptionWithData : Exception
    {
        public ExceptionWithData(object data = null)
        {
            AddData(data);
        }

        public ExceptionWithData(string message, object data = null) : base(message)
        {
            AddData(data);
        }

        public ExceptionWithData(string message, Exception inner, object data = null) : base(message, inner)
        {
            AddData(data);
        }
        
        /// <summary>
        /// inner must be non-null, because its Message is read to become this exception's message.
        /// </summary>
        public ExceptionWithData(Exception inner, object data = null) : this(inner.Message, inner, data)
        {
        }

        protected ExceptionWithData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        ///     Public view onto the read-only <see cref="data" />.
        /// </summary>
        public override IDictionary Data => new ReadOnlyDictionary<int, object>(data);

        // Protected write interface.
        protected void AddData(object data)
        {
            // Null is ignored and does not advance the counter. For example, adding null and then
            // "x" stores "x" under key 1.
            if (data != null)
            {
                this.data.Add(dataCounter++, data);
            }
        }

        private readonly Dictionary<int, object> data = new Dictionary<int, object>();
        /// <summary>
        /// Keys start at 1 and rise by one for each non-null object added.
        /// </summary>
        private int dataCounter = 1;
    }
}
