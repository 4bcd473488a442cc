/*
 * Listens on a TCP port for text commands from any number of controllers. Start binds the port and
 * starts a background accept thread, and each accepted connection gets its own background thread
 * that reads lines until the peer closes or Stop closes the socket. The listener and the list of
 * open connections are shared by these threads under m_lock. Stop, which Start also calls first,
 * closes both, so a restart drops the old port and its connections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Veldezo
{
    /// <summary>
    /// Listener for matrix commands: a TCP port on which a controller tells this client which camera
    /// to show. Each command is one text line "password;cameraGuid". The listener raises
    /// OnNewCommand with both parts and answers "OK" when the password is the one it was started
    /// with (or given by SetPassword), otherwise "DENIED"; a line without ';' gets "ERROR".
    /// It listens on ListenAddress (127.0.0.1 unless the host program sets another).
    /// </summary>
    public class NetMatrixImpl
    {
        public delegate void NewCommand(string strPass, string strGuid);
        public event NewCommand OnNewCommand;

        public static string ListenAddress = "127.0.0.1";

        private readonly object m_lock = new object();
        private TcpListener m_listener;
        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        /// <summary>
        /// Volatile because connection threads read it while Start or SetPassword may replace it
        /// from another thread.
        /// </summary>
        private volatile string m_strPassword = "";

        /// <summary>
        /// Stops an earlier listener first. Throws SocketException when the port is taken.
        /// </summary>
        public void Start(int port, string password)
        {
            Stop();
            m_strPassword = password ?? "";
            TcpListener listener = new TcpListener(IPAddress.Parse(ListenAddress), port);
            listener.Start();
            lock (m_lock)
                m_listener = listener;
            Thread acceptThread = new Thread(AcceptLoop);
            acceptThread.IsBackground = true;
            acceptThread.Name = "NetMatrix " + port;
            acceptThread.Start(listener);
        }

        public void SetPassword(string password)
        {
            m_strPassword = password ?? "";
        }

        /// <summary>
        /// Closes the port and every open connection.
        /// </summary>
        public void Stop()
        {
            lock (m_lock)
            {
                if (m_listener != null)
                {
                    m_listener.Stop();
                    m_listener = null;
                }
                foreach (TcpClient client in m_clients)
                    client.Close();
                m_clients.Clear();
            }
        }

        private void AcceptLoop(object state)
        {
            // The listener is passed in rather than read from m_listener, so each loop keeps the
            // socket it started with, even across a restart.
            TcpListener listener = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    // Stopping the listener makes the blocked accept throw, which ends this
                    // thread.
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                lock (m_lock)
                {
                    // A connection accepted just as Stop or a restart swapped the listener is
                    // closed here, so no connection outlives the listener it came in on.
                    if (m_listener != listener)
                    {
                        client.Close();
                        return;
                    }
                    m_clients.Add(client);
                }
                Thread clientThread = new Thread(ClientLoop);
                clientThread.IsBackground = true;
                clientThread.Start(client);
            }
        }

        private void ClientLoop(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                // Replies are written without a byte order mark, and AutoFlush sends each one at
                // once.
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
                writer.AutoFlush = true;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                        continue;
                    // The first ';' splits the line, so the password cannot contain one but the
                    // camera part can. Only the whole line is trimmed first, so "  secret ; 1234 "
                    // gives the password "secret " with its trailing space, which is DENIED
                    // against "secret", and the camera "1234".
                    int sep = line.IndexOf(';');
                    if (sep < 0)
                    {
                        writer.Write("ERROR\r\n");
                        continue;
                    }
                    string strPass = line.Substring(0, sep);
                    string strGuid = line.Substring(sep + 1).Trim();
                    // The handler gets every well-formed command whatever its password; only the
                    // reply shows the check. Its exceptions are logged so that one failing command
                    // does not end the connection, and the reply is still sent.
                    NewCommand handler = OnNewCommand;
                    if (handler != null)
                    {
                        try
                        {
                            handler(strPass, strGuid);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine("NetMatrix command failed: " + e.Message);
                        }
                    }
                    writer.Write(strPass == m_strPassword ? "OK\r\n" : "DENIED\r\n");
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                // Runs however the loop ends, including after Stop has already closed the client.
                lock (m_lock)
                    m_clients.Remove(client);
                client.Close();
            }
        }
    }

    public class NetMatrixHandlerException : Exception
    {
        public NetMatrixHandlerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
