/*
 * Reads the next value as type T. Disposing releases the reader.
 */
using System;

namespace Library.InterProcessCommunication
{
    public interface IIpcReader: IDisposable
    {
        T Read<T>();
    }
}
