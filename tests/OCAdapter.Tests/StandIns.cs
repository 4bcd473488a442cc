extern alias standin;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BaseServer = standin::BaseServerStandIn.BaseServer;

namespace OCAdapter.Tests
{
    /// <summary>
    /// Starts, in-process on free ports of 127.0.0.1, the base-server stand-in with its data file and
    /// the recorder stand-ins its servers point at (the SOAP recorder system and the camera; the SDK
    /// stand-in runs inside CayugaAdapter), and writes the drivers folder OCAdapter loads from.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public readonly string Host;
        public readonly string DriverPath;
        public readonly BaseServer Base;
        public readonly RecorderStandIn.RecorderSystem Recorders;
        private readonly CameraStandIn.StandInCamera _camera;
        private readonly IDisposable _base;
        private Process _xvfb;

        public StandIns()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            int recorderPort = FreePort(3), cameraPort = FreePort(1), basePort = FreePort(1);
            Recorders = new RecorderStandIn.RecorderSystem(Path.Combine(dir, "recorders.xml"));
            Recorders.Start(recorderPort);
            _camera = new CameraStandIn.StandInCamera(Path.Combine(dir, "camera.txt"), false);
            _camera.Start(cameraPort);

            Base = BaseServer.Load(Path.Combine(dir, "BaseServerData.json"));
            Base.S.Servers.Find(s => s.AdapterType == "Veldezo.NetEVSAdapter").PrimaryIPPort = recorderPort.ToString();
            Base.S.Servers.Find(s => s.AdapterType == "SUNAPIAdapter.SUNAPIAdapter").PrimaryIPPort = cameraPort.ToString();
            _base = standin::BaseServerStandIn.Program.Start(basePort, Base);
            Host = "127.0.0.1:" + basePort;

            // A folder holding only drivers.txt, whose lines lead to the drivers beside OCAdapter.
            DriverPath = Path.Combine(dir, "drivers");
            Directory.CreateDirectory(DriverPath);
            File.WriteAllText(Path.Combine(DriverPath, "drivers.txt"), "..\\Veldezo.dll\n..\\SUNAPIAdapter.dll\n..\\CayugaAdapter.dll\n");
        }

        public OCAdapter LogIn(string user, string password)
        {
            var adapter = new OCAdapter { DriverPath = DriverPath };
            Assert(adapter.Login(Host, user, password, Veldezo.Authentication.AUTH_BASIC, TimeSpan.FromSeconds(10)) == Veldezo.LoginResult.Success, adapter.GetErrorString());
            return adapter;
        }

        /// <summary>Windows Forms needs an X display: one of Xvfb's (no TCP) when there is none.</summary>
        public void NeedDisplay()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                int display = 90;
                while (File.Exists("/tmp/.X" + display + "-lock"))
                    display++;
                _xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + display + " -nolisten tcp") { UseShellExecute = false });
                for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
                    Thread.Sleep(100);
                Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
            }
            // A control would install its synchronization context on the test's thread, and the
            // WCF client would then post its replies there, where no message loop runs.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        private static void Assert(bool ok, string message)
        {
            if (!ok)
                throw new InvalidOperationException(message);
        }

        // The first of count consecutive free ports.
        private static int FreePort(int count)
        {
            while (true)
            {
                var first = new TcpListener(IPAddress.Loopback, 0);
                first.Start();
                int port = ((IPEndPoint)first.LocalEndpoint).Port;
                first.Stop();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        var l = new TcpListener(IPAddress.Loopback, port + i);
                        l.Start();
                        l.Stop();
                    }
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public void Dispose()
        {
            _base.Dispose();
            _camera.Stop();
            Recorders.Dispose();
            if (_xvfb != null)
            {
                // Terminated, not killed, so that Xvfb removes its lock file.
                Process.Start("kill", "-TERM " + _xvfb.Id).WaitForExit();
                _xvfb.WaitForExit(5000);
            }
        }
    }
}
