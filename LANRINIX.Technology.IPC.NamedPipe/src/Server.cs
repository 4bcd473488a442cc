/*
 * Runs a named pipe server that accepts clients up to MaxClients and sends them XML-serialized T
 * messages, one client at a time or all of them at once. Start launches a background listener that
 * keeps creating pipe instances. It waits on each one with a short timeout. When a client
 * connects, it raises PipeConnected and adds that instance to a shared broadcast list. Write and
 * Broadcast serialize through Serialize and send with WriteString, which frames each message as a
 * four-byte character count followed by UTF-16 text. Stop clears the running flag, waits for the
 * listener and closes every pipe.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Text;
using System.Threading;
using LANRINIX.Technology.Util;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.Pipes;
using System.Security.Principal;
using System.Security.AccessControl;

namespace LANRINIX.Technology.IPC.NamedPipe
{
    public class Server<T> : Base, IDisposable
    {

        /// <summary>
        /// Uses the field defaults: MaxClients of -1, which NamedPipeServerStream takes as the
        /// largest allowed number of instances, and 262144-byte (256 KiB) buffers in each
        /// direction.
        /// </summary>
        public Server(ILog logger, string pipeName)
            : base(logger)
        {
            Initialise(pipeName, MaxClients, InputBufferSize, OutputBufferSize);
        }

        public Server(ILog logger, string pipeName, int maxClients)
            : base(logger)
        {
            Initialise(pipeName, maxClients, InputBufferSize, OutputBufferSize);
        }

        public Server(ILog logger, string pipeName, int maxClients, int inputBufferSize, int outputBufferSize)
            : base(logger)
        {
            Initialise(pipeName, maxClients, inputBufferSize, outputBufferSize);
        }

        ~Server()
        {
            Stop();
            Dispose();
        }

        /// <summary>
        /// Only the disposing path touches the pipes: it stops the listener and closes every
        /// instance in the broadcast set, and the flag makes any later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    Stop();
                    foreach (NamedPipeServerStream pipe in m_namedPipes)
                    {
                        pipe.Dispose();
                    }
                    m_namedPipes.Clear();
                }
                this.disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only stores the settings; no pipe exists until Start runs the listener, and every
        /// instance it creates reads the client limit and buffer sizes from here.
        /// </summary>
        private void Initialise(string pipeName, int maxClients, int inputBufferSize, int outputBufferSize)
        {
            m_pipeName = pipeName;
            MaxClients = maxClients;
            InputBufferSize = inputBufferSize;
            OutputBufferSize = outputBufferSize;
        }

        /// <summary>
        /// Milliseconds the listener waits for a client before it checks again whether it should
        /// keep running, so this bounds how long the listener takes to notice Stop.
        /// </summary>
        public int ConnectTimeout
        {
            get { return m_connectTimeout; }
            set { m_connectTimeout = value; }
        }
        /// <summary>
        /// Milliseconds Stop waits for the listener thread to finish; the default of 5000 is well
        /// above the default 1000 ms connect wait.
        /// </summary>
        public int PollInterval
        {
            get { return m_pollInterval; }
            set { m_pollInterval = value; }
        }
        public int MaxClients
        {
            get { return m_maxClients; }
            private set { m_maxClients = value; }
        }
        public int InputBufferSize
        {
            get { return m_inputBufferSize; }
            private set { m_inputBufferSize = value; }
        }
        public int OutputBufferSize
        {
            get { return m_outputBufferSize; }
            private set { m_outputBufferSize = value; }
        }

        private int m_maxClients = -1;
        private string m_pipeName = string.Empty;
        private Thread m_listenerThread = null;
        /// <summary>
        /// Written by Start and Stop on the caller's thread and read by the listener loop on its
        /// own thread, hence volatile.
        /// </summary>
        private volatile bool m_threadActive = false;
        public int m_inputBufferSize = 262144;
        public int m_outputBufferSize = 262144;
        private int m_pollInterval = 5000;
        private int m_connectTimeout = 1000;
        /// <summary>
        /// Connected pipe instances that Broadcast writes to; every piece of code that reads or
        /// changes this list locks on the list itself.
        /// </summary>
        private List<NamedPipeServerStream> m_namedPipes = new List<NamedPipeServerStream>();
        private Queue<string> m_sendBuffer = new Queue<string>(64);
        private XmlSerializer m_objSerializer = new XmlSerializer(typeof(T));
        private bool disposed;

        // Event propagators
        public event ConnectedEventHandler PipeConnected;

        private void LogException(Exception ex)
        {
            Log(string.Format("Exception occurred:{0}{1}", Environment.NewLine, ex.ToString()), LogMessageType.Exception);
        }

        /// <summary>
        /// Builds one new server instance for the pipe name and hands it back through namedPipe;
        /// any exception from building the ACL or the stream is logged and reported as false, and
        /// namedPipe is left unchanged.
        /// </summary>
        private bool CreatePipe(ref NamedPipeServerStream namedPipe)
        {
            try
            {
                Log(string.Format("Creating instance of pipe '{0}'..", m_pipeName), LogMessageType.Info);

                // The current user gets read/write plus CreateNewInstance, so this process can
                // keep adding instances of the same name, while any authenticated user gets plain
                // ReadWrite to connect as a client.
                PipeSecurity pipeAcl = new PipeSecurity();
                pipeAcl.AddAccessRule(
                    new PipeAccessRule(
                        WindowsIdentity.GetCurrent().User,
                        PipeAccessRights.ReadData | PipeAccessRights.WriteData | PipeAccessRights.ReadAttributes | PipeAccessRights.WriteAttributes | PipeAccessRights.ReadExtendedAttributes | PipeAccessRights.WriteExtendedAttributes | PipeAccessRights.CreateNewInstance | PipeAccessRights.ReadPermissions, 
                        AccessControlType.Allow
                    )
                );
                pipeAcl.AddAccessRule(
                    new PipeAccessRule(
                        new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null),
                        PipeAccessRights.ReadWrite, 
                        AccessControlType.Allow
                    )
                );
                // Message mode keeps each Write as one message, and MaxClients caps how many
                // instances of this name may exist at once.
                namedPipe = new NamedPipeServerStream(
                    m_pipeName,
                    PipeDirection.InOut,
                    MaxClients,
                    PipeTransmissionMode.Message,
                    PipeOptions.Asynchronous,
                    InputBufferSize,
                    OutputBufferSize,
                    pipeAcl
                );

                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return false;
        }

        /// <summary>
        /// Each pass of the outer loop creates one instance and waits for a client on it; once a
        /// client connects, the instance joins the broadcast set and the next pass creates a fresh
        /// instance for the next client.
        /// </summary>
        private void ListenerThreadMain()
        {  
            lock (m_pipeName)
            {
                Log(string.Format("Connection listener thread starting for named pipe '{0}'..", m_pipeName), LogMessageType.Info);
            }

            while (m_threadActive)
            {
                NamedPipeServerStream ps = null;
                try
                {
                    // A failed create ends the listener for good rather than retrying.
                    if (!CreatePipe(ref ps))
                    {
                        m_threadActive = false;
                        break;
                    }

            
                    while (m_threadActive && !ps.IsConnected)
                    {
                        bool bConnected = false;
                        if (!ps.IsConnected)
                        {
                            var result = ps.BeginWaitForConnection(null, null);
                            // Waiting with a timeout instead of blocking lets the loop see
                            // m_threadActive turn false within about m_connectTimeout
                            // milliseconds.
                            if (result.AsyncWaitHandle.WaitOne(m_connectTimeout))
                            {
                                Log(string.Format("Client connected to pipe [{0:X8}]..", ps.GetHashCode()), LogMessageType.Info);
                                ps.EndWaitForConnection(result);
                                bConnected = true;
                            }
                        }

                        // The handler runs on the listener thread before the instance joins the
                        // broadcast set, so a Broadcast made during the handler does not reach
                        // this client.
                        if (bConnected)
                        {
                            // Notify that a client has connected to the pipe
                            OnPipeConnected(new ConnectedEventArgs(ps));

                            // Add the new pipe to the existing set 
                            Log(string.Format("Adding pipe [{0:X8}] to broadcast set ([{1}] pre-existing pipes)..", ps.GetHashCode(), m_namedPipes.Count()), LogMessageType.Info);
                            lock (m_namedPipes)
                            {
                                m_namedPipes.Add(ps);
                            }
                        }
                    }

                    // Stopped while waiting: this instance never got a client
                    if (!ps.IsConnected)
                    {
                        ps.Close();
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                    // The instance is not in the broadcast set, so nothing else closes it
                    if (null != ps)
                    {
                        ps.Close();
                    }
                }
            }

            Log(string.Format("Connection listener thread stopping for named pipe '{0}'..", m_pipeName), LogMessageType.Info);
        }

        /// <summary>
        /// Closes every instance in the broadcast set and then empties it; an exception on one pipe
        /// is logged so the rest still close, and Stop calls this even when no listener was
        /// running.
        /// </summary>
        private void DisconnectPipes()
        {
            Log("Disconnecting all pipes..", LogMessageType.Info);

            lock (m_namedPipes)
            {
                foreach (NamedPipeServerStream ps in m_namedPipes)
                {
                    try
                    {
                        if (ps.IsConnected)
                        {
                            Log(string.Format("Disconnecting pipe [{0:X8}]..", ps.GetHashCode()), LogMessageType.Info);
                        }
                        ps.Close();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
                Log(string.Format("Clearing broadcast set ([{0}] pipes)..", m_namedPipes.Count()), LogMessageType.Info);
                m_namedPipes.Clear();
            }
            Log("All pipes disconnected.", LogMessageType.Info);
        }


        /// <summary>
        /// An instance counts as gone if either the stream's own IsConnected or the Base
        /// PipeIsConnected check on its handle says so. Removals are gathered first and applied
        /// after the loop, because changing a List while enumerating it throws
        /// InvalidOperationException.
        /// </summary>
        private void PurgeDisconnectedPipes()
        {
            Log("Purging disconnected pipes..", LogMessageType.Info);
            List<NamedPipeServerStream> namedPipesForRemoval = new List<NamedPipeServerStream>();
            lock (m_namedPipes)
            {
                foreach (NamedPipeServerStream ps in m_namedPipes)
                {
                    try
                    {
                        if (!ps.IsConnected || !PipeIsConnected(ps.SafePipeHandle))
                        {
                            Log(string.Format("Purging disconnected pipe [{0:X8}]..", ps.GetHashCode()), LogMessageType.Info);
                            ps.Close();
                            namedPipesForRemoval.Add(ps);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }

                // Runs while the lock is still held, which RemovePipes needs because it does not
                // lock the list itself.
                RemovePipes(ref namedPipesForRemoval);
            }
            Log(string.Format("[{0}] pipes remain after purge.", m_namedPipes.Count()), LogMessageType.Info);
        }

        /// <summary>
        /// Expects the caller to hold the lock on m_namedPipes, and both callers do. Each listed
        /// pipe is removed from the set and closed, and an exception on one is logged without
        /// stopping the rest.
        /// </summary>
        private void RemovePipes(ref List<NamedPipeServerStream> namedPipesForRemoval)
        {
            if (0 < namedPipesForRemoval.Count)
            {
                foreach (NamedPipeServerStream nps in namedPipesForRemoval)
                {
                    try
                    {
                        Log(string.Format("Removing disconnected pipe [{0:X8}] from broadcast set ([{1}] contained pipes)..",
                            nps.GetHashCode(),
                            m_namedPipes.Count()),
                            LogMessageType.Info
                        );
                        m_namedPipes.Remove(nps);
                        nps.Close();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
            }

        }

        /// <summary>
        /// Raises the PipeConnected event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnPipeConnected(ConnectedEventArgs e)
        {
            if (PipeConnected != null)
            {
                PipeConnected(this, e);
            }
        }

        /// <summary>
        /// Starts a named pipe tread to maintain a connection to clients.
        /// </summary>
        public void Start()
        {
            // Ensure that the listener thread is stopped
            if (null != m_listenerThread)
            {
                // Stop also closes every connected pipe, so restarting drops all existing clients.
                Stop();
            }

            // Start the listener thread
            m_listenerThread = new Thread(ListenerThreadMain);
            // As a background thread, the listener does not keep the process alive if Stop is
            // never called.
            m_listenerThread.IsBackground = true;
            // Set before the thread starts so the listener loop does not read false and exit at
            // once.
            m_threadActive = true;
            m_listenerThread.Start();
        }

        /// <summary>
        /// Stops the named pipe thread.
        /// </summary>
        public void Stop()
        {
            // Stop the listener thread
            if (m_threadActive && (null != m_listenerThread))
            {
                // Stop the server listener thread
                Log("Stopping connection listener thread..", LogMessageType.Info);
                // Clearing the flag lets the listener finish its current wait, which lasts at most
                // ConnectTimeout, and leave its loop within the PollInterval join below.
                m_threadActive = false;
                if (!m_listenerThread.Join(m_pollInterval))
                {
                    m_listenerThread.Abort();
                }
                m_listenerThread = null;
            }

            // Ensure that all pipe connections are closed
            DisconnectPipes();
        }

        /// <summary>
        /// Drops a leading UTF-8 byte order mark, which decodes to the single character U+FEFF, and
        /// removes every NUL character anywhere in the text.
        /// </summary>
        private static string RemoveBOM(string str)
        {
            string byteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            if (str.StartsWith(byteOrderMarkUtf8, StringComparison.Ordinal))
            {
                str = str.Remove(0, byteOrderMarkUtf8.Length);
            }
            return (str.Replace("\0", ""));
        }

        /// <summary>
        /// Writes request data to the pipe client.
        /// </summary>
        /// <param name="namedPipe">The named pipe.</param>
        /// <param name="obj">The object to write to the pipe.</param>
        /// <returns>True if the object was successfully written to the pipe, false otherwise.</returns>
        public bool Write(PipeStream namedPipe, T obj)
        {
            string message = Serialize<T>(obj);
            return WriteString(namedPipe, message);
        }

        /// <summary>
        /// Writes a request to all pipe clients.
        /// </summary>
        /// <param name="obj">The order to broadcast.</param>
        public void Broadcast(T obj)
        {
            string message = Serialize<T>(obj);
            BroadcastString(message);
        }


        /// <summary>
        /// Serializes an object to xml
        /// </summary>
        /// <param name="value">the object to serialize</param>
        /// <returns>an xml string or null if the input did not contain an object</returns>
        public static string Serialize<Type>(Type value)
        {
            // A null value gives null instead of an empty document.
            if (value == null)
            {
                return null;
            }

            // Type here is the generic parameter, which hides System.Type inside this method, so
            // typeof(Type) is the caller's type argument; a new serializer is built on every call.
            var xmlSerializer = new XmlSerializer(typeof(Type));
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = new UnicodeEncoding(false, false), // no BOM in a .NET string
                Indent = false,
                OmitXmlDeclaration = false
            };

            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, xmlWriterSettings))
                {
                    xmlSerializer.Serialize(xmlWriter, value);
                }
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Sends one framed message: a four-byte length from BitConverter, in machine byte order,
        /// holding the number of characters, followed by the characters as raw UTF-16 bytes. For
        /// "abc" that is a prefix of 3 followed by 6 payload bytes. Returns false without writing
        /// if the pipe is not connected, and false if any step throws.
        /// </summary>
        public bool WriteString(PipeStream namedPipe, string message)
        {
            // Convert the request into a byte buffer
            try
            {
                // Ensure that the named pipe is connected
                if (!PipeIsConnected(namedPipe.SafePipeHandle))
                {
                    Log(string.Format("Pipe [{0:X8}] is disconnected..", namedPipe.GetHashCode()), LogMessageType.Info);
                    return false;
                }

                // Convert the request to a buffer and a length prefix
                message = RemoveBOM(message);
                // Two bytes per char; the prefix written below carries message.Length, the
                // character count, not this byte count.
                int bytes = message.Length * sizeof(char);
                Log(string.Format("Sending [{0}] bytes on pipe [{1:X8}]..", bytes, namedPipe.GetHashCode()), LogMessageType.Info);

                byte[] outBuffer = BitConverter.GetBytes(message.Length);
                namedPipe.Write(outBuffer, 0, outBuffer.Length);
                outBuffer = new byte[bytes];
                // BlockCopy copies the char array's in-memory UTF-16 code units byte for byte.
                System.Buffer.BlockCopy(message.ToCharArray(), 0, outBuffer, 0, outBuffer.Length);

                // Write the request payload to the pipe
                namedPipe.Write(outBuffer, 0, outBuffer.Length);
                // Flush pushes both the prefix and the payload out before success is reported.
                namedPipe.Flush();

                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return false;            
        }

        /// <summary>
        /// Writes a string message to all pipe clients.
        /// </summary>
        /// <param name="message">The message to broadcast.</param>
        public void BroadcastString(string message)
        {
            // The lock spans all the writes, so the listener cannot add a pipe mid-broadcast and
            // each message goes to a fixed set of clients.
            lock (m_namedPipes)
            {
                List<NamedPipeServerStream> inActivePipes = new List<NamedPipeServerStream>();
                // The logged size is taken before WriteString strips any BOM or NUL characters, so
                // it can exceed what each pipe is actually sent.
                int bytes = message.Length * sizeof(char);
                Log(string.Format("Broadcasting [{0}] bytes..", bytes), LogMessageType.Info);
                foreach (NamedPipeServerStream ps in m_namedPipes)
                {
                    // A pipe that reports disconnected or fails to write is collected and dropped
                    // after the loop, because the list cannot change during enumeration.
                    if (!WriteString(ps, message))
                    {
                        inActivePipes.Add(ps);
                    }
                }

                RemovePipes(ref inActivePipes);
            }
        }

    }
}
