using System;
using System.Threading;
using LANRINIX.Technology.IPC.NamedPipe;
using LANRINIX.Technology.Util;

// Polls three times a second for a second, turning each poll into the XML message that a
// Server<StringMessage> would broadcast and a Client<StringMessage> would read back.
class ConsoleLog : ILog
{
    public void Log(string message, LogMessageType type)
    {
        Console.WriteLine("[{0}] {1}", type, message);
    }
}

class Program
{
    static void Main()
    {
        var poller = new BackgroundPollingThread(new ConsoleLog()) { PollInterval = 300, ShutdownTimeout = 1000 };
        int count = 0;
        poller.PollEvent += (sender, e) =>
        {
            string xml = Server<StringMessage>.Serialize(new StringMessage { message = "poll " + ++count });
            Console.WriteLine("received: " + Client<StringMessage>.Deserialize<StringMessage>(xml).message);
        };
        poller.Start();
        Thread.Sleep(1000);
        poller.Stop();
    }
}
