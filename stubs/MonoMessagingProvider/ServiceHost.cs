// Part of the MSMQ stand-in: runs a Windows service program under mono-service with FormatNameProvider
// installed. mono-service runs this exe; it starts the program named by MONO_MESSAGING_SERVICE in an
// AppDomain of its own (that program's directory and config file), installs the provider there and hands
// on mono-service's ServiceBase.Run hook, so OnStart, OnStop and SIGTERM reach the program as usual;
// the process ends when the program's Main returns.
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;

namespace MonoMessagingProvider
{
    public static class ServiceHost
    {
        static readonly FieldInfo RunService = typeof(ServiceBase).GetField("RunService", BindingFlags.NonPublic | BindingFlags.Static);

        public static int Main(string[] args)
        {
            string exe = Path.GetFullPath(Environment.GetEnvironmentVariable("MONO_MESSAGING_SERVICE"));
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" };
            AppDomain domain = AppDomain.CreateDomain(Path.GetFileName(exe), null, setup);
            domain.SetData("RunService", RunService.GetValue(null));
            domain.DoCallBack(Enter);
            int code = 1;
            try { code = domain.ExecuteAssembly(exe, args); }
            // the RabbitMQ client's connection threads are not background threads: end them with the service's
            // AppDomain, so that the process ends once mono-service has removed its lock file
            finally { AppDomain.Unload(domain); }
            return code;
        }

        static void Enter()
        {
            RunService.SetValue(null, AppDomain.CurrentDomain.GetData("RunService"));
            FormatNameProvider.Install();
        }
    }
}
