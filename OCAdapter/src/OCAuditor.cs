/*
 * Sends audit strings to a private message queue on the adapter's host. Start chooses the queue
 * path, Log sends to it, and Stop or Dispose release it. Log does nothing before Start has created
 * the queue or after the queue is released.
 */
using System;
using System.Messaging;
using System.Net;

namespace OCAdapter
{
    public interface IOCAuditor2
    {
        string Create(string userGroup, string user, string sessionID, string machineIP);
        void Log(string logstring);
    }

    internal class OCAuditor : IOCAuditor, IOCAuditor2, IDisposable
    {
        private MessageQueue _outQueue;
        private string _prefix;

        public void Start(OCAdapter adapter)
        {
            try
            {
                _outQueue = new MessageQueue();
                _outQueue.Formatter = new XmlMessageFormatter(new[] { typeof(string) });

                // A failure from here on, such as a host name that cannot be resolved, is
                // swallowed by the catch below and leaves the queue created with no path set.
                var hostEntry = Dns.GetHostEntry(adapter.Hostname);

                if (hostEntry != null)
                {
                    bool bIsLocal = false;

                    foreach (var addr in hostEntry.AddressList)
                    {
                        // The host counts as local if any of its addresses is IPv6 link-local or
                        // 127.0.0.1. A local host's queue is reached by its local path; otherwise
                        // it is reached by a direct TCP format name built from the host name.
                        if (addr.IsIPv6LinkLocal || addr.ToString() == "127.0.0.1")
                        {
                            bIsLocal = true;
                            break;
                        }
                    }


                    if (bIsLocal)
                        _outQueue.Path = ".\\PRIVATE$\\onssieventqueue";
                    else
                        _outQueue.Path = "FormatName:DIRECT=TCP:" + adapter.Hostname + "\\PRIVATE$\\onssieventqueue";

                    _prefix = adapter._user + " at " + Environment.MachineName + " is ";
                }
            }
            catch (Exception)
            {
            }
        }

        public string Create(string userGroup, string user, string sessionID,
            string machineIP)
        {
            return userGroup + "|;" +
                user + "|;" +
                sessionID + "|;" +
                machineIP + "|;";
        }

        public void Log(string logstring)
        {
            try
            {
                // Send errors are caught and dropped, and the caller is not told.
                if (_outQueue != null)
                    _outQueue.Send(logstring);
            }
            catch (Exception)
            {
            }
        }

        public void Stop()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (_outQueue != null)
            {
                _outQueue.Dispose();
                _outQueue = null;
            }
        }

        public enum ActionTypes
        {
            Logins = 1
        } ;
    }
}
