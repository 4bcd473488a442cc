/*
 * Runs the events service's EventDispatcher, and once the whole service under mono-service,
 * against an in-process SMS XML web service on a free loopback port and a RabbitMQ broker, then
 * checks what reaches the event queue. The static constructor makes a per-process temp folder,
 * points MONO_REGISTRY_PATH at it, empties the activities file, starts the web service over that
 * file and installs MonoMessagingProvider.FormatNameProvider. Each test's constructor resets the
 * registry settings, rewrites the activities file with one old record and purges the queue. Tests
 * then add records with Append, call Process one or more times, and read the results back with
 * Drain, which deserialises each message as SourceSetup or GenericEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;
using EventTypes;
using log4net.Appender;
using Microsoft.Win32;
using RabbitMQ.Client;
using Symmetry_Ocularis_EventsService;
using Symmetry_Ocularis_EventsService_Library;
using Xunit;

namespace EventsService.Tests
{
    // The events service against the access-control stand-in (in-process) and rabbitmq-server on
    // 127.0.0.1:5672 (started by .ci/run), with the registry kept in a folder of the test's own.
    public class EventsServiceTests
    {
        /// <summary>
        /// Source GUID written to the registry; the expected guids are built from it, as Guid +
        /// "_2_12" for device 12 under Devices\2 and Guid + "_2_12_5" for event 5 on that device.
        /// </summary>
        const string Guid = "src-guid";
        /// <summary>
        /// Includes the process id, so each test process gets its own folder, registry and data
        /// file.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "evsvc-" + Process.GetCurrentProcess().Id);
        static readonly string RegDir = Path.Combine(Dir, "reg");
        static readonly string Data = Path.Combine(Dir, "activities.txt");
        static readonly int Port;
        static readonly ServiceHost StandIn;

        static EventsServiceTests()
        {
            Directory.CreateDirectory(Dir);
            // Set before any test touches Registry, so registry keys are read and written under
            // RegDir rather than a shared location.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegDir);
            // The file exists, empty, before the web service is started over it.
            File.WriteAllText(Data, "");
            // Binding to port 0 lets the OS pick a free loopback port; it is read and the listener
            // stopped so the web service can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // These credentials match the UserName and the Base64-encoded Password that the test
            // constructor writes, so logins succeed unless a test changes them.
            StandIn = AccessControlStandIn.SMSXMLWebService.Start(Port, Data, "operator", "secret");
            MonoMessagingProvider.FormatNameProvider.Install();
        }

        // read back with plain basic.get: a System.Messaging Receive subscribes and can hold back further messages
        const string QueueName = "private$\\onssieventqueue";
        /// <summary>
        /// Shared by all tests and opened by the first test constructor that runs.
        /// </summary>
        static IModel channel;

        public EventsServiceTests()
        {
            // A plain TCP probe, so a missing broker fails with this message rather than with an
            // error from the client library.
            try { new TcpClient("127.0.0.1", 5672).Close(); }
            catch (SocketException) { Assert.Fail("rabbitmq-server is not running on 127.0.0.1:5672 (bash .ci/run starts it)"); }
            if (channel == null)
            {
                channel = new ConnectionFactory { Address = "127.0.0.1" }.CreateConnection().CreateModel();
                // Declared here as well, so BasicGet and QueuePurge have a queue to work on before
                // the service has sent anything.
                channel.QueueDeclare(QueueName, false);
            }
            // Removes the whole tree (false: no error if absent), so values changed by an earlier
            // test, such as a wrong password or ReloadSettings, do not carry over.
            Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY, false);
            Set("Symmetry", "HostAddress", "127.0.0.1:" + Port);
            Set("Symmetry", "SslEnabled", "false");
            Set("Symmetry", "UserName", "operator");
            Set("Symmetry", "Password", Base64("secret"));
            Set("Ocularis", "HostAddress", "127.0.0.1");
            Set("Ocularis", "SourceGuid", Guid);
            // Event 5 and devices 2\12 and 0\0 are selected, while event 7 and device 2\13 are
            // not; the Register and Forward tests expect only the selected combinations.
            Set("Events\\5", "Selected", "true");
            Set("Events\\5", "Name", "Access granted");
            Set("Events\\7", "Selected", "false");
            Set("Devices\\2\\12", "Selected", "true");
            Set("Devices\\2\\12", "Name", "Front door");
            Set("Devices\\2\\13", "Selected", "false");
            Set("Devices\\0\\0", "Selected", "true");
            // Record id 1 is dated well in the past; the Poll test expects the first Process to
            // skip it and forward only records after start-up.
            File.WriteAllText(Data, "1;2020-01-01T08:00:00Z;Reader;12;5;before start-up\n");
            // Drops messages left by earlier tests, so every Drain counts only this test's
            // messages.
            channel.QueuePurge(QueueName, false);
        }

        static string Base64(string password)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(password));
        }

        static void Set(string key, string name, string value)
        {
            using (var k = Registry.LocalMachine.CreateSubKey(RegistryConstants.ROOT_EVENTS_SERVICE_SYMMETRY + "\\" + key))
            {
                k.SetValue(name, value);
                // Flush writes the key out, so the separate mono-service process sees the value.
                k.Flush(); // the child service of the start test reads the same registry folder
            }
        }

        static void Append(int id, string type, int device, int mnemonic, string desc, DateTime when)
        {
            // Same layout as the constructor's record: id;time;type;device;mnemonic;description.
            // The time uses the "o" round-trip format, so it is ISO 8601 with its UTC kind.
            File.AppendAllText(Data, id + ";" + when.ToString("o") + ";" + type + ";" + device + ";" + mnemonic + ";" + desc + "\n");
        }

        // the messages waiting in the queue, once the expected count is there (at most 30 s) or after 1 s
        static List<object> Drain(int expected)
        {
            var bodies = new List<object>();
            // With expected 0 it only waits 1 s to show that nothing arrives.
            var until = DateTime.UtcNow.AddSeconds(expected > 0 ? 30 : 1);
            while (DateTime.UtcNow < until)
            {
                // autoAck true removes each message as it is read, so a later Drain never sees it
                // again.
                BasicGetResult got = channel.BasicGet(QueueName, true);
                if (got == null) { Thread.Sleep(100); continue; }
                var body = XDocument.Load(new MemoryStream(got.Body));
                var type = body.Root.Name == "SourceSetup" ? typeof(SourceSetup) : typeof(GenericEvent);
                bodies.Add(new XmlSerializer(type).Deserialize(body.CreateReader()));
                // Reaching the count shortens the wait to 500 ms, so a surplus message is still
                // collected and fails the caller's assertions. For example, Drain(2) returns the
                // SourceSetup and one event, then keeps reading for half a second.
                if (bodies.Count == expected) until = DateTime.UtcNow.AddMilliseconds(500);
            }
            return bodies;
        }

        /// <summary>
        /// One hour ahead of test start, so records stamped with it always fall after the
        /// dispatcher's start-up time.
        /// </summary>
        static readonly DateTime Later = DateTime.UtcNow.AddHours(1);

        [Fact]
        public async System.Threading.Tasks.Task Start_UnderMonoService_ForwardsAnAppendedEvent_AndStopsOnSigterm()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string lockFile = Path.Combine(Dir, "svc.lock");
            // --no-daemon keeps mono-service in the foreground, so Process can track it and send
            // it the signal; -l names the lock file that is checked at the end.
            var psi = new ProcessStartInfo("mono-service", "--no-daemon -l:" + lockFile + " -d:" + Dir + " "
                + Path.Combine(bin, "MonoMessagingProvider.exe")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = RegDir;
            psi.EnvironmentVariables["MONO_PATH"] = bin;
            psi.EnvironmentVariables["MONO_MESSAGING_SERVICE"] = Path.Combine(bin, "Symmetry_Ocularis_EventsService.exe");
            var service = Process.Start(psi);
            // Both streams are read asynchronously from the start, so a full output pipe cannot
            // block the child.
            var output = service.StandardOutput.ReadToEndAsync();
            var errors = service.StandardError.ReadToEndAsync();
            var bodies = new List<object>();
            try
            {
                Append(2, "Reader", 12, 5, "door opened", Later);
                // Two messages are expected: the SourceSetup sent on registration and the
                // forwarded event.
                bodies = Drain(2);
            }
            finally
            {
                // Runs in finally, so the child is always sent SIGTERM even when Drain throws.
                if (!service.HasExited) Process.Start("kill", "-TERM " + service.Id).WaitForExit();
                Assert.True(service.WaitForExit(20000), "mono-service did not end on SIGTERM");
            }
            string log = await output + await errors;
            Assert.True(bodies.OfType<GenericEvent>().Any(), "no event forwarded; service output:\n" + log);
            Assert.Equal("door opened", bodies.OfType<GenericEvent>().Single().m_strDesc);
            Assert.Single(bodies.OfType<SourceSetup>());
            // Shows that SIGTERM went through the service's stop path rather than killing the
            // process outright.
            Assert.Contains("Service Stop", log);
            Assert.False(File.Exists(lockFile), "mono-service's lock file is left after SIGTERM");
        }

        [Fact]
        public void Poll_FirstSinceStartUp_ThenFromLastIdPlusOne()
        {
            var state = new StateObjClass();
            var dispatcher = new EventDispatcher();
            Append(2, "Reader", 12, 5, "after start-up", Later);
            // The same state and dispatcher are reused, so the second Process continues from the
            // first one's position. The first yields a SourceSetup and the event; record 1 is
            // skipped as older than start-up.
            dispatcher.Process(state);
            Assert.Equal(new[] { "after start-up" }, Drain(2).OfType<GenericEvent>().Select(e => e.m_strDesc));
            // Record 3 is dated before start-up, yet it is forwarded: after the first poll,
            // records are taken by id (last id + 1), not by time.
            Append(3, "Reader", 12, 5, "next id, old time", new DateTime(2020, 1, 2, 0, 0, 0, DateTimeKind.Utc));
            dispatcher.Process(state);
            // Drain(1): registration already happened, so only the event is sent.
            Assert.Equal(new[] { "next id, old time" }, Drain(1).OfType<GenericEvent>().Select(e => e.m_strDesc));
        }

        [Fact]
        public void Register_SendsSelectedDevicesTimesSelectedEventsAsOneSourceSetup()
        {
            new EventDispatcher().Process(new StateObjClass());
            var setup = Drain(1).OfType<SourceSetup>().Single();
            Assert.Equal(Guid, setup.m_strGuid);
            Assert.Equal("Symmetry", setup.m_strName);
            var guids = XElement.Parse(setup.m_strConfig).Descendants("guid").Select(g => g.Value).OrderBy(g => g);
            // Each selected device (0/0 and 2/12) gives its own guid plus one guid per selected
            // event (5), so 2 × 2 = 4. Device 13 and event 7 are left out, and the list is sorted
            // for comparison.
            Assert.Equal(new[] { Guid + "_0_0", Guid + "_0_0_5", Guid + "_2_12", Guid + "_2_12_5" }, guids);
        }

        [Fact]
        public void Forward_SelectedOnly_NodeAsSystemDevice()
        {
            Append(2, "Reader", 12, 5, "selected", Later);
            Append(3, "Reader", 12, 7, "type not selected", Later);
            Append(4, "Reader", 13, 5, "device not selected", Later);
            Append(5, "Node", 3, 5, "node", Later);
            new EventDispatcher().Process(new StateObjClass());
            // Drain(3) is the SourceSetup plus the two events that pass the filter.
            var events = Drain(3).OfType<GenericEvent>().ToList();
            Assert.Equal(new[] { "selected", "node" }, events.Select(e => e.m_strDesc));
            // The Node record names device 3, yet it is reported under 0_0, the device selected at
            // Devices\0\0.
            Assert.Equal(new[] { Guid + "_2_12_5", Guid + "_0_0_5" }, events.Select(e => e.m_strEventGuid));
            Assert.All(events, e => Assert.Equal(Guid, e.m_strServerGuid));
        }

        [Fact]
        public void Login_WithOtherCredentials_IsRefusedAndForwardsNothing_WithTheStandInsOnesPolls()
        {
            var log = new MemoryAppender();
            // Sends log4net output from the dispatcher's assembly to the in-memory appender, so
            // the error logged on refusal can be checked.
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(EventDispatcher).Assembly), log);
            Set("Symmetry", "Password", Base64("wrong"));
            Append(2, "Reader", 12, 5, "after start-up", Later);
            var state = new StateObjClass();
            var dispatcher = new EventDispatcher();
            dispatcher.Process(state);
            // Nothing is sent, not even a SourceSetup.
            Assert.Empty(Drain(0));
            Assert.Contains(log.PopAllEvents(), e => e.Level == log4net.Core.Level.Error && e.RenderedMessage.Contains("401"));

            Set("Symmetry", "Password", Base64("secret"));
            // The same dispatcher now logs in with the restored password, without a ReloadSettings
            // change. Record 2 is still forwarded, so the refused login did not move the read
            // position.
            dispatcher.Process(state);
            Assert.Equal(new[] { "after start-up" }, Drain(2).OfType<GenericEvent>().Select(e => e.m_strDesc));
        }

        [Fact]
        public void Reregisters_WhenReloadRises_AndLogsMissingCredentialsOrHost()
        {
            var log = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(EventDispatcher).Assembly), log);
            var state = new StateObjClass();
            var dispatcher = new EventDispatcher();
            dispatcher.Process(state);
            Assert.Single(Drain(1).OfType<SourceSetup>());
            dispatcher.Process(state);
            // A second Process without a settings change sends no second SourceSetup.
            Assert.Empty(Drain(0));

            // ReloadSettings is given a new value each time (1, then 2); the test relies on a
            // changed value making Process read the settings again.
            Set("", "ReloadSettings", "1");
            Set("Symmetry", "UserName", "");
            dispatcher.Process(state);
            Set("", "ReloadSettings", "2");
            Set("Symmetry", "UserName", "operator");
            Set("Symmetry", "HostAddress", "");
            dispatcher.Process(state);
            var errors = log.PopAllEvents().Where(e => e.Level == log4net.Core.Level.Error).Select(e => e.RenderedMessage);
            // One error per failed reload, in order; neither produces a SourceSetup.
            Assert.Equal(new[] { "Symmetry user name or password is missing", "Symmetry host address is missing" }, errors);

            Set("Symmetry", "HostAddress", "127.0.0.1:" + Port);
            // Only the host address is restored, with no ReloadSettings change, and registration
            // still follows the failed attempts.
            dispatcher.Process(state);
            Assert.Single(Drain(1).OfType<SourceSetup>());
        }

        [Fact]
        public void Registers_WhenTheHostComesUpAfterAFailedLogin()
        {
            // Finds a free port that nobody listens on, so the first login fails to connect.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Set("Symmetry", "HostAddress", "127.0.0.1:" + port);
            var state = new StateObjClass();
            var dispatcher = new EventDispatcher();
            dispatcher.Process(state);
            Assert.Empty(Drain(0));
            var host = AccessControlStandIn.SMSXMLWebService.Start(port, Data, "operator", "secret");
            // The host now answers on that port, and the same dispatcher registers on its next
            // Process.
            try { dispatcher.Process(state); Assert.Single(Drain(1).OfType<SourceSetup>()); }
            finally { host.Close(); }
        }

        [Fact]
        public async Task Login_OverHttps_AfterTheServicesMain_RefusesAnUntrustedCertificate()
        {
            string pfx = Path.Combine(Dir, "untrusted.pfx");
            // A self-signed certificate that the client has no reason to trust, valid for one day.
            Process.Start("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -days 1 -keyout " + pfx + ".key -out " + pfx + ".crt").WaitForExit();
            // Packs the key and certificate into a PKCS#12 file with an empty password, the one
            // passed to X509Certificate2 below.
            Process.Start("openssl", "pkcs12 -export -legacy -passout pass: -inkey " + pfx + ".key -in " + pfx + ".crt -out " + pfx).WaitForExit();
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // the first line that the client sends once it takes the certificate
            var request = Task.Run(() =>
            {
                // Accepts exactly one connection: the dispatcher's login.
                using (var ssl = new SslStream(server.AcceptTcpClient().GetStream()))
                {
                    // If the client rejects the certificate, the handshake throws IOException and
                    // the task returns null; otherwise it returns the first request line.
                    try { ssl.AuthenticateAsServer(new X509Certificate2(pfx, "")); return new StreamReader(ssl).ReadLine(); }
                    catch (IOException) { return null; }
                }
            });
            // Runs the service's Main first, so whatever it sets up for the process is in effect
            // when the dispatcher logs in.
            typeof(EventDispatcher).Assembly.EntryPoint.Invoke(null, null); // ServiceBase.Run returns at once outside mono-service
            Set("Symmetry", "SslEnabled", "true");
            Set("Symmetry", "HostAddress", "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            new EventDispatcher().Process(new StateObjClass());
            // Null means the client never sent a request over the untrusted connection.
            Assert.Null(await request);
            server.Stop();
        }
    }
}
