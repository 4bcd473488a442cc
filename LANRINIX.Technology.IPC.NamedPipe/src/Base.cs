/*
 * Event argument types raised by the named-pipe client, and a base class with two static checks
 * that peek at a pipe handle through Win32 PeekNamedPipe without removing any data.
 */
using System;
using LANRINIX.Technology.Util;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace LANRINIX.Technology.IPC.NamedPipe
{
    public class ObjectReceivedEventArgs<T> : EventArgs
    {
        public T obj;
        public ObjectReceivedEventArgs(T obj)
        {
            this.obj = obj;
        }
    }
    public class ConnectedEventArgs : EventArgs
    {
        public System.IO.Pipes.PipeStream Stream { get; private set; }
        public ConnectedEventArgs(System.IO.Pipes.PipeStream stream)
        {
            this.Stream = stream;
        }
    }
    public class MessageReceivedEventArgs : EventArgs
    {
        public string message;
        public MessageReceivedEventArgs(string message)
        {
            this.message = message;
        }
    }

    public class Base : LogConsumer
    {
        public Base(ILog logger)
            : base(logger)
        {
        }

        /// <summary>
        /// The one-byte buffer callers pass only has to satisfy the call; the byte counts are what
        /// they inspect.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool PeekNamedPipe(
            SafeHandle handle, byte[] buffer, uint nBufferSize, ref uint bytesRead,
            ref uint bytesAvail, ref uint BytesLeftThisMessage
        );

        /// <summary>
        /// Treats a successful peek as a live connection; any failure of the call, such as on a
        /// broken pipe, returns false.
        /// </summary>
        protected static bool PipeIsConnected(SafeHandle streamHandle)
        {
            byte[] aPeekBuffer = new byte[1];
            uint aPeekedBytes = 0;
            uint aAvailableBytes = 0;
            uint aRemainingBytes = 0;
            bool fSuccess = PeekNamedPipe(streamHandle,
                       aPeekBuffer, (uint)aPeekBuffer.Length, 
                       ref aPeekedBytes, ref aAvailableBytes, ref aRemainingBytes);
            return fSuccess;
        }

        /// <summary>
        /// True only when the peek succeeds and reports at least one available byte; a failed call
        /// and an empty pipe both give false, so callers cannot tell them apart here.
        /// </summary>
        protected static bool PipeHasData(SafeHandle streamHandle)
        {
            byte[] aPeekBuffer = new byte[1];
            uint aPeekedBytes = 0;
            uint aAvailableBytes = 0;
            uint aRemainingBytes = 0;
            bool fSuccess = PeekNamedPipe(streamHandle,
                        aPeekBuffer, (uint)aPeekBuffer.Length, 
                        ref aPeekedBytes, ref aAvailableBytes, ref aRemainingBytes);
            if (fSuccess && (0 != aAvailableBytes))
            {
                return true;
            }
            return false;
        }

    }
}
