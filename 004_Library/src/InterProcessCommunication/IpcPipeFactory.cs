/*
 * Creates the two ends of the named pipe: an inbound-only server and an outbound-only client on
 * the local machine, both using the name given at construction.
 */
using System;
using System.IO.Pipes;

namespace Library.InterProcessCommunication
{
    public sealed class IpcPipeFactory
    {
        private const string localComputer = ".";
        private readonly string pipeName;

        public IpcPipeFactory(string pipeName)
        {
            this.pipeName = pipeName ?? throw new ArgumentNullException(nameof(pipeName));
        }

        public NamedPipeServerStream CreateServer()
        {
            return new NamedPipeServerStream(pipeName, PipeDirection.In);
        }

        public NamedPipeClientStream CreateClient()
        {
            return new NamedPipeClientStream(localComputer, pipeName, PipeDirection.Out);
        }
    }
}
