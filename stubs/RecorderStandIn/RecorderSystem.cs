// Stand-in for the SOAP recorder system that 005's NetEVSAdapter talks to: the management server
// (/ServerAPI/ServerCommandService.asmx), each recorder's command service and its status service.
// It is not the product: a small HTTP server on 127.0.0.1 that answers only the requests the adapter
// makes, with state read from a data file (recorders.xml) and changed by the requests it gets.
// It serves no branding page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace RecorderStandIn
{
    public class RecorderSystem : IDisposable
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string ServerNs = "http://videoos.net/2/XProtectCSServerCommand";
        const string RecorderNs = "http://videoos.net/2/XProtectCSRecorderCommand";
        const string StatusNs = "http://videoos.net/2/XProtectCSRecorderStatus";

        readonly XmlDocument m_data = new XmlDocument();
        readonly XmlNamespaceManager m_ns;
        readonly HttpListener m_listener = new HttpListener();
        readonly Dictionary<int, string> m_recorderByPort = new Dictionary<int, string>();
        readonly Dictionary<string, DateTime> m_tokens = new Dictionary<string, DateTime>();
        readonly List<KeyValuePair<string, DateTime>> m_occurrences = new List<KeyValuePair<string, DateTime>>();
        readonly Dictionary<string, DateTime> m_outputOnUntil = new Dictionary<string, DateTime>();
        readonly Dictionary<string, DateTime> m_patrolPausedUntil = new Dictionary<string, DateTime>();
        readonly Dictionary<string, bool> m_cameraError = new Dictionary<string, bool>();
        readonly Dictionary<Guid, Session> m_sessions = new Dictionary<Guid, Session>();
        long m_sequence;

        class Session { public string Recorder; public HashSet<string> Devices = new HashSet<string>(); public List<string> Changed = new List<string>(); }

        /// <summary>How long a patrol stays paused after a PTZ stop before the recorder resumes it.</summary>
        public TimeSpan PatrolResume = TimeSpan.FromSeconds(10);
        /// <summary>While false the management server answers 503 (the recorders stay up).</summary>
        public bool ServerOnline = true;
        public int Port { get; private set; }
        /// <summary>Where each request is written (operation, port, status), if set.</summary>
        public System.IO.TextWriter Log;
        public readonly List<string> FiredEvents = new List<string>();
        public readonly Dictionary<string, string> CurrentPreset = new Dictionary<string, string>();
        public readonly Dictionary<string, string> MonitorCamera = new Dictionary<string, string>();

        public RecorderSystem(string dataFile)
        {
            m_data.Load(dataFile);
            m_ns = new XmlNamespaceManager(m_data.NameTable);
            m_ns.AddNamespace("s", ServerNs);
            foreach (XmlNode o in m_data.SelectNodes("/s:RecorderSystem/s:AlertOccurrences/s:AlertOccurrence", m_ns))
                m_occurrences.Add(new KeyValuePair<string, DateTime>(Text(o, "AlertId"), Time(Text(o, "Time"))));
        }

        /// <summary>Listens on port (0: a free one) for the server and on the following ports (or free ones) for each recorder.</summary>
        public void Start(int port)
        {
            Port = port == 0 ? FreePort() : port;
            m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            int i = 0;
            foreach (XmlElement rec in Recorders())
            {
                int p = port == 0 ? FreePort() : port + ++i;
                m_recorderByPort[p] = Text(rec, "RecorderId");
                m_listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
                SetUri(rec, p);
            }
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Moves a recorder to a new port, as a failover recorder taking over would; the old port stops answering for it.</summary>
        public string FailOver(string recorderId)
        {
            int p = FreePort();
            lock (this)
            {
                foreach (int old in m_recorderByPort.Where(kv => kv.Value == recorderId).Select(kv => kv.Key).ToList())
                    m_recorderByPort.Remove(old);
                m_recorderByPort[p] = recorderId;
                m_listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
                SetUri(Recorders().First(r => Text(r, "RecorderId") == recorderId), p);
            }
            return "127.0.0.1:" + p;
        }

        public string RecorderAddress(string recorderId)
        {
            lock (this)
                return "127.0.0.1:" + m_recorderByPort.First(kv => kv.Value == recorderId).Key;
        }

        /// <summary>Changes the data while it runs, as the system's administrator would (e.g. a recorder added); the ports stay.</summary>
        public void Edit(Func<string, string> edit)
        {
            // The whole document is reloaded with the ports kept. A recorder added this way gets
            // no port or listener prefix until FailOver gives it one, so requests for it are
            // answered 404. In a running system, a new recorder serves at its own address.
            lock (this)
                m_data.LoadXml(edit(m_data.OuterXml));
        }

        /// <summary>A recorder restart: its status sessions end.</summary>
        public void RestartRecorder(string recorderId)
        {
            lock (this)
                foreach (Guid g in m_sessions.Where(kv => kv.Value.Recorder == recorderId).Select(kv => kv.Key).ToList())
                    m_sessions.Remove(g);
        }

        /// <summary>A camera reports an error (or that it is cleared); subscribed status sessions hear of it.</summary>
        public void SetCameraError(string cameraId, bool error)
        {
            lock (this)
            {
                m_cameraError[cameraId] = error;
                foreach (Session s in m_sessions.Values)
                    if (s.Devices.Contains(cameraId))
                        s.Changed.Add(cameraId);
            }
        }

        public bool OutputActive(string outputId)
        {
            lock (this)
            {
                DateTime until;
                return m_outputOnUntil.TryGetValue(outputId, out until) && until > DateTime.UtcNow;
            }
        }

        public bool Patrolling(string cameraId)
        {
            lock (this)
            {
                DateTime until;
                return !m_patrolPausedUntil.TryGetValue(cameraId, out until) || until <= DateTime.UtcNow;
            }
        }

        public void Dispose()
        {
            try { m_listener.Close(); } catch (ObjectDisposedException) { }
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                new Thread(() => Handle(ctx)) { IsBackground = true }.Start();
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string reply;
            try
            {
                string path = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
                string recorder;
                lock (this)
                    m_recorderByPort.TryGetValue(ctx.Request.Url.Port, out recorder);
                XmlElement op = null;
                if (ctx.Request.HttpMethod == "POST")
                {
                    XmlDocument req = new XmlDocument();
                    req.Load(ctx.Request.InputStream);
                    op = req.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                }
                if (op == null)
                    status = 404;
                else if (ctx.Request.Url.Port == Port && path == "/serverapi/servercommandservice.asmx")
                {
                    if (!ServerOnline)
                        status = 503;
                    else if (op.LocalName == "Login" && !Authorized(ctx.Request.Headers["Authorization"]))
                    {
                        status = 401;
                        ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"RecorderStandIn\"");
                    }
                }
                else if (recorder == null || (path != "/recordercommandservice/recordercommandservice.asmx" && path != "/recorderstatusservice/recorderstatusservice.asmx"))
                    status = 404;
                if (status != 200)
                    reply = "";
                else
                {
                    lock (this)
                        reply = recorder == null ? Server(op) : path.StartsWith("/recordercommand") ? RecorderCommand(recorder, op) : Status(recorder, op);
                    reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" + reply + "</soap:Body></soap:Envelope>";
                }
            }
            catch (Exception e)
            {
                status = 500;
                reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                    + SecurityElementEscape(e.Message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
            }
            if (Log != null)
                lock (Log)
                    Log.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + ctx.Request.Url.Port + " " + ctx.Request.Headers["SOAPAction"] + " -> " + status);
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        bool Authorized(string header)
        {
            if (header == null || !header.StartsWith("Basic "))
                return false;
            string[] up = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            return up.Length == 2 && m_data.SelectSingleNode("/s:RecorderSystem/s:Users/s:User[@Name='" + up[0].Replace("'", "") + "']", m_ns) is XmlElement u
                && u.GetAttribute("Password") == up[1];
        }

        void CheckToken(XmlElement op)
        {
            DateTime until;
            if (!m_tokens.TryGetValue(Text(op, "token"), out until) || until < DateTime.UtcNow)
                throw new InvalidOperationException("Invalid or expired token");
        }

        string Server(XmlElement op)
        {
            string name = op.LocalName, result = "";
            if (name == "Login")
            {
                string token = "TOKEN#" + Guid.NewGuid() + "#";
                m_tokens[token] = DateTime.UtcNow.AddHours(4);
                result = "<Token>" + token + "</Token><RegistrationTime>" + Stamp(DateTime.UtcNow) + "</RegistrationTime><TimeToLive><MicroSeconds>14400000000</MicroSeconds></TimeToLive>";
            }
            else
            {
                CheckToken(op);
                switch (name)
                {
                    case "GetConfiguration":
                        result = m_data.SelectSingleNode("/s:RecorderSystem/s:GetConfigurationResult", m_ns).InnerXml;
                        break;
                    case "GetProductInfo":
                        result = "<ProductName>" + Text(m_data.DocumentElement, "ProductName") + "</ProductName>";
                        break;
                    case "EventTrigger":
                        string id = Text(op, "eventId");
                        if (Config("AlertTypes/s:AlertTypeInfo[s:AlertTypeId='" + id + "']") != null)
                            m_occurrences.Add(new KeyValuePair<string, DateTime>(id, DateTime.UtcNow));
                        else if (Config("EventTypes/s:EventTypeInfo[s:EventTypeId='" + id + "']") == null)
                            throw new ArgumentException("Unknown event " + id);
                        FiredEvents.Add(id);
                        break;
                    case "AlertsGetAroundWithSpan":
                        result = AlertsAround(op);
                        break;
                    case "MatrixMonitorActivateCamera":
                        string monitor = Text(op, "matrixMonitorId"), camera = Text(op, "deviceId");
                        if (Config("MatrixMonitors/s:MatrixMonitorInfo[s:MatrixMonitorId='" + monitor + "']") == null || Camera(camera) == null)
                            throw new ArgumentException("Unknown matrix monitor or camera");
                        MonitorCamera[monitor] = camera;
                        break;
                    default:
                        result = Layouts(op);
                        break;
                }
            }
            return "<" + name + "Response xmlns=\"" + ServerNs + "\"><" + name + "Result>" + result + "</" + name + "Result></" + name + "Response>";
        }

        string AlertsAround(XmlElement op)
        {
            HashSet<string> ids = new HashSet<string>(op.SelectNodes("*[local-name()='alertIds']/*[local-name()='guid']").Cast<XmlNode>().Select(n => n.InnerText), StringComparer.OrdinalIgnoreCase);
            DateTime center = Time(Text(op, "centerTime"));
            DateTime from = center.AddTicks(-10 * long.Parse(Text(op, "maxTimeBefore", "MicroSeconds")));
            DateTime to = center.AddTicks(10 * long.Parse(Text(op, "maxTimeAfter", "MicroSeconds")));
            var mine = m_occurrences.Where(o => ids.Contains(o.Key)).OrderBy(o => o.Value).ToList();
            var before = mine.Where(o => o.Value < center && o.Value >= from).Reverse().Take(int.Parse(Text(op, "maxCountBefore"))).Reverse();
            var after = mine.Where(o => o.Value >= center && o.Value <= to).Take(int.Parse(Text(op, "maxCountAfter")));
            return string.Concat(before.Concat(after).Select(o => "<AlertOccurrence><AlertId>" + o.Key + "</AlertId><Time>" + Stamp(o.Value) + "</Time></AlertOccurrence>"));
        }

        string RecorderCommand(string recorder, XmlElement op)
        {
            CheckToken(op);
            string device = Text(op, "deviceId");
            switch (op.LocalName)
            {
                case "PresetMoveTo":
                    string preset = Text(op, "presetName");
                    if (Device(recorder, "Cameras/s:CameraInfo", device, "s:PtzSettings/s:Presets/s:PresetInfo[s:Name='" + preset.Replace("'", "") + "']") == null)
                        throw new ArgumentException("Unknown camera or preset");
                    CurrentPreset[device] = preset;
                    break;
                case "PTZMoveStop":
                    if (Device(recorder, "Cameras/s:CameraInfo", device, "s:PtzSettings[s:PtzEnabled='true']") == null)
                        throw new ArgumentException("Not a PTZ camera: " + device);
                    m_patrolPausedUntil[device] = DateTime.UtcNow + PatrolResume;
                    break;
                case "OutputActivate":
                case "OutputDeactivate":
                case "OutputTrigger":
                    if (Device(recorder, "Outputs/s:OutputInfo", device, ".") == null)
                        throw new ArgumentException("Unknown output " + device);
                    // No output hardware is switched, and an output is modelled only by how long
                    // it stays on. Activate holds until a Deactivate, Deactivate ends it at once,
                    // and Trigger lasts the given microseconds at 10 ticks each.
                    m_outputOnUntil[device] = op.LocalName == "OutputActivate" ? DateTime.MaxValue : op.LocalName == "OutputDeactivate" ? DateTime.MinValue
                        : DateTime.UtcNow.AddTicks((long)(10 * double.Parse(Text(op, "duration", "MicroSeconds"), CultureInfo.InvariantCulture)));
                    break;
                default:
                    throw new NotSupportedException(op.LocalName);
            }
            return "<" + op.LocalName + "Response xmlns=\"" + RecorderNs + "\" />";
        }

        /// <summary>
        /// The status service: a session per StartStatusSession; SubscribeDeviceStatus names its
        /// cameras; GetStatus returns, at once, the status of each subscribed camera that is new or
        /// changed since the last call.
        /// </summary>
        string Status(string recorder, XmlElement op)
        {
            CheckToken(op);
            string name = op.LocalName, result = "";
            Session s;
            if (name == "StartStatusSession")
            {
                Guid id = Guid.NewGuid();
                m_sessions[id] = new Session { Recorder = recorder };
                result = "<StartStatusSessionResult>" + id + "</StartStatusSessionResult>";
            }
            else if (!m_sessions.TryGetValue(new Guid(Text(op, "statusSessionId")), out s) || s.Recorder != recorder)
                throw new InvalidOperationException("Unknown status session");
            else if (name == "SubscribeDeviceStatus")
            {
                foreach (XmlNode g in op.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "deviceIds").ChildNodes)
                {
                    string id = new Guid(g.InnerText).ToString();
                    if (Device(recorder, "Cameras/s:CameraInfo", id, ".") == null)
                        throw new ArgumentException("Unknown device " + id);
                    s.Devices.Add(id);
                    s.Changed.Add(id);
                }
            }
            else if (name == "GetStatus")
            {
                result = "<GetStatusResult>" + string.Concat(s.Changed.Distinct().Select(id =>
                {
                    bool error;
                    m_cameraError.TryGetValue(id, out error);
                    // Apart from Error, every status field is fixed: started, enabled, licensed,
                    // recording and no motion. Every entry is also marked as a change, whereas a
                    // real recorder reports each camera's actual state.
                    return "<StatusBase i:type=\"a:CameraDeviceStatus\"><Time>" + Stamp(DateTime.UtcNow) + "</Time><SequenceNo>" + ++m_sequence
                        + "</SequenceNo><DeviceId>" + id + "</DeviceId><IsChange>true</IsChange><Started>true</Started><Enabled>true</Enabled><Error>"
                        + (error ? "true" : "false") + "</Error><Licensed>true</Licensed><Recording>true</Recording><Motion>false</Motion></StatusBase>";
                })) + "</GetStatusResult>";
                s.Changed.Clear();
            }
            else
                throw new NotSupportedException(name);
            return "<" + name + "Response xmlns=\"" + StatusNs + "\" xmlns:a=\"" + StatusNs + "\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">" + result + "</" + name + "Response>";
        }

        /// <summary>GetViewLayouts returns the view groups held; SetViewLayouts replaces them.</summary>
        string Layouts(XmlElement op)
        {
            XmlNode layouts = m_data.SelectSingleNode("/s:RecorderSystem/s:Layouts", m_ns);
            if (op.LocalName == "GetViewLayouts")
                return layouts.InnerXml;
            if (op.LocalName != "SetViewLayouts")
                throw new NotSupportedException(op.LocalName);
            XmlNode groups = op.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "viewGroups");
            layouts.RemoveAll();
            foreach (XmlElement g in groups.ChildNodes.OfType<XmlElement>())
                layouts.AppendChild(m_data.ImportNode(g, true));
            return "true";
        }

        IEnumerable<XmlElement> Recorders()
        {
            return m_data.SelectNodes("/s:RecorderSystem/s:GetConfigurationResult/s:Recorders/s:RecorderInfo", m_ns).Cast<XmlElement>();
        }

        XmlNode Config(string path)
        {
            return m_data.SelectSingleNode("/s:RecorderSystem/s:GetConfigurationResult/s:" + path, m_ns);
        }

        XmlNode Camera(string id)
        {
            return Config("Recorders/s:RecorderInfo/s:Cameras/s:CameraInfo[s:DeviceId='" + id + "']");
        }

        XmlNode Device(string recorder, string list, string id, string then)
        {
            return Config("Recorders/s:RecorderInfo[s:RecorderId='" + recorder + "']/s:" + list + "[s:DeviceId='" + id + "']/" + then);
        }

        void SetUri(XmlElement recorder, int port)
        {
            recorder.SelectSingleNode("s:WebServerUri", m_ns).InnerText = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>Text of a child path, matched by local name so requests and data read alike.</summary>
        static string Text(XmlNode node, params string[] path)
        {
            foreach (string p in path)
                node = node.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == p);
            return node.InnerText.Trim();
        }

        static DateTime Time(string s)
        {
            return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Utc);
        }

        static string Stamp(DateTime utc)
        {
            return utc.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }

        static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>RecorderStandIn.exe [port [data file]]: serves until killed.</summary>
        public static void Main(string[] args)
        {
            string data = args.Length > 1 ? args[1] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recorders.xml");
            RecorderSystem system = new RecorderSystem(data) { Log = Console.Out };
            system.Start(args.Length > 0 ? int.Parse(args[0]) : 8090);
            Console.WriteLine("Recorder stand-in: management server on 127.0.0.1:" + system.Port);
            foreach (XmlElement rec in system.Recorders())
                Console.WriteLine("  " + Text(rec, "Name") + " on " + Text(rec, "WebServerUri"));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
