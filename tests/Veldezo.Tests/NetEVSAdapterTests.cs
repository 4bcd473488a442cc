using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using RecorderStandIn;
using Veldezo;
using Xunit;

namespace Veldezo.Tests
{
    /// <summary>
    /// The jobs of 005's NetEVSAdapter, each run the way the host runs a driver plug-in (loaded from
    /// its assembly, first INVRAdapter class), against the stand-in recorder system of
    /// stubs/RecorderStandIn started on free ports of 127.0.0.1 for each test.
    /// </summary>
    public class NetEVSAdapterTests : IDisposable
    {
        const string Ptz = "a1b2c3d4-0001-4000-8000-000000000001", Dock = "a1b2c3d4-0001-4000-8000-000000000002", Parking = "a1b2c3d4-0002-4000-8000-000000000003";
        const string South = "0b6b3a1e-7c2d-4d59-8f1a-2e9d4c5b6a02", Intrusion = "f1b2c3d4-0000-4000-8000-000000000051";
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        RecorderSystem m_system;
        string m_host;
        readonly List<INVRAdapter> m_adapters = new List<INVRAdapter>();

        public NetEVSAdapterTests()
        {
            StartSystem(data => data);
        }

        void StartSystem(Func<string, string> edit)
        {
            if (m_system != null)
                m_system.Dispose();
            string file = Path.Combine(Path.GetTempPath(), "recorders-" + Guid.NewGuid() + ".xml");
            File.WriteAllText(file, edit(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recorders.xml"))));
            m_system = new RecorderSystem(file);
            m_system.Start(0);
            File.Delete(file);
            m_host = "127.0.0.1:" + m_system.Port;
        }

        public void Dispose()
        {
            foreach (INVRAdapter adapter in m_adapters)
                adapter.Logout();
            m_system.Dispose();
        }

        /// <summary>As the host's driver manager: load the plug-in file and build its first adapter class.</summary>
        INVRAdapter Load()
        {
            Assembly plugin = Assembly.LoadFrom(typeof(NetEVSAdapter).Assembly.Location);
            Type type = plugin.GetTypes().First(t => t.IsClass && t.GetInterface("Veldezo.INVRAdapter") != null);
            INVRAdapter adapter = (INVRAdapter)plugin.CreateInstance(type.ToString());
            m_adapters.Add(adapter);
            return adapter;
        }

        INVRAdapter LoggedIn(bool events = false)
        {
            INVRAdapter adapter = Load();
            if (events)
                ((IStatusEventSource)adapter).EnableEvents();
            Assert.Equal(LoginResult.Success, adapter.Login(m_host, "admin", "admin123", Authentication.AUTH_BASIC, Timeout));
            return adapter;
        }

        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        [Fact]
        public void Job01_DetectsLogsInAndRefusesAWrongPassword()
        {
            INVRAdapter adapter = Load();
            Assert.True(adapter.Detect(m_host, Timeout));
            Assert.False(Load().Detect("127.0.0.1:" + FreePort(), TimeSpan.FromSeconds(2)));

            Assert.Equal(LoginResult.ERROR_INVALID, adapter.Login(m_host, "admin", "wrong", Authentication.AUTH_BASIC, Timeout));
            Assert.Contains("401", adapter.GetErrorString());
            Assert.Empty(adapter.Cameras());

            Assert.Equal(LoginResult.Success, Load().Login(m_host, "admin", "admin123", Authentication.AUTH_BASIC, Timeout));
        }

        [Fact]
        public void Job02_ProductNameAndProtocol()
        {
            INVRAdapter adapter = LoggedIn();
            Assert.Equal("Corporate", adapter.Protocol());
            Assert.Equal("Corporate", adapter.ServerProductName());

            StartSystem(data => data.Replace("ZaldaLia Corporate 2026 R1", "Site Recorder 7"));
            Assert.Equal("Site Recorder 7", LoggedIn().Protocol());
            // A server whose configuration has no ServerId is the old product.
            StartSystem(data => data.Replace("<ServerId>5e1f2d7a-0c44-4b0e-9a51-3f6c0a9b1e01</ServerId>", ""));
            Assert.Equal("NetEVS", LoggedIn().Protocol());
        }

        [Fact]
        public void Job03_DevicesOfAllRecorders()
        {
            INVRAdapter adapter = LoggedIn();
            Assert.Equal(new[] { "Lobby PTZ", "Loading Dock", "Parking" }, adapter.Cameras().Select(c => c.GetDisplayName()));
            ICamera ptz = adapter.GetCameraById(Ptz.ToUpperInvariant());
            Assert.Equal(new[] { "Full HD", "Mobile" }, ((IMultiStreamCamera)ptz).Streams.Select(s => s.GetDisplayName()));
            Assert.Equal("Lobby Mic", ptz.Mics().Single().GetDisplayName());
            Assert.Equal("Lobby Speaker", ptz.Speakers().Single().GetDisplayName());
            Assert.Equal(new[] { "Entrance", "Desk" }, ptz.PTZPresets().Select(p => p.GetDisplayName()));
            Assert.True(ptz.CanPTZ() && ((IPTZDevice)ptz).HasPanTiltDirect() && !((IPTZDevice)ptz).HasZoomDirect());
            Assert.Equal(0, adapter.GetCameraById(Dock).PlaybackLimit());
            Assert.Null(adapter.GetCameraById(Guid.NewGuid().ToString()));

            Assert.Equal(new[] { "Lobby Mic" }, adapter.Mics().Select(d => d.GetDisplayName()));
            Assert.Equal(new[] { "Lobby Speaker" }, adapter.Speakers().Select(d => d.GetDisplayName()));
            Assert.Equal(new[] { "Door Contact" }, adapter.Inputs().Select(d => d.GetDisplayName()));
            Assert.Equal(new[] { "Gate Relay", "Siren" }, adapter.Relays().Select(d => d.GetDisplayName()));
            Assert.Equal(new[] { "Open Gate", "Lockdown" }, adapter.Triggers().Select(d => d.GetDisplayName()));
            Assert.Equal(new[] { "Intrusion", "Lobby Motion" }, adapter.Alerts().Select(d => d.GetDisplayName()));
            Assert.Contains("Lobby Motion", ptz.Alerts().Select(a => a.GetDisplayName()));
            // Listed hardware holds its cameras; a camera without one gets its own device.
            Dictionary<string, string[]> hardware = ((INVRAdapter2)adapter).HardwareDevices().ToDictionary(h => h.GetDisplayName(), h => h.GetCameras().Select(c => c.GetDisplayName()).ToArray());
            Assert.Equal(new[] { "Lobby PTZ", "Loading Dock" }, hardware["Dome encoder"]);
            Assert.Equal(new[] { "Parking" }, hardware["Parking"]);

            ISimpleNVRInterface simple = (ISimpleNVRInterface)adapter;
            Assert.Equal(3, simple.GetCameraCount());
            Assert.Same(adapter.Cameras().ElementAt(2), simple.GetCamera(2));
        }

        [Fact]
        public void Job04_ViewerUrlsTokensAndUserRights()
        {
            INVRAdapter adapter = LoggedIn();
            string north = adapter.GetCameraById(Ptz).GetLiveUrl().Split('@', '/')[3];
            Assert.Equal(m_system.RecorderAddress("0b6b3a1e-7c2d-4d59-8f1a-2e9d4c5b6a01"), north);
            Assert.Equal("NetEVSCam://$user$@" + north + "/guid=" + Ptz + "&label=Lobby PTZ", adapter.GetCameraById(Ptz).GetPlaybackUrl());
            Assert.Equal("SNetEVSAudio://$user$@" + north + "/b1b2c3d4-0001-4000-8000-000000000011", adapter.Mics().Single().GetLiveUrl());
            Assert.StartsWith("NetEVSCam://$user$@" + m_system.RecorderAddress(South) + "/", adapter.GetCameraById(Parking).GetLiveUrl());

            string token = ((NetEVSCamera)adapter.GetCameraById(Ptz)).GetString("AuthTokens");
            Assert.StartsWith("TOKEN#", token);
            Assert.Equal(token, ((NetEVSSpeaker)adapter.Speakers().Single()).GetString("AuthTokens"));

            IUserRights rights = adapter.UserRights();
            Assert.True(rights.ViewLive && rights.ViewBrowse);
            Assert.False(rights.ViewSetup);

            StartSystem(data => data.Replace("<ApplicationAccess>", "<Unused>").Replace("</ApplicationAccess>", "</Unused>"));
            rights = LoggedIn().UserRights();
            Assert.False(rights.ViewLive || rights.ViewBrowse);
        }

        [Fact]
        public void Job05_PresetsAndPatrolReachTheRecorder()
        {
            INVRAdapter adapter = LoggedIn();
            ICamera ptz = adapter.GetCameraById(Ptz);
            ((IPTZDevice)ptz).InvokePreset(1);
            Assert.Equal("Desk", m_system.CurrentPreset[Ptz]);
            ptz.PTZPresets().First().Select();
            Assert.Equal("Entrance", m_system.CurrentPreset[Ptz]);

            // Paused, the stop is repeated every 5 s; resumed, the recorder takes the patrol up again.
            m_system.PatrolResume = TimeSpan.FromSeconds(3);
            ((IPTZDevice)ptz).TogglePTZPatrol(false);
            Assert.False(m_system.Patrolling(Ptz));
            ((IPTZDevice)ptz).TogglePTZPatrol(true);
            Thread.Sleep(6000);
            Assert.True(m_system.Patrolling(Ptz));
        }

        [Fact]
        public void Job06_RelaysTriggersAndManualAlertsReachTheServer()
        {
            INVRAdapter adapter = LoggedIn();
            IRelay gate = adapter.Relays().First();
            gate.Open();
            Assert.True(m_system.OutputActive(gate.GetID()));
            gate.Close();
            Assert.False(m_system.OutputActive(gate.GetID()));
            gate.Pulse(TimeSpan.FromSeconds(1));
            Assert.True(m_system.OutputActive(gate.GetID()));
            Assert.True(WaitFor(() => !m_system.OutputActive(gate.GetID())));

            adapter.Triggers().Last().Trigger();
            adapter.Alerts().First().Trigger();
            Assert.Equal(new[] { "71b2c3d4-0000-4000-8000-000000000062", Intrusion }, m_system.FiredEvents);
        }

        [Fact]
        public void Job07_AlertHistoryFromTheServersOccurrences()
        {
            INVRAdapter adapter = LoggedIn();
            IAlert intrusion = adapter.Alerts().First(a => a.GetID() == Intrusion);
            DateTime start = new DateTime(2026, 11, 30, 0, 0, 0, DateTimeKind.Utc);
            Assert.Equal(new[] { new DateTime(2026, 12, 1, 8, 15, 0), new DateTime(2026, 12, 2, 22, 40, 0) },
                intrusion.GetHistory(start, start.AddDays(5), 10).Select(d => d.ToUniversalTime()));
            Assert.Single(intrusion.GetHistory(start, start.AddDays(5), 1));

            // A triggered alert is a new occurrence; a stop before the start counts back.
            intrusion.Trigger();
            DateTime now = DateTime.UtcNow;
            DateTime latest = intrusion.GetHistory(now.AddMinutes(1), now.AddDays(-1), 5).Single().ToUniversalTime();
            Assert.InRange(latest, now.AddMinutes(-1), now.AddMinutes(1));
        }

        [Fact]
        public void Job07b_AlertHistoryKeepsToTheSpan()
        {
            IAlert intrusion = LoggedIn().Alerts().First(a => a.GetID() == Intrusion);
            // The data file's occurrences are 12-01 08:15 and 12-02 22:40; each one-hour span holds one.
            DateTime eight = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc), eleven = new DateTime(2026, 12, 2, 23, 0, 0, DateTimeKind.Utc);
            Assert.Equal(new[] { eight.AddMinutes(15) }, intrusion.GetHistory(eight, eight.AddHours(1), 10).Select(d => d.ToUniversalTime()));
            Assert.Equal(new[] { eleven.AddMinutes(-20) }, intrusion.GetHistory(eleven, eleven.AddHours(-1), 10).Select(d => d.ToUniversalTime()));
        }

        [Fact]
        public void Job08b_AlertsReportTheCategoryTheyWereGiven()
        {
            INVRAdapter adapter = LoggedIn(true);
            Func<string, AlertCategory> category = name => adapter.Alerts().Concat(adapter.Cameras().SelectMany(c => c.Alerts())).First(a => a.GetDisplayName() == name).GetAlertCategory();
            Assert.Equal(AlertCategory.CAT_SYSTEM, category("Online"));
            Assert.Equal(AlertCategory.CAT_SYSTEM, category("Recorder North Offline"));
            Assert.Equal(AlertCategory.Status, category("Error Detected on Lobby PTZ"));
            Assert.Equal(AlertCategory.Generic, category("Intrusion"));
        }

        [Fact]
        public void Job08_StatusAlertsFromTheStatusService()
        {
            INVRAdapter adapter = LoggedIn(true);
            List<string> fired = new List<string>();
            foreach (IAlert alert in adapter.Alerts().Concat(adapter.Cameras().SelectMany(c => c.Alerts())))
                alert.OnAlertReceived += a => { lock (fired) fired.Add(a.GetDisplayName()); };
            NetEVSAdapter evs = (NetEVSAdapter)adapter;
            Func<string, bool> heard = name => WaitFor(() => { lock (fired) return fired.Contains(name); });
            Assert.True(heard("Recorder North Online") && heard("Recorder South Online"));

            // Each check polls the recorders whose status session is up, and signs up the others.
            m_system.SetCameraError(Ptz, true);
            evs.UpdateStatus();
            Assert.True(heard("Error Detected on Lobby PTZ"));
            m_system.SetCameraError(Ptz, false);
            evs.UpdateStatus();
            Assert.True(heard("Lobby PTZ Error Cleared"));

            // A recorder that lost its session goes offline and comes back on the next check.
            m_system.RestartRecorder(South);
            lock (fired)
                fired.Clear();
            evs.UpdateStatus();
            Assert.True(heard("Recorder South Offline"));
            evs.UpdateStatus();
            Assert.True(heard("Recorder South Online"));

            // The server: a failed token renewal is Offline, the next one Online.
            m_system.ServerOnline = false;
            evs.GetHeimdallData();
            m_system.ServerOnline = true;
            evs.GetHeimdallData();
            lock (fired)
                Assert.Equal(new[] { "Offline", "Online" }, fired.Where(n => n == "Offline" || n == "Online"));
        }

        [Fact]
        public void Job09_MatrixMonitorAndNetMatrixListener()
        {
            int port = FreePort();
            StartSystem(data => data.Replace("<MatrixPort>12111</MatrixPort>", "<MatrixPort>" + port + "</MatrixPort>"));
            INVRAdapter adapter = LoggedIn();
            IInfoDispatcher dispatcher = (IInfoDispatcher)adapter;
            IRecipient wall = dispatcher.Recipients().Single();
            Assert.Equal("Control Room Wall", wall.GetDisplayName());
            dispatcher.SendCamera(adapter.GetCameraById(Dock), wall);
            Assert.Equal(Dock, m_system.MonitorCamera[wall.GetID()]);

            List<ICamera> shown = new List<ICamera>();
            dispatcher.OnMessageForRecipient += m => { lock (shown) shown.Add(m.m_camera); };
            Layout view = ((ILayoutServer)adapter).RootGroup().ChildGroups().Single().Layouts().First(l => l.GetDisplayName() == "Wall");
            ((INetMatrixHandler)adapter).ActivateView(view);
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            using (StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true })
            using (StreamReader r = new StreamReader(client.GetStream()))
            {
                w.WriteLine("guess;" + Dock);
                Assert.Equal("DENIED", r.ReadLine());
                w.WriteLine("wallpass;" + Parking);
                Assert.Equal("OK", r.ReadLine());
            }
            lock (shown)
                Assert.Equal(new[] { "Parking" }, shown.Select(c => c.GetDisplayName()));
            // Logging out closes the listener.
            adapter.Logout();
            m_adapters.Remove(adapter);
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }

        [Fact]
        public void Job10_LayoutsLoadChangeAndSave()
        {
            ILayoutServer server = (ILayoutServer)LoggedIn();
            Assert.Equal(4, server.GetLayoutTypes().Length);
            Assert.NotEmpty(server.GetContentTypes());
            ILayoutGroup group = server.RootGroup().ChildGroups().Single();
            Assert.Equal("Operators", group.GetDisplayName());
            Layout entrance = group.Layouts().First();
            Assert.Equal(new[] { "Lobby PTZ", "Loading Dock" }, entrance.Cameras().Select(c => c.GetDisplayName()));
            Assert.Equal(4, entrance.Viewports().Count());

            Assert.False(server.HasChanges());
            group.SetDisplayName("Wächter");
            group.AddLayout(server.GetLayoutTypes()[0], "Gate");
            Assert.True(server.HasChanges());
            server.Save();
            Assert.False(server.HasChanges());

            ILayoutGroup saved = ((ILayoutServer)LoggedIn()).RootGroup().ChildGroups().Single();
            Assert.Equal("Wächter", saved.GetDisplayName());
            Assert.Equal(new[] { "Entrance", "Wall", "Gate" }, saved.Layouts().Select(l => l.GetDisplayName()));
            Assert.Equal(new[] { "Lobby PTZ", "Loading Dock" }, saved.Layouts().First().Cameras().Select(c => c.GetDisplayName()));
        }

        [Fact]
        public void Job11_FailoverSingleSignOnAndErrors()
        {
            INVRAdapter adapter = LoggedIn();
            HeimdallData sso = ((IHeimdallProvider)adapter).GetHeimdallData().Single();
            Assert.Equal("admin", sso.UserName);
            Assert.Equal(m_host, sso.MasterServer);
            Assert.Equal(2, sso.AllServers.Count);
            Assert.StartsWith("TOKEN#", sso.Token);
            Assert.Equal(sso.Token, ((NetEVSCamera)adapter.GetCameraById(Ptz)).GetString("AuthTokens"));

            // A recorder added in front and one whose web server URI is emptied since login: the others are still found by their IDs.
            m_system.Edit(d => d.Replace("<Recorders>", "<Recorders><RecorderInfo><RecorderId>" + Guid.NewGuid() + "</RecorderId><Name>East</Name><WebServerUri>http://127.0.0.1:1/</WebServerUri></RecorderInfo>")
                .Replace("http://" + m_system.RecorderAddress("0b6b3a1e-7c2d-4d59-8f1a-2e9d4c5b6a01") + "/", ""));
            string failover = m_system.FailOver(South);
            ((IFailOverURLProvider)adapter.GetCameraById(Parking)).CheckFailoverHost();
            Assert.StartsWith("NetEVSCam://$user$@" + failover + "/", adapter.GetCameraById(Parking).GetLiveUrl());
            Assert.DoesNotContain(failover, adapter.GetCameraById(Ptz).GetLiveUrl());

            // A server that stops answering surfaces as the adapter's error.
            m_system.ServerOnline = false;
            ((IHeimdallProvider)adapter).GetHeimdallData();
            Assert.Contains("503", adapter.GetErrorString());
            Assert.Equal(1, ((IErrorNotify)adapter).GetErrorCode());
        }

        [Fact]
        public void Job12_VerifyZaldaLiaAnswersFalse()
        {
            NetEVSAdapter adapter = (NetEVSAdapter)LoggedIn();
            Assert.False(adapter.VerifyZaldaLia(m_host, Timeout));
            Assert.False(adapter.VerifyZaldaLia(m_system.RecorderAddress(South), Timeout));
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
