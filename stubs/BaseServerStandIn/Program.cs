// Stand-in for the base server (not the product): a WCF ServiceHost on 127.0.0.1 that serves the
// operations OCAdapter calls from the state in BaseServerData.json, keeping every change in memory,
// and its snapshot files over plain HTTP (Snapshots.cs).
// Start: mono BaseServerStandIn.exe [port] [data file]   (port 8740, data file beside the exe)
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace BaseServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8740;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaseServerData.json");
            Start(port, BaseServer.Load(data));
            Console.WriteLine("base server stand-in listening on http://127.0.0.1:" + port + "/OcularisService");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens the service at http://127.0.0.1:port/OcularisService over basicHttpBinding (security
        /// None) and the snapshot files below it; disposing the result closes both.
        /// </summary>
        public static IDisposable Start(int port, BaseServer server)
        {
            var host = new ServiceHost(server, new Uri("http://127.0.0.1:" + port + "/OcularisService"));
            host.AddServiceEndpoint(typeof(IOcularisService), new BasicHttpBinding { MaxReceivedMessageSize = 64 << 20, HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
            return new Snapshots(server, port, host);
        }
    }
}
