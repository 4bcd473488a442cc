using System;
using System.Collections.Generic;
using System.Linq;
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// One recorder server of the base server with the driver adapter that serves it. The adapter
    /// is null when no loaded driver has the server's adapter type. Adapters come from the
    /// process-wide OCAdapterCache, so one that is logged in stays logged in for the process and
    /// is shared by every later session.
    /// </summary>
    public class OCNVRWrapper
    {
        private static HashSet<INVRAdapter> _loggedIn = new HashSet<INVRAdapter>();
        private ServerInfo _info;
        private INVRAdapter _adapter;
        private LoginResult _result = LoginResult.ERROR_INVALID;
        private string _error = "";

        internal OCNVRWrapper(ServerInfo info, INVRAdapter adapter)
        {
            _info = info;
            _adapter = adapter;
        }

        public ServerInfo Info { get { return _info; } }
        public INVRAdapter Adapter { get { return _adapter; } }
        public LoginResult LoginResult { get { return _result; } }
        public bool IsLoggedIn { get { return _adapter != null && _result == LoginResult.Success; } }
        public string Error { get { return _error; } }

        internal LoginResult Login(TimeSpan timeout)
        {
            if (_adapter == null)
            {
                _error = "no driver for adapter type " + _info.AdapterType;
                return _result = LoginResult.ERROR_INVALID;
            }
            OCAdapterCache.AdapterCredentials cred = new OCAdapterCache.AdapterCredentials(_info);
            lock (_loggedIn)
            {
                if (_loggedIn.Contains(_adapter))
                    return _result = LoginResult.Success;
                try
                {
                    _result = _adapter.Login(cred._host_and_port, cred._username, cred._password, cred._authMode, timeout);
                    if (_result == LoginResult.Success)
                        _loggedIn.Add(_adapter);
                    else
                        _error = _adapter.GetErrorString();
                }
                catch (Exception e)
                {
                    _error = e.Message;
                    _result = LoginResult.ServerUnreachable;
                }
            }
            return _result;
        }

        /// <summary>
        /// Leaves the shared adapter logged in for the next session.
        /// </summary>
        internal void Logout()
        {
            _result = LoginResult.ERROR_INVALID;
        }

        internal ICamera GetCamera(string guid)
        {
            return IsLoggedIn ? _adapter.GetCameraById(guid) : null;
        }

        internal IAlert GetAlert(string guid)
        {
            return IsLoggedIn ? _adapter.Alerts().FirstOrDefault(a => string.Equals(a.GetID(), guid, StringComparison.OrdinalIgnoreCase)) : null;
        }

        public override string ToString()
        {
            return _info.Label;
        }
    }
}
