/*
 * Connects the host application to one SUNAPI camera through the driver library and exposes it as
 * the adapter's only device. GetEP turns host strings into IP endpoints. Detect and Login each
 * start an asynchronous driver call, then block on an AutoResetEvent until the matching callback
 * stores its result and signals, or the timeout passes. A successful Login keeps the camera
 * wrapper in Camera, which GetCameraById and Cameras read; before that, both return nothing.
 * Failure text goes into LastError, which GetErrorString returns, and the mic, speaker, trigger,
 * input, relay and alert lists are always empty.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net;
using System.Linq;
using System.Runtime.InteropServices;
using Veldezo;
using SUNAPIDriver;
using System.Collections.Generic;

namespace SUNAPIAdapter
{
    [ComVisible(true)]
    public class SUNAPIAdapter : INVRAdapter
    {
        internal static string Protocol_Name = "SUNAPI";
        internal static string Product_Name = "ZaldaLia SUNAPI Driver V1.0";
        /// <summary>
        /// Holds the latest failure text; successful calls do not clear it, so it can still
        /// describe an earlier failure.
        /// </summary>
        internal string LastError { get; set; }
        private SUNAPICamera Camera;
        /// <summary>
        /// Signalled by onDetect; Detect resets it before starting, so a signal left over from an
        /// earlier call cannot end the wait early.
        /// </summary>
        private AutoResetEvent _detectComplete = new AutoResetEvent(false);
        private bool? _detectOK = null;
        private AutoResetEvent _loginEvent = new AutoResetEvent(false);
        private bool? _loginResult = null;
        private SUNAPIUserRights Rights = new SUNAPIUserRights();

        /// <summary>
        /// Driver callback for Detect: the result must be stored before Set, because Detect reads
        /// _detectOK as soon as its wait returns.
        /// </summary>
        private void onDetect(bool ok, object context, string msg)
        {
            _detectOK = ok;
            _detectComplete.Set();
        }

        private System.Net.IPEndPoint GetEP(string host)
        {
            Uri uri;

            if (Uri.TryCreate("http://" + host, UriKind.Absolute, out uri))
            {
                IPAddress ip = null;

                // A literal address is used as it is; only a name goes to DNS.
                if (!IPAddress.TryParse(uri.Host, out ip))
                {
                    try
                    {
                        var ips = Dns.GetHostEntry(uri.Host);
                        // Only an IPv4 address is taken from the DNS result; a host with only IPv6
                        // records, or a name that does not resolve, gives null.
                        ip = ips.AddressList.Where(e => !e.IsIPv6LinkLocal && e.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).FirstOrDefault();
                    }
                    catch (System.Net.Sockets.SocketException)
                    {
                    }
                }

                if (ip == null)
                {
                    LastError = "Unable to Parse IP Address";
                    return null;
                }

                return new IPEndPoint(ip, uri.Port);
            }
            else
            {
                // A string Uri cannot parse returns null without setting LastError; callers set it
                // themselves.
                return null;
            }
        }

        public bool Detect(string host, TimeSpan timeout)
        {
            _detectComplete.Reset();

            IPEndPoint ep = GetEP(host);

            if (ep == null)
            {
                LastError = "Unable to Parse IP Address";
                return false;
            }

            SUNAPIDriver.SUNAPICamera ca = new SUNAPIDriver.SUNAPICamera();

            // A separate driver instance is used only for probing and is not kept as Camera.
            ca.Detect(ep, onDetect, null);

            if (!_detectComplete.WaitOne(timeout))
            {
                LastError = "Timeout Waiting for Detect";
                return false;
            }

            return _detectOK.Value;
        }

        /// <summary>
        /// Driver login callback: on failure the driver's message becomes LastError, and the result
        /// is stored before the event is signalled so Login sees it.
        /// </summary>
        private void onLoggedIn(bool ok, object context, string result)
        {
            _loginResult = ok;
            if (!ok)
            {
                LastError = result;
            }
            _loginEvent.Set();
        }

        /// <summary>
        /// Each call replaces Camera with a new wrapper and driver, so a camera returned earlier
        /// belongs to the old session; a call that fails leaves no camera.
        /// </summary>
        public LoginResult Login(string host, string user, string pass, Veldezo.Authentication auth, TimeSpan timeout)
        {
            _loginEvent.Reset();

            Camera = new SUNAPICamera();

            Camera._camera = new SUNAPIDriver.SUNAPICamera();

            IPEndPoint ep = GetEP(host);

            if (ep == null)
            {
                Camera = null;
                LastError = "Unable to Parse IP Address";
                return LoginResult.ServerUnreachable;
            }

            Camera._camera.Login(ep, user, pass, onLoggedIn, this);

            if (!_loginEvent.WaitOne(timeout))
            {
                // On timeout the pending driver login is cancelled and the wrapper dropped, so
                // Cameras() stays empty.
                Camera._camera.CancelLogin();
                Camera = null;
                LastError = "Timeout waiting for login response";
                return LoginResult.ServerUnreachable;
            }

            if ((_loginResult.HasValue) && (_loginResult.Value == true))
            {
                // Credentials and endpoint are stored on the wrapper only after success, and
                // LoadStreams then builds one stream wrapper per driver live stream.
                Camera.User = user;
                Camera.Pass = pass;
                Camera.Host = ep;
                Camera.LoadStreams();
                return LoginResult.Success;
            }
            else
            {
                Camera = null;
                // A refused login is also reported as ServerUnreachable; the driver's reason is in
                // LastError.
                return LoginResult.ServerUnreachable;
            }
        }

        public string GetErrorString()
        {
            return LastError;
        }

        public void Logout()
        {
        }

        public void Shutdown()
        {
        }

        public string Protocol()
        {
            return Protocol_Name;
        }

        public string ServerProductName()
        {
            return Product_Name;
        }

        public ICamera GetCameraById(string id)
        {
            if (Camera == null) return null;

            // CompareTo returning zero means the id matches the single camera's driver ID; any
            // other id gives null.
            if (id.CompareTo(Camera.GetID()) == 0)
            {
                return Camera;
            }

            return null;
        }

        public IEnumerable<ICamera> Cameras()
        {
            List<ICamera> cameras = new List<ICamera>();
            // The list is empty until a login succeeds.
            if (Camera != null) cameras.Add(Camera);
            return cameras;
        }

        public IEnumerable<IMicrophone> Mics()
        {
            return new List<IMicrophone>();
        }

        public IEnumerable<ISpeaker> Speakers()
        {
            return new List<ISpeaker>();
        }

        public IEnumerable<ITrigger> Triggers()
        {
            return new List<ITrigger>();
        }

        public IEnumerable<IInput> Inputs()
        {
            return new List<IInput>();
        }

        public IEnumerable<IRelay> Relays()
        {
            return new List<IRelay>();
        }

        public IEnumerable<IAlert> Alerts()
        {
            return new List<IAlert>();
        }

        public IUserRights UserRights()
        {
            return Rights;
        }

        /// <summary>
        /// Grants every log-off request without checking its arguments.
        /// </summary>
        public bool GetClientLogOffPrivilege(string username, string password, byte type)
        {
            return true;
        }
    }
}
