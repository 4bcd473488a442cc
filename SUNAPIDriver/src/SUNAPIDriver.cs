/*
 * Connects to one networked camera over HTTP: Detect probes it without credentials, and Login
 * fetches its identity with credentials and then, in order, its clock offset, live stream profiles
 * and attribute XML, from which the PTZ and storage helpers are built. Both run on a
 * BackgroundWorker and answer through a caller callback carrying success, the caller's context and
 * a message. The endpoint and credentials stored by Login are used by the later requests: the
 * blocking DownloadString and DownloadURI, and GETRequest, whose asynchronous replies pass through
 * checkResponse before reaching the callback in a SUNAPICallbackContext.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using System.Diagnostics;

namespace SUNAPIDriver
{
    /// <summary>
    /// Bundles one request's callback with the caller's context object so handlers can answer
    /// through Fail or Success; GETRequest also stores its WebClient here so Cancel can abort that
    /// download, and Login puts the credentials here for its worker.
    /// </summary>
    class SUNAPICallbackContext
    {
        /// <summary>
        /// Arguments are the success flag, the caller's context passed back unchanged, and a
        /// message or, when a GET succeeds, the response body.
        /// </summary>
        public Action<bool, object, string> _callback;
        public object _context;
        public WebClient _webClient;
        public IPEndPoint _host;
        public string User;
        public string Pass;

        internal void Fail(string msg)
        {
            _callback(false, _context, msg);
        }

        internal void Success()
        {
            _callback(true, _context, "");
        }

        internal void Success(string msg)
        {
            _callback(true, _context, msg);
        }
        
        internal void Cancel()
        {
            // Contexts made by Detect and Login have no WebClient, so Cancel does nothing for
            // them.
            if (_webClient != null)
            {
                _webClient.CancelAsync();
            }
        }
    }

    public class SUNAPICamera
    {
        string[] _sunapiServers = new string[]{
            "lighttpd"
        };
        WebClient _wc;
        internal string _user = "";
        internal string _pass = "";

        public string Model { get; private set; }
        public string Serial { get; private set; }
        public string Desc { get; private set; }
        public string MAC { get; private set; }
        /// <summary>
        /// Both parts come from ParseLoginResponse; before a login both are null and the result is
        /// a single space.
        /// </summary>
        public string ID { get { return Model + " " + MAC; } }
        XmlNamespaceManager _nsManager;
        XmlDocument _attributeDoc;
        internal IPEndPoint _ServerIP;
        /// <summary>
        /// Camera local time less UTC, set by GetDateTimeInfo during login; SUNAPIStorage uses it
        /// to send hour bounds and to read clip times.
        /// </summary>
        internal TimeSpan _offset;
        internal SUNAPILiveFeed _liveFeedProfiles;
        SUNAPIPTZ _ptz;
        SUNAPIStorage _storage;
        BackgroundWorker _detectThread;
        string _name;
        BackgroundWorker _loginThread;
        AutoResetEvent _gotLiveStreams;
        public SUNAPIPTZ PTZ { get { return _ptz; } }
        public SUNAPIStorage Storage { get { return _storage; } }
        /// <summary>
        /// A device name of exactly "Camera" counts as unnamed and is replaced, e.g. Model "M1"
        /// with MAC "AABB" gives "M1 AABB"; before login this returns null.
        /// </summary>
        public string Name
        {
            get
            {
                if (_name == "Camera")
                {
                    return Model + " " + MAC;
                }
                return _name;
            }
        }

        /// <summary>
        /// Looks through at most one level of InnerException, so a WebException wrapped once still
        /// counts; true only for an HTTP response whose status is 401, and false when the request
        /// got no response at all.
        /// </summary>
        public static bool IsUnauthorized(Exception e)
        {
            Exception ie = e;
            if (e.InnerException != null)
            {
                ie = e.InnerException;
            }
            WebException we = null;
            if (ie is WebException)
            {
                we = ie as WebException;
            }
            else
            {
                return false;
            }
            if (we.Response == null)
            {
                return false;
            }
            if ((we.Response as HttpWebResponse).StatusCode == HttpStatusCode.Unauthorized)
            {
                return true;
            }
            return false;
        }

        private void DetectThread(object param)
        {
            // The probe sends no credentials: a reply passes its body to the callback, a 401 still
            // counts as success with a null message because the device answered and wants a login,
            // and any other error reports false.
            SUNAPICallbackContext context = param as SUNAPICallbackContext;
            WebClient c = new WebClient();
            try
            {                
                var res = c.DownloadString(SUNAPIUrls.SystemInfo(context._host));
                context._callback(true, context._context, res);
            }
            catch(Exception e)
            {
                Trace.WriteLine(e.Message);

                if (IsUnauthorized(e))
                {
                    context._callback(true, context._context, null);
                }
                else
                {
                    context._callback(false, context._context, null);
                }
            }
        }

        /// <summary>
        /// Reads key=value lines into Model, Serial, device name, Desc and MAC, and passes when
        /// five lines matched those keys, as when each appears once. A line without '=' makes kv[1]
        /// throw, and the catch turns that into false.
        /// </summary>
        private bool ParseLoginResponse(string res)
        {
            try
            {

                Trace.WriteLine(res);
                var lines = res.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                int foundCount = 0;
                foreach (string line in lines)
                {
                    // The limit of 2 keeps any further '=' inside the value, so "a=b=c" gives key
                    // "a" and value "b=c".
                    var kv = line.Split(new char[] { '=' }, 2);
                    var key = kv[0];
                    var val = kv[1];
                    switch (key)
                    {
                        case "Model":
                            foundCount++;
                            Model = val;
                            break;
                        case "SerialNumber":
                            foundCount++;
                            Serial = val;
                            break;
                        case "DeviceName":
                            foundCount++;
                            _name = val;
                            break;
                        case "DeviceDescription":
                            foundCount++;
                            Desc = val;
                            break;
                        case "ConnectedMACAddress":
                            foundCount++;
                            // Colons are dropped, so "AA:BB:CC" becomes "AABBCC", the form used in
                            // ID and Name.
                            MAC = val.Replace(":", "");
                            break;
                    }
                }

                return foundCount == 5;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error parsing Login Response " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns at once; DetectThread runs on a new BackgroundWorker, so onComplete is called
        /// from that worker's thread, not the caller's.
        /// </summary>
        public void Detect(IPEndPoint endpoint, Action<bool, object, string> onComplete, object context)
        {
            var callbackContext = new SUNAPICallbackContext
            {
                _callback = onComplete,
                _context = context,
                _host = endpoint
            };
            lock (this)
            {
                _detectThread = new BackgroundWorker();
                _detectThread.DoWork += new DoWorkEventHandler(_detectThread_DoWork);
                _detectThread.RunWorkerAsync(callbackContext);
            }
        }

        void _detectThread_DoWork(object sender, DoWorkEventArgs e)
        {
            DetectThread(e.Argument);
        }
        public void CancelDetect()
        {
            lock (this)
            {
            }
        }
        Uri GetUri (string path)
        {
            return new Uri("http://" + _ServerIP.ToString() + path);
        }
        /// <summary>
        /// Replaces any earlier profile set and runs the synchronous discovery, which depends on
        /// _ServerIP and the credentials stored by Login.
        /// </summary>
        bool GetLiveProfiles()
        {
            _liveFeedProfiles = new SUNAPILiveFeed { _Parent = this };
            return _liveFeedProfiles.Discover();
        }
        /// <summary>
        /// Keeps the camera's UTC offset (LocalTime less UTCTime, to the minute), in which its
        /// recordings are asked for and read; a refused or unreadable reply fails login early.
        /// </summary>
        bool GetDateTimeInfo()
        {
            try
            {
                var resp = DownloadString(SUNAPIUrls.DateTimeConfig);
                Trace.WriteLine(resp);
                // The lambda takes the first line starting with key= and parses the rest with the
                // shared timestamp pattern; a missing key makes First throw and a malformed value
                // makes ParseExact throw, both caught below.
                Func<string, DateTime> time = key => DateTime.ParseExact(resp.Split('\r', '\n').First(l => l.StartsWith(key + "=")).Substring(key.Length + 1), SUNAPIUrls.TimestampPattern, System.Globalization.CultureInfo.InvariantCulture);
                // Rounding to whole minutes: LocalTime 10:30:00 against UTCTime 01:29:59 gives
                // 540.02 minutes, stored as nine hours.
                _offset = TimeSpan.FromMinutes(Math.Round((time("LocalTime") - time("UTCTime")).TotalMinutes));
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                return false;
            }
        }
        bool GetAttributes()
        {
            // Cleared first so a failed read leaves no document from an earlier login.
            _attributeDoc = null;
            try
            {
                var wc = new WebClient();
                wc.Credentials = new NetworkCredential(_user, _pass);
                var resp = wc.DownloadString(GetUri(SUNAPIUrls.CameraAttributes));
                _attributeDoc = new XmlDocument();
                _attributeDoc.LoadXml(resp);
                _nsManager = new XmlNamespaceManager(_attributeDoc.NameTable);
                // Every XPath in SUNAPIPTZ uses the "s" prefix bound here, so the reply's elements
                // must be in this namespace to match.
                _nsManager.AddNamespace("s", "http://www.samsungtechwin.com/AttributesSchema");
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                return false;
            }
        }

        bool ParseAttributes()
        {
            // The PTZ helper is rebuilt on each login; storage is created only after the PTZ parse
            // passes, and both hold this camera as _Parent to send their requests.
            _ptz = new SUNAPIPTZ();
            _ptz._Parent = this;

            if (!_ptz.Parse(_attributeDoc, _nsManager))
            {
                Trace.WriteLine("Failed to parse PTZ attributes");
                return false;
            }

            _storage = new SUNAPIStorage();
            _storage._Parent = this;
            return true;
        }

        /// <summary>
        /// The steps run in a fixed order: identity, then clock offset, then live profiles and
        /// attributes, which use the endpoint and credentials Login stored. The first failing step
        /// reports its own message and stops; exceptions, such as a 401 from the first request,
        /// report e.Message; success passes the raw system-info body.
        /// </summary>
        private void LoginThread(object context)
        { 
            SUNAPICallbackContext callbackContext = context as SUNAPICallbackContext;
            WebClient c = new WebClient();
            c.Credentials = new NetworkCredential(callbackContext.User, callbackContext.Pass);
            try
            {
                var res = c.DownloadString(SUNAPIUrls.SystemInfo(callbackContext._host));
                if (!ParseLoginResponse(res))
                {
                    callbackContext._callback(false, callbackContext._context, "Failed to parse login response");
                    return;
                }
                if (!GetDateTimeInfo())
                {
                    callbackContext._callback(false, callbackContext._context, "Failed to parse datetime info");
                    return;
                }
                if (!GetLiveProfiles())
                {
                    callbackContext._callback(false, callbackContext._context, "Failed to parse RTSP setup");
                    return;
                }
                if (!GetAttributes())
                {
                    callbackContext._callback(false, callbackContext._context, "Failed to read camera attributes");
                    return;
                }
                if (!ParseAttributes())
                {
                    callbackContext._callback(false, callbackContext._context, "Failed to parse camera attributes");
                    return;
                }
                callbackContext._callback(true, callbackContext._context, res);
            }
            catch (Exception e)
            {
                callbackContext._callback(false, callbackContext._context, e.Message);
            }
        }

        public void Login(IPEndPoint endpoint, string user, string pass, Action<bool, object, string> onComplete, object context)
        {
            var callbackContext = new SUNAPICallbackContext
            {
                _callback = onComplete,
                _context = context,
                _host = endpoint,
                User = user,
                Pass = pass,
            };
            // Stored before the worker starts so the helpers LoginThread calls, which read these
            // fields rather than the context, see this login's endpoint and credentials.
            this._ServerIP = endpoint;
            this._user = user;
            this._pass = pass;
            lock (this)
            {
                _loginThread = new BackgroundWorker();
                _loginThread.DoWork += new DoWorkEventHandler(_loginThread_DoWork);
                _loginThread.RunWorkerAsync(callbackContext);
            }
        }

        void _loginThread_DoWork(object sender, DoWorkEventArgs e)
        {
            LoginThread(e.Argument);
        }
        public void CancelLogin()
        {
            lock (this)
            {
                if (_wc != null)
                {
                    _wc.CancelAsync();
                }
            }
        }

        public SUNAPIStream[] LiveStreams
        {
            get
            {
                // lazy setup, shouldn't happen
                if (_liveFeedProfiles == null)
                {
                    // The event must exist before Discover starts, since its completion calls
                    // onGotLiveStreams, which sets it.
                    _gotLiveStreams = new AutoResetEvent(false);
                    _liveFeedProfiles = new SUNAPILiveFeed();
                    _liveFeedProfiles._Parent = this;
                    _liveFeedProfiles.Discover(onGotLiveStreams);
                    // The wait is bounded at 120 seconds; on timeout whatever streams the
                    // asynchronous discovery has gathered so far, possibly none, are returned.
                    _gotLiveStreams.WaitOne(TimeSpan.FromSeconds(120));
                }
                return _liveFeedProfiles.Streams;
            }
        }

        internal void onGotLiveStreams(bool res)
        {
            // The result flag is ignored; this only wakes the getter's wait.
            _gotLiveStreams.Set();
        }

        /// <summary>
        /// Error is checked before Cancelled and either is reported through Fail; only when this
        /// returns true may the caller read e.Result, which throws if the download failed.
        /// </summary>
        bool checkResponse(DownloadStringCompletedEventArgs e, SUNAPICallbackContext context)
        {
            if (e.Error != null)
            {
                context.Fail(e.Error.Message);
                _wc = null;
                return false;
            }
            if (e.Cancelled)
            {
                context.Fail("Cancelled");
                _wc = null;
                return false;
            }
            return true;
        }
        void gotLoginResponse(object sender, DownloadStringCompletedEventArgs e)
        {
            var context = e.UserState as SUNAPICallbackContext;
			try
            {
                if (!checkResponse(e, context))
                {
                    return;
                }

                context.Success("Verified credentials OK");
            }
            catch (Exception ex)
            {
                if (ex.InnerException is WebException)
                {
                    WebException we = ex.InnerException as WebException;
                    if((we.Response as HttpWebResponse).StatusCode == HttpStatusCode.Unauthorized)
                    {
                        context.Fail("Unathorized User");
                        _wc = null;
                        return;
                    }
                }
                context.Fail(ex.Message);
                _wc = null;
            }
        }

        private void gotProbeResponse(object sender, DownloadStringCompletedEventArgs e)
        {
            var context = e.UserState as SUNAPICallbackContext;
            try
            {
                // completed with unauthr means we're ok but need username/password
                if (e.Error is WebException)
                {
                    var probeResponse = (e.Error as WebException).Response as HttpWebResponse;
                    if (probeResponse != null && probeResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        context.Success("Unauth detect");
                        return;
                    }
                }
                // other error - failed to probe
                if (!checkResponse(e, context))
                {
                    return;
                }

                if (_wc.ResponseHeaders.AllKeys.Contains("Server"))
                {
                    string serverID = _wc.ResponseHeaders["Server"];
                    if (_sunapiServers.All(x => serverID.StartsWith(x)))
                    {
                        context.Success(e.Result);
                        _wc = null;
                        return;
                    }
                }
                context.Fail("Does not seem to be a Samsung Device");
            }
            catch (Exception ex)
            {
                if (ex.InnerException is WebException)
                {
                    WebException we = ex.InnerException as WebException;
                    if ((we.Response as HttpWebResponse).StatusCode == HttpStatusCode.Unauthorized)
                    {
                        context.Success("Unathorized User");
                        _wc = null;
                        return;
                    }
                }
                context.Fail(ex.Message);
                _wc = null;
            }
        }
        internal string DownloadString(string verb)
        {
            WebClient wc = new WebClient();
            wc.Credentials = new NetworkCredential(_user, _pass);
            return wc.DownloadString(new Uri("http://" + _ServerIP.ToString() + verb));
        }
        /// <summary>
        /// Same as DownloadString for a full URI built elsewhere, such as the storage worker's
        /// timeline query.
        /// </summary>
        internal string DownloadURI(Uri uri)
        {
            WebClient wc = new WebClient();
            wc.Credentials = new NetworkCredential(_user, _pass);
            return wc.DownloadString(uri);
        }

        /// <summary>
        /// Starts an asynchronous GET and returns its context so the caller can cancel; returns
        /// null before Login has set the endpoint, and callers that keep the result must allow for
        /// that. The reply reaches onDone through GETRequest_DownloadStringCompleted.
        /// </summary>
        internal SUNAPICallbackContext GETRequest(Uri uri, Action<bool, object, string> onDone, object context)
        {
            if (_ServerIP == null)
            {
                return null;
            }
            var callbackContext = new SUNAPICallbackContext
            {
                _callback = onDone,
                _context = context
            };

            WebClient wc = new WebClient();
            callbackContext._webClient = wc;
            wc.Credentials = new NetworkCredential(_user, _pass);
            wc.DownloadStringCompleted += new DownloadStringCompletedEventHandler(GETRequest_DownloadStringCompleted);
            wc.DownloadStringAsync(uri, callbackContext);
            return callbackContext;
        }
        internal SUNAPICallbackContext GETRequest(string verb, Action<bool, object, string> onDone, object context)
        {
            if (_ServerIP == null)
            {
                return null;
            }
            return GETRequest(new Uri("http://" + _ServerIP.ToString() + verb), onDone, context);
        }

        /// <summary>
        /// A body goes to Success, failures to Fail through checkResponse. Because the caller's
        /// callback runs inside the try, an exception it throws on success is caught and the same
        /// callback is then called again with false and that exception's message.
        /// </summary>
        private void GETRequest_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            var context = e.UserState as SUNAPICallbackContext;
            try
            {
                if (!checkResponse(e, context))
                {
                    return;
                }

                context.Success(e.Result);
            }
            catch (Exception ex)
            {
                context.Fail(ex.Message);
            }
        }

        public string GetPlaybackUrl()
        {
            return SUNAPIUrls.GetPlaybackUrl(this);
        }

        /// <summary>
        /// Turns two instants into an RTSP Range header with "Rate-Control: no". Each value is
        /// written in UTC, which the trailing Z (a literal character) says.
        /// </summary>
        public string GetRTSPPlayHeader(DateTimeOffset dtStart, DateTimeOffset dtEnd)
        {
            // The instant is converted to UTC before formatting, so 10:00:00 at +02:00 is written
            // with hour 08.
            string ds = dtStart.ToUniversalTime().ToString("yyyyMMddTHHmmssZ");
            string de = dtEnd.ToUniversalTime().ToString("yyyyMMddTHHmmssZ");
            return "Range: clock=" + ds + "-" + de + "\r\n" + "Rate-Control: no";
        }
    }


}
