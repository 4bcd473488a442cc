// Stand-in for the IP camera that SUNAPIDriver talks to; the real device cannot be had here.
// A plain HTTP server on 127.0.0.1 with Digest (or Basic) authentication that answers the
// /stw-cgi/ requests the driver makes, in the text and XML formats the driver parses. Device info,
// profiles and recordings come from a data file (camera.txt); PTZ commands change its zoom, pan
// and tilt. Usage: CameraStandIn PORT [DATAFILE] [basic]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CameraStandIn
{
    public class StandInCamera
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        const string Realm = "StandInCamera";
        readonly Dictionary<string, string> _info = new Dictionary<string, string>();
        readonly List<string[]> _profiles = new List<string[]>();
        readonly List<Tuple<DateTime, DateTime, string>> _recordings = new List<Tuple<DateTime, DateTime, string>>();
        readonly string _nonce = Guid.NewGuid().ToString("N");
        readonly bool _basic;
        HttpListener _listener;

        public double Zoom { get; private set; }
        public double Pan { get; private set; }
        public double Tilt { get; private set; }
        public string User { get { return _info["User"]; } }
        public string Password { get { return _info["Password"]; } }

        public StandInCamera(string dataFile, bool basicAuth)
        {
            _basic = basicAuth;
            foreach (var raw in File.ReadAllLines(dataFile))
            {
                var line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq), val = line.Substring(eq + 1);
                var parts = val.Split('|');
                if (key == "Profile")
                {
                    _profiles.Add(parts);
                }
                else if (key == "Recording")
                {
                    _recordings.Add(Tuple.Create(ParseTime(parts[0]), ParseTime(parts[1]), parts[2]));
                }
                else
                {
                    _info[key] = val;
                }
            }
            Zoom = double.Parse(_info["Zoom"], CultureInfo.InvariantCulture);
        }

        static DateTime ParseTime(string s)
        {
            return DateTime.ParseExact(s, TimeFormat, CultureInfo.InvariantCulture);
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            _listener.Close();
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // stopped
            }
            var resp = ctx.Response;
            int status = 200;
            string body;
            try
            {
                lock (this)
                {
                    if (!Authorized(ctx.Request))
                    {
                        status = 401;
                        body = "Unauthorized";
                        resp.AddHeader("WWW-Authenticate", _basic ? "Basic realm=\"" + Realm + "\""
                            : "Digest realm=\"" + Realm + "\", nonce=\"" + _nonce + "\", qop=\"auth\", algorithm=MD5");
                    }
                    else
                    {
                        body = Answer(ctx.Request.Url.AbsolutePath, ctx.Request.QueryString);
                        if (body == null)
                        {
                            status = 404;
                            body = "NG\r\nError Code: 608\r\n";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                status = 400;
                body = "NG\r\n" + e.Message + "\r\n";
            }
            Console.WriteLine("{0} {1} -> {2}", ctx.Request.HttpMethod, ctx.Request.RawUrl, status);
            var bytes = Encoding.UTF8.GetBytes(body);
            resp.StatusCode = status;
            resp.ContentType = body.StartsWith("<?xml") ? "text/xml" : "text/plain";
            resp.ContentLength64 = bytes.Length;
            resp.OutputStream.Write(bytes, 0, bytes.Length);
            resp.Close();
        }

        bool Authorized(HttpListenerRequest req)
        {
            string auth = req.Headers["Authorization"];
            if (auth == null)
            {
                return false;
            }
            if (auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
                return pair == User + ":" + Password;
            }
            if (_basic || !auth.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            var f = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(auth.Substring(7), "(\\w+)\\s*=\\s*(?:\"([^\"]*)\"|([^,\\s]*))"))
            {
                f[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            }
            string v;
            if (!f.TryGetValue("username", out v) || v != User || !f.TryGetValue("nonce", out v) || v != _nonce
                || !f.ContainsKey("uri") || !f.ContainsKey("response"))
            {
                return false;
            }
            string ha1 = Md5(User + ":" + Realm + ":" + Password);
            string ha2 = Md5(req.HttpMethod + ":" + f["uri"]);
            string expected = f.ContainsKey("qop")
                ? Md5(ha1 + ":" + _nonce + ":" + f["nc"] + ":" + f["cnonce"] + ":" + f["qop"] + ":" + ha2)
                : Md5(ha1 + ":" + _nonce + ":" + ha2);
            return expected == f["response"].ToLowerInvariant();
        }

        static string Md5(string s)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }

        string Answer(string path, System.Collections.Specialized.NameValueCollection q)
        {
            string sub = q["msubmenu"];
            var sb = new StringBuilder();
            switch (path)
            {
                case "/stw-cgi/system.cgi":
                    if (sub == "deviceinfo")
                    {
                        foreach (var k in new[] { "Model", "SerialNumber", "FirmwareVersion", "DeviceName", "DeviceDescription", "ConnectedMACAddress" })
                        {
                            sb.Append(k + "=" + _info[k] + "\r\n");
                        }
                        return sb.ToString();
                    }
                    if (sub == "date")
                    {
                        return "LocalTime=" + DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture) + "\r\nUTCTime="
                            + DateTime.UtcNow.ToString(TimeFormat, CultureInfo.InvariantCulture) + "\r\n";
                    }
                    return null;
                case "/stw-cgi/network.cgi":
                    return sub == "rtsp" ? "Timeout=60\r\nPort=" + _info["RTSPPort"] + "\r\n" : null;
                case "/stw-cgi/media.cgi":
                    if (sub == "videoprofile")
                    {
                        foreach (var p in _profiles)
                        {
                            string pre = "Channel.0.Profile." + p[0] + ".";
                            sb.Append(pre + "Name=" + p[1] + "\r\n" + pre + "EncodingType=" + p[2] + "\r\n" + pre + "Resolution=" + p[3] + "\r\n");
                        }
                        return sb.ToString();
                    }
                    return sub == "videoprofilepolicy" ? "Channel.0.DefaultProfile=" + _info["DefaultProfile"] + "\r\n" : null;
                case "/stw-cgi/attributes.cgi":
                    // AbsoluteZoom and RelativeZoom are always reported as True, whatever the data
                    // file holds; only AreaZoom and the channel number come from it. A real camera
                    // reports what its own model supports.
                    return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n"
                        + "<capabilities xmlns=\"http://www.samsungtechwin.com/AttributesSchema\"><attributes>"
                        + "<group name=\"PTZSupport\"><category name=\"Support\"><channel number=\"" + _info["PTZChannel"] + "\">"
                        + "<attribute name=\"AreaZoom\" type=\"bool\" value=\"" + _info["AreaZoom"] + "\"/>"
                        + "<attribute name=\"AbsoluteZoom\" type=\"bool\" value=\"True\"/>"
                        + "<attribute name=\"RelativeZoom\" type=\"bool\" value=\"True\"/>"
                        + "</channel></category></group></attributes></capabilities>";
                case "/stw-cgi/ptzcontrol.cgi":
                    return Ptz(sub, q);
                case "/stw-cgi/recording.cgi":
                    return sub == "timeline" ? Timeline(ParseTime(q["FromDate"]), ParseTime(q["ToDate"])) : null;
            }
            return null;
        }

        string Ptz(string sub, System.Collections.Specialized.NameValueCollection q)
        {
            double max = double.Parse(_info["MaxZoom"], CultureInfo.InvariantCulture);
            double zoom = Zoom;
            if (sub == "relative")
            {
                zoom += int.Parse(q["Zoom"]);
            }
            else if (sub == "absolute")
            {
                zoom = int.Parse(q["Zoom"]);
            }
            else if (sub == "areazoom")
            {
                // The box is given in 1/10000 of the picture; its centre becomes the new centre
                // and the picture is magnified so that the box fills it.
                double x1 = int.Parse(q["X1"]) / 10000.0, x2 = int.Parse(q["X2"]) / 10000.0;
                double y1 = int.Parse(q["Y1"]) / 10000.0, y2 = int.Parse(q["Y2"]) / 10000.0;
                double fov = 60.0 / Zoom;
                Pan = (Pan + ((x1 + x2) / 2 - 0.5) * fov + 360) % 360;
                Tilt -= ((y1 + y2) / 2 - 0.5) * fov * 9 / 16;
                // The larger side of the box sets the magnification, and the floor of 1/MaxZoom
                // bounds it. Example: a box 0.25 wide and 0.2 high gives a factor of 1 / 0.25 = 4.
                double factor = 1 / Math.Max(Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1)), 1.0 / max);
                zoom = q["Type"] == "ZoomOut" ? zoom / factor : zoom * factor;
            }
            else
            {
                return null;
            }
            Zoom = Math.Min(max, Math.Max(1, zoom));
            Console.WriteLine("PTZ {0}: zoom {1:0.##}, pan {2:0.##}, tilt {3:0.##}", sub, Zoom, Pan, Tilt);
            return "OK\r\n";
        }

        // Recordings that overlap the range (its end excluded), newest first, three lines each.
        string Timeline(DateTime from, DateTime to)
        {
            var hits = _recordings.Where(r => r.Item1 < to && r.Item2 >= from).OrderByDescending(r => r.Item1).ToList();
            var sb = new StringBuilder("TotalCount=" + hits.Count + "\r\n");
            for (int i = 0; i < hits.Count; i++)
            {
                sb.Append("Result." + i + ".StartTime=" + hits[i].Item1.ToString(TimeFormat, CultureInfo.InvariantCulture) + "\r\n");
                sb.Append("Result." + i + ".EndTime=" + hits[i].Item2.ToString(TimeFormat, CultureInfo.InvariantCulture) + "\r\n");
                sb.Append("Result." + i + ".Type=" + hits[i].Item3 + "\r\n");
            }
            return sb.ToString();
        }

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: CameraStandIn PORT [DATAFILE] [basic]");
                return;
            }
            string data = args.Length > 1 && args[1] != "basic" ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.txt");
            var cam = new StandInCamera(data, args.Contains("basic"));
            cam.Start(int.Parse(args[0]));
            Console.WriteLine("Stand-in camera on http://127.0.0.1:{0}/ ({1} auth, data {2})", args[0], cam._basic ? "Basic" : "Digest", data);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
