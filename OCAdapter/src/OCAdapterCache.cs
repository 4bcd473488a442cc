/*
 * Keeps one shared adapter for each distinct set of connection details, for the whole process.
 * FindCachedAdapter builds a string key from the credentials and returns the adapter already
 * stored under that key. On a miss, it asks the given OCAdapter for a new adapter of the
 * credentials' type and stores it. One static lock guards the map, so lookup and insertion happen
 * as one step.
 */
using System.Collections.Generic;

namespace OCAdapter
{
    class OCAdapterCache
    {
        private static Dictionary<string, Veldezo.INVRAdapter> _adapterMap = new Dictionary<string, Veldezo.INVRAdapter>();
        private static object _mapLock = new object();

        public static Veldezo.INVRAdapter FindCachedAdapter(AdapterCredentials credentials, OCAdapter oc)
        {
            // Holding the lock across both the check and the creation keeps two threads from
            // creating adapters for the same key; the second Add would otherwise throw on a
            // duplicate key.
            lock (_mapLock)
            {
                string key = credentials.GetKey();
                if (_adapterMap.ContainsKey(key))
                {
                    return _adapterMap[key];
                }
                else
                {
                    return createAndStore(credentials, oc);
                }
            }
        }
        /// <summary>
        /// Runs only with _mapLock held. The oc argument matters only here, where its GetAdapter
        /// picks the adapter from the type string.
        /// </summary>
        private static Veldezo.INVRAdapter createAndStore(AdapterCredentials credentials, OCAdapter oc)
        {
            Veldezo.INVRAdapter adapter = oc.GetAdapter(credentials._type);
            _adapterMap.Add(credentials.GetKey(), adapter);
            return adapter;
        }

        public class AdapterCredentials
        {
            public string _type;
            public string _host_and_port;
            public string _username;
            public string _password;
            public Veldezo.Authentication _authMode;


            /// <summary>
            /// The port is appended only when it is present. Host "h" with port "80" gives "h:80",
            /// and with an empty port gives just "h".
            /// </summary>
            public AdapterCredentials(OCService.ServerInfo si)
            {
                this._host_and_port = si.PrimaryIPAddress;
                if (!string.IsNullOrEmpty(si.PrimaryIPPort))
                {
                    this._host_and_port = this._host_and_port + ":" + si.PrimaryIPPort;

                }
                this._username = si.UserName;
                this._password = si.Password;
                this._type = si.AdapterType;
                this._authMode = (Veldezo.Authentication)si.AuthenticationType;

            }

            /// <summary>
            /// Two credentials share a cached adapter only when all five fields match. For example,
            /// type "T", host "h:80", user "u", password "p" and auth mode A give "T/h:80/u/p/A".
            /// </summary>
            public string GetKey()
            {
                return this._type + "/" + this._host_and_port + "/" + this._username + "/" + this._password + "/" + this._authMode.ToString();
            }

        }


    }
}
