using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CameraStandIn;

namespace SUNAPI.Tests
{
    // Starts the stand-in camera in-process on a free port of 127.0.0.1, with the data file it ships
    // or the one given.
    sealed class StandIn : IDisposable
    {
        public readonly StandInCamera Camera;
        public readonly IPEndPoint EndPoint;

        public StandIn(bool basicAuth = false, string dataFile = null)
        {
            int port = FreePort();
            Camera = new StandInCamera(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.txt"), basicAuth);
            Camera.Start(port);
            EndPoint = new IPEndPoint(IPAddress.Loopback, port);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public string Host { get { return EndPoint.ToString(); } }

        public void Dispose()
        {
            Camera.Stop();
        }

        // Polls until the value is there; the driver answers many calls with null until its
        // background read has arrived.
        public static T WaitFor<T>(Func<T> get) where T : class
        {
            for (int i = 0; i < 100; i++)
            {
                var v = get();
                if (v != null)
                {
                    return v;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        public static bool WaitUntil(Func<bool> cond)
        {
            return WaitFor(() => cond() ? "" : null) != null;
        }

        // camera.txt holds its recordings in the camera's local time, which is this machine's.
        public static readonly DateTimeOffset Hour10 = new DateTimeOffset(new DateTime(2026, 1, 5, 10, 0, 0, DateTimeKind.Local)).ToUniversalTime();
    }
}
