/*
 * Writes a value of type T. Disposing releases the writer.
 */
using System;

namespace Library.InterProcessCommunication
{
    public interface IIpcWriter : IDisposable
    {
        void Write<T>(T value);
    }
}
