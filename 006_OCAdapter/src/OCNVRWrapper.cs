using System;
using System.Linq;
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// One recorder server of the base server with the driver adapter that serves it. The adapter
    /// is null when no loaded driver has the server's adapter type.
    /// </summary>
    public class OCNVRWrapper
    {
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
            try
            {
                _result = _adapter.Login(cred._host_and_port, cred._username, cred._password, cred._authMode, timeout);
                if (_result != LoginResult.Success)
                    _error = _adapter.GetErrorString();
            }
            catch (Exception e)
            {
                _error = e.Message;
                _result = LoginResult.ServerUnreachable;
            }
            return _result;
        }

        internal void Logout()
        {
            if (IsLoggedIn)
                _adapter.Logout();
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
