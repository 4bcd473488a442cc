// Part of the MSMQ stand-in: prints and removes every message waiting in a queue, as the XML body sent.
// MONO_PATH=<this project's bin dir> QUEUE='FormatName:DIRECT=TCP:127.0.0.1\PRIVATE$\q' csharp readqueue.csx
LoadAssembly("System.Messaging");
LoadAssembly("Mono.Messaging");
LoadAssembly("MonoMessagingProvider.exe");
MonoMessagingProvider.FormatNameProvider.Install();
var queue = new System.Messaging.MessageQueue(Environment.GetEnvironmentVariable("QUEUE"));
try {
    while (true) {
        var message = queue.Receive(TimeSpan.FromSeconds(2));
        message.BodyStream.Position = 0;
        Console.WriteLine(new System.IO.StreamReader(message.BodyStream).ReadToEnd());
    }
} catch (System.Messaging.MessageQueueException) { }
Environment.Exit(0); // the RabbitMQ client's connection threads would keep csharp running
