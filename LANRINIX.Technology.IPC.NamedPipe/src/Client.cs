/*
 * A generic named-pipe client that reads length-prefixed UTF-16 string messages on a background
 * thread and turns each into an XML-deserialized T. The worker loop calls Frame and then sleeps
 * for the poll interval; Frame calls Read, which calls ReadString to create and connect the pipe
 * on demand, peek that data is waiting and read one message. Each message raises MessageReceived
 * and ObjectReceived, and is also queued for MessageCount and ReadMessage while BufferMessages is
 * on. Start or Connect launches the loop, and Stop or Dispose ends it, closing the pipe first.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Threading;
using LANRINIX.Technology.Util;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.Pipes;

namespace LANRINIX.Technology.IPC.NamedPipe
{
    public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);
    public delegate void ObjectReceivedEventHandler<T>(object sender, ObjectReceivedEventArgs<T> e);
    public delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);

    public class Client<T> : Base, IDisposable
    {

        /// <summary>
        /// Leaves host and pipe empty and starts nothing; Connect supplies them and starts the
        /// worker.
        /// </summary>
        public Client(ILog logger)
            : base(logger)
        {
        }

        /// <summary>
        /// Starts the worker at once, so an empty pipe name throws ArgumentException from the
        /// constructor.
        /// </summary>
        public Client(ILog logger, string host, string pipe)
            : base(logger)
        {
            m_namedPipeHost = host;
            m_namedPipeName = pipe;
            Start();
        }

        /// <summary>
        /// Same as the two-name constructor, with timeouts in milliseconds set before the worker
        /// starts.
        /// </summary>
        public Client(ILog logger, string host, string pipe, int connectTimeout, int pollInterval)
            : base(logger)
        {
            m_namedPipeHost = host;
            m_namedPipeName = pipe;
            m_connectTimeout = connectTimeout;
            m_pollInterval = pollInterval;
            Start();
        }

        ~Client()
        {
            StopWorkerThread();
            m_workerThread = null;
            Dispose();
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing; called with false, only the flag
            // is set.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The worker is stopped before the pipe is disposed, and the worker itself
                    // closes and clears the pipe on exit.
                    StopWorkerThread();
                    if (null != m_namedPipe)
                    {
                        m_namedPipe.Dispose();
                    }
                }
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public int ConnectTimeout
        {
            get { return m_connectTimeout; }
            set { m_connectTimeout = value; }
        }
        public int ReadTimeout
        {
            get { return m_readTimeout; }
            set
            {
                m_readTimeout = value;
                // The new timeout is applied to the current pipe only if it supports timeouts;
                // otherwise it is just stored.
                if (null != m_namedPipe && m_namedPipe.CanTimeout)
                {
                    m_namedPipe.ReadTimeout = m_readTimeout;
                }
            }
        }
        public int PollInterval
        {
            get { return m_pollInterval; }
            set { m_pollInterval = value; }
        }
        public bool BufferMessages
        {
            get { return m_bufferMessages; }
            // Only affects messages read after it is turned on; earlier ones are not queued.
            set { m_bufferMessages = value; }
        }

        /// <summary>
        /// Defaults in milliseconds: one second to connect, half a second per read, five seconds
        /// between polls.
        /// </summary>
        private int m_connectTimeout = 1000;
        private int m_readTimeout = 500;
        private int m_pollInterval = 5000;
        private string m_namedPipeHost = string.Empty;
        private string m_namedPipeName = string.Empty;
        private NamedPipeClientStream m_namedPipe = null;
        /// <summary>
        /// Filled only while BufferMessages is true; drained by ReadMessage and ClearMessages.
        /// </summary>
        private Queue<string> m_recvBuffer = new Queue<string>(64);
        private Thread m_workerThread = null;
        /// <summary>
        /// Volatile because the worker reads it in its loop while StopWorkerThread clears it from
        /// another thread.
        /// </summary>
        private volatile bool m_threadActive = false;
        private XmlSerializer m_objSerializer = new XmlSerializer(typeof(T));
        private volatile bool m_bufferMessages = false;
        private bool disposed;

        /// <summary>
        /// Propagates notification that a named pipe was connected
        /// </summary>
        public event ConnectedEventHandler PipeConnected;
        /// <summary>
        /// Propagates notification that object data was received
        /// </summary>
        public event ObjectReceivedEventHandler<T> ObjectReceived;
        /// <summary>
        /// Propagates notification that message data was received
        /// </summary>
        public event MessageReceivedEventHandler MesageReceived;

        /// <summary>
        /// Raises the PipeConnected event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnPipeConnected(ConnectedEventArgs e)
        {
            // Handlers run on whichever thread connected: the worker thread, or the caller of
            // Connect for a synchronous connect.
            if (PipeConnected != null)
            {
                PipeConnected(this, e);
            }
        }

        /// <summary>
        /// Raises the ObjectReceived event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnObjectReceived(ObjectReceivedEventArgs<T> e)
        {
            // Raised on the worker thread after MessageReceived for the same message.
            if (ObjectReceived != null)
            {
                ObjectReceived(this, e);
            }
        }

        /// <summary>
        /// Raises the MessageReceived event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnMessageReceived(MessageReceivedEventArgs e)
        {
            if (MesageReceived != null)
            {
                MesageReceived(this, e);
            }
        }

        private void LogException(Exception ex)
        {
            Log(string.Format("Exception occurred:{0}{1}", Environment.NewLine, ex.ToString()), LogMessageType.Exception);
        }

        private void ThreadMain()
        {
            Log("Pipe thread starting..", LogMessageType.Info);

            // One Frame per pass and then a full sleep, so at most one message is read per poll
            // interval, five seconds by default, even when more are waiting.
            while (m_threadActive)
            {
                try
                {
                    Frame();
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the loop continues, so a failing read does not end
                    // the thread.
                    LogException(ex);
                }

                Thread.Sleep(m_pollInterval);
            }

            // On exit the thread closes and clears the pipe, so a later ReadString starts from a
            // new pipe.
            if (null != m_namedPipe)
            {
                m_namedPipe.Close();
                m_namedPipe = null;
            }

            Log("Pipe thread stopping..", LogMessageType.Info);
        }

        private void Frame()
        {
            try
            {
                T obj = default(T);
                ReadResult readResult = Read(ref obj);
                // Failure is logged; NoData passes silently.
                if (ReadResult.Failure == readResult)
                {
                    Log(string.Format("Failed to read pipe '{0}\\{1}'.", m_namedPipeHost, m_namedPipeName), LogMessageType.Info);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        private void StartWorkerThread()
        {
            // Ensure that the worker thread is stopped
            if (null != m_workerThread)
            {
                // An existing thread is stopped first, so a second call replaces the running
                // worker instead of adding one.
                StopWorkerThread();
            }

            // Start the worker thread
            m_workerThread = new Thread(ThreadMain);
            // A background thread does not keep the process alive.
            m_workerThread.IsBackground = true;
            // The flag is set before Start so the loop's first check passes.
            m_threadActive = true;
            m_workerThread.Start();
        }

        private void StopWorkerThread()
        {
            // Ensure that the pipe is closed
            if (null != m_namedPipe)
            {
                // Closing the connected pipe first can end a read the worker is blocked in,
                // letting it reach the cleared flag sooner.
                if (m_namedPipe.IsConnected)
                {
                    Log("Closing pipe..", LogMessageType.Info);
                    m_namedPipe.Close();
                }
            }

            // Stop the worker thread
            if (m_threadActive && (null != m_workerThread))
            {
                // Stop the worker thread
                Log("Stopping pipe thread..", LogMessageType.Info);
                // Waits up to twice the poll interval, ten seconds by default, which covers one
                // full sleep, before aborting the thread.
                m_threadActive = false;
                if (!m_workerThread.Join(m_pollInterval * 2))
                {
                    m_workerThread.Abort();
                }
                m_workerThread = null;
            }
        }

        private void CreatePipe()
        {
            // Ensure that the named pipe is closed
            if (null != m_namedPipe)
            {
                // The previous pipe is closed before being replaced.
                m_namedPipe.Close();
                m_namedPipe = null;
            }

            // Create the named pipe
            m_namedPipe = new NamedPipeClientStream(m_namedPipeHost, m_namedPipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
        }

        private bool ConnectPipe()
        {
            // Create the named pipe
            CreatePipe();

            // Connect the named pipe
            Log(string.Format("Connecting to pipe '{0}\\{1}'.", m_namedPipeHost, m_namedPipeName), LogMessageType.Info);
            try
            {
                // Connect waits at most ConnectTimeout milliseconds and throws TimeoutException
                // when no server answers in time.
                m_namedPipe.Connect(m_connectTimeout);
                // PipeConnected is raised before the success log, on the thread that called
                // ConnectPipe.
                OnPipeConnected(new ConnectedEventArgs(m_namedPipe));
                Log(string.Format("Connected to pipe '{0}\\{1}'.", m_namedPipeHost, m_namedPipeName), LogMessageType.Info);
                return true;
            }
            catch (TimeoutException tex)
            {
                Log(string.Format("Connection to pipe '{0}\\{1}' failed.", m_namedPipeHost, m_namedPipeName), LogMessageType.Info);
                LogException(tex);
            }
            catch (Exception ex)
            {
                Log(string.Format("Connection to pipe '{0}\\{1}' failed.", m_namedPipeHost, m_namedPipeName), LogMessageType.Info);
                LogException(ex);
            }
            // Every failure, timeout or other, is logged and returned as false rather than thrown.
            return false;
        }

        public static Type Deserialize<Type>(string xml)
        {
            // The type parameter named Type hides System.Type inside this method; a null or empty
            // string gives the default of that type instead of a parse error.
            if (string.IsNullOrEmpty(xml))
            {
                return default(Type);
            }
            // A new serializer per call; malformed XML makes Deserialize throw
            // InvalidOperationException, which Frame catches and logs.
            var xmlSerializer = new XmlSerializer(typeof(Type));
            Type ret = default(Type);
            using (var sr = new StringReader(xml))
            {
                using (var xr = XmlReader.Create(sr, new XmlReaderSettings()))
                {
                    ret = (Type)xmlSerializer.Deserialize(xr);
                }
            }
            return ret;
        }

        /// <summary>
        /// Outcome of one read: a message was read, the pipe could not be connected or read, or it
        /// was connected but had no message.
        /// </summary>
        private enum ReadResult
        {
            Success,
            Failure,
            NoData
        };

        private ReadResult Read(ref T obj)
        {
            string messageData = string.Empty;
            ReadResult messageResult = ReadString(ref messageData);
            // messageData stays empty unless a message was read, so on NoData or Failure obj
            // becomes default(T) and no ObjectReceived is raised.
            obj = Deserialize<T>(messageData);
            if (ReadResult.Success == messageResult)
            {
                OnObjectReceived(new ObjectReceivedEventArgs<T>(obj));
            }

            return messageResult;
        }

        /// <summary>
        /// Static, so one lock is shared by every Client of the same T, while each client keeps its
        /// own queue.
        /// </summary>
        private static readonly object s_bufferLock = new object();

        private ReadResult ReadString(ref string messageData)
        {
            // Ensure that the named pipe has been created
            if (null == m_namedPipe)
            {
                // Only creates the stream object; connecting happens just below.
                CreatePipe();
            }

            // Ensure that the pipe is connected
            if (!m_namedPipe.IsConnected || !PipeIsConnected(m_namedPipe.SafePipeHandle))
            {
                Log("A read from a disconnected pipe was requested, attempting to connect..", LogMessageType.Info);
                // The peek is checked as well as IsConnected, so a pipe the peek fails on is
                // reconnected too.
                if (!ConnectPipe())
                {
                    return ReadResult.Failure;
                }
            }

            // Read a message from the named pipe
            if (m_namedPipe.IsConnected && m_namedPipe.CanRead)
            {
                // Check that the named pipe contains data
                if (!PipeHasData(m_namedPipe.SafePipeHandle))
                {
                    // Returning before reading keeps the worker from blocking on an empty pipe.
                    return ReadResult.NoData;
                }

                try
                {
                    // Read message length (characters)
                    byte[] buffer = new byte[sizeof(int)];
                    ReadFully(buffer);
                    // The prefix is an Int32 in the machine's byte order and counts characters,
                    // not bytes: the message "hi" is sent as 2 followed by 4 bytes.
                    int charCount = BitConverter.ToInt32(buffer, 0);
                    // Lengths that would overflow when doubled to a byte count, anything above
                    // 1,073,741,823, are rejected.
                    if (charCount > int.MaxValue / sizeof(char))
                    {
                        throw new IOException(string.Format("Invalid message length [{0}] read from pipe.", charCount));
                    }

                    // Read message body
                    int byteCount = charCount * sizeof(char);
                    // A zero or negative length reads no body and counts as NoData.
                    if (0 < charCount)
                    {
                        Log(string.Format("Reading [{0}] bytes from pipe..", byteCount), LogMessageType.Info);
                        buffer = new byte[byteCount];
                        ReadFully(buffer);
                        char[] chars = new char[charCount];
                        // The bytes are copied as UTF-16 code units in machine byte order.
                        Buffer.BlockCopy(buffer, 0, chars, 0, buffer.Length);
                        messageData = new string(chars);
                        // With buffering on, the message is queued before MessageReceived is
                        // raised.
                        if (m_bufferMessages)
                        {
                            lock (s_bufferLock)
                            {
                                m_recvBuffer.Enqueue(messageData);
                            }
                        }
                        OnMessageReceived(new MessageReceivedEventArgs(messageData));

                        return ReadResult.Success;
                    }
                    else
                    {
                        return ReadResult.NoData;
                    }
                }
                catch (IOException ex)
                {
                    // An IOException, including a closed pipe reported by ReadFully, replaces the
                    // pipe with a new unconnected one so the next poll reconnects; the call then
                    // returns Failure.
                    LogException(ex);
                    // could be timed out, restart the pipe
                    CreatePipe();
                }
            }

            return ReadResult.Failure;
        }

        private void ReadFully(byte[] buffer)
        {
            // A pipe read may return fewer bytes than asked for; 0 means the pipe was closed
            int offset = 0;
            // Each Read fills from the current offset; the IOException thrown on a 0 return is
            // handled in ReadString, which resets the pipe.
            while (offset < buffer.Length)
            {
                int read = m_namedPipe.Read(buffer, offset, buffer.Length - offset);
                if (0 == read)
                {
                    throw new IOException("Pipe closed while reading a message.");
                }
                offset += read;
            }
        }

        /// <summary>
        /// Starts a pipe tread to maintain a connection to the server.
        /// </summary>
        public void Start()
        {
            // Ensure that the pipe name has been set
            if (string.Empty == m_namedPipeName)
            {
                // Only the pipe name is checked; an empty host passes here.
                throw new ArgumentException("Pipe name not specified.");
            }

            StartWorkerThread();
        }

        /// <summary>
        /// Stops the pipe thread.
        /// </summary>
        public void Stop()
        {
            // The client can be started again afterwards with Start or Connect.
            StopWorkerThread();
        }

        /// <summary>
        /// Connects the client to the server.
        /// </summary>
        /// <param name="host">The named pipe host.</param> 
        /// <param name="pipe">The named pipe name.</param>
        /// <param name="asynchronous">Whether the operation to connect to the named pipe and start receiving data messages be carried out asynchronously.</param>
        /// <returns>True if the named pipe was connected synchronously, false otherwise.</returns>
        public bool Connect(string host, string pipe, bool asynchronous)
        {
            bool connected = false;
            m_namedPipeHost = host;
            m_namedPipeName = pipe;

            // Asynchronous mode skips the name check and the connect here; the worker connects on
            // its first pass, which runs before its first sleep.
            if (!asynchronous)
            {
                // Ensure that the pipe name has been set
                if (string.Empty == m_namedPipeName)
                {
                    throw new ArgumentException("Pipe name not specified.");
                }

                connected = ConnectPipe();
            }

            // A failed synchronous connect starts no worker and returns false.
            if (connected || asynchronous)
            {
                // Start the pipe worker thread
                Start();
            }

            // Always false in asynchronous mode, even if the worker later connects.
            return connected;
        }

        /// <summary>
        /// Gets the current pipe message count.
        /// </summary>
        /// <returns>The message count.</returns>
        public int MessageCount()
        {
            // Counts queued messages only, which stays zero unless BufferMessages is on.
            lock (s_bufferLock)
            {
                return m_recvBuffer.Count;
            }
        }

        /// <summary>
        /// Reads a message from the pipe.
        /// </summary>
        /// <returns>The message.</returns>
        public string ReadMessage()
        {
            lock (s_bufferLock)
            {
                // Dequeue throws InvalidOperationException on an empty queue, so check
                // MessageCount first.
                return m_recvBuffer.Dequeue();
            }
        }

        /// <summary>
        /// Clears all messages from the pipe.
        /// </summary>
        public void ClearMessages()
        {
            lock (s_bufferLock)
            {
                m_recvBuffer.Clear();
            }
        }

    }
}
