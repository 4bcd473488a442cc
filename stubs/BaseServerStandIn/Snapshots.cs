// Stand-in for the base server: its snapshot files, GET http://127.0.0.1:port/OcularisService/Snapshots/<camera GUID>.jpg
// The real server keeps frames it took from the recorders; this one draws a frame that shows the
// source's label and the time it was asked for (there is no video here to take a frame from).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace BaseServerStandIn
{
    public class Snapshots : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly BaseServer _server;
        private readonly IDisposable _host;

        public Snapshots(BaseServer server, int port, IDisposable host)
        {
            _server = server;
            _host = host;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/OcularisService/Snapshots/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext c;
                try { c = _listener.GetContext(); }
                catch (Exception) { return; }
                string guid = Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(c.Request.Url.AbsolutePath));
                string label;
                lock (_server.S)
                    label = _server.S.Servers.SelectMany(s => s.Sources ?? new OCAdapter.OCService.SourceInfo[0])
                        .Where(s => string.Equals(s.GUID, guid, StringComparison.OrdinalIgnoreCase)).Select(s => s.Label).FirstOrDefault();
                if (label == null)
                    c.Response.StatusCode = 404;
                else
                    using (var bmp = new Bitmap(320, 240))
                    using (var g = Graphics.FromImage(bmp))
                    using (var ms = new MemoryStream())
                    {
                        g.Clear(Color.DimGray);
                        g.DrawString(label + "\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SystemFonts.DefaultFont, Brushes.White, 10, 10);
                        bmp.Save(ms, ImageFormat.Jpeg);
                        c.Response.ContentType = "image/jpeg";
                        c.Response.OutputStream.Write(ms.ToArray(), 0, (int)ms.Length);
                    }
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
            _host.Dispose();
        }
    }
}
