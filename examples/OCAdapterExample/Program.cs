/*
 * Logs in to a base server with Authentication.AUTH_BASIC and a 10 second limit, and prints the
 * result. It then prints each recorder with its address and login state and each camera with its
 * live URL, and logs out. Host, user and password come from the first three arguments when they
 * are given.
 */
using System;
using System.Linq;
using Veldezo;

namespace OCAdapterExample
{
    /// <summary>
    /// The client's part: creates OCAdapter, logs in to the base server and prints the recorder
    /// servers and cameras it got. Usage: OCAdapterExample [host:port] [user] [password]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1:8740";
            string user = args.Length > 1 ? args[1] : "admin";
            string pass = args.Length > 2 ? args[2] : "admin";

            var adapter = new OCAdapter.OCAdapter();
            LoginResult result = adapter.Login(host, user, pass, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(10));
            Console.WriteLine("login to " + host + " as " + user + ": " + result + " " + adapter.GetErrorString());
            // Exit code 1 on a failed login; Logout is not called in that case.
            if (result != LoginResult.Success)
                return 1;

            foreach (var nvr in adapter.Recorders())
                Console.WriteLine("recorder " + nvr.Info.Label + " (" + nvr.Info.AdapterType + " at " + nvr.Info.PrimaryIPAddress + ":" + nvr.Info.PrimaryIPPort + "): " +
                    (nvr.IsLoggedIn ? "logged in" : nvr.LoginResult + " " + nvr.Error));
            // Cast throws InvalidCastException if the adapter returns a camera that is not an
            // OCCamera.
            foreach (var cam in adapter.Cameras().Cast<OCAdapter.OCCamera>())
                Console.WriteLine("camera " + cam.GetDisplayName() + " [" + cam.GetID() + "] on " + cam.AdapterDriverName + ": " + cam.GetLiveUrl());
            adapter.Logout();
            return 0;
        }
    }
}
