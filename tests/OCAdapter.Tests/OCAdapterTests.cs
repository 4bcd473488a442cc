using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using Veldezo;
using Xunit;

namespace OCAdapter.Tests
{
    /// <summary>
    /// Issue 8's jobs as the client runs them: create OCAdapter, log in to the base-server stand-in,
    /// call. OCAdapter keeps its service client, drivers and adapter cache static, so the tests
    /// share one set of stand-ins and run one after the other.
    /// </summary>
    public class OCAdapterTests : IClassFixture<StandIns>
    {
        private readonly StandIns _s;

        public OCAdapterTests(StandIns s)
        {
            _s = s;
        }

        [Fact]
        public void LogInWithRightsFromTheGroupAndLogOut()
        {
            Assert.True(new OCAdapter().Detect(_s.Host, TimeSpan.FromSeconds(10)));
            var unreachable = new OCAdapter { DriverPath = _s.DriverPath };
            Assert.Equal(LoginResult.ServerUnreachable, unreachable.Login("127.0.0.1:1", "operator", "operator", Authentication.AUTH_BASIC, TimeSpan.FromSeconds(10)));

            var refused = new OCAdapter { DriverPath = _s.DriverPath };
            Assert.Equal(LoginResult.ERROR_INVALID, refused.Login(_s.Host, "operator", "wrong", Authentication.AUTH_BASIC, TimeSpan.FromSeconds(10)));
            Assert.Contains("Invalid user name or password", refused.GetErrorString());

            OCAdapter adapter = _s.LogIn("operator", "operator");
            IUserRights rights = adapter.UserRights();
            Assert.Equal(2, rights.UserID);
            Assert.Equal(2, rights.GroupID);
            Assert.True(rights.GetPrivilege("ViewBookmarks"));      // taken from the group, which allows
            Assert.False(rights.GetPrivilege("DeleteBookmarks"));   // taken from the group, which denies
            Assert.False(rights.GetPrivilege("CreateBookmarks"));   // the user's denial beats the group
            Assert.True(rights.GetPrivilege("AllowExportVideo"));   // the user's grant beats the group
            Assert.NotEmpty(adapter.Cameras());

            // Logging off the client asks for the user's password again.
            Assert.False(adapter.GetClientLogOffPrivilege("operator", "wrong", 0));
            Assert.True(adapter.GetClientLogOffPrivilege("operator", "operator", 0));
            adapter.Logout();
            Assert.Empty(adapter.Recorders());
            Assert.Empty(adapter.Cameras());

            // A user that the user groups do not hold logs in with none of the privileges.
            _s.Base.S.UserGroups[1].Users[0].UserGroupID = 99;
            try
            {
                adapter = _s.LogIn("operator", "operator");
                Assert.False(adapter.UserRights().GetPrivilege("ViewBookmarks"));
                adapter.Logout();
            }
            finally
            {
                _s.Base.S.UserGroups[1].Users[0].UserGroupID = 2;
            }
        }

        [Fact]
        public void OneDriverAdapterPerRecorderServerAndAMissingDriverIsReported()
        {
            OCAdapter first = _s.LogIn("admin", "admin");
            var nvrs = first.Recorders().ToDictionary(n => n.Info.Label);
            Assert.Equal(new[] { "Gate camera", "Retired recorder", "SDK station", "SOAP recorders" }, nvrs.Keys.OrderBy(k => k));
            foreach (string label in new[] { "SOAP recorders", "Gate camera", "SDK station" })
            {
                Assert.True(nvrs[label].IsLoggedIn, label + ": " + nvrs[label].Error);
                Assert.Equal(nvrs[label].Info.AdapterType, nvrs[label].Adapter.GetType().FullName);
            }
            Assert.False(nvrs["Retired recorder"].IsLoggedIn);
            Assert.Null(nvrs["Retired recorder"].Adapter);
            Assert.Contains("Retired.RetiredAdapter", nvrs["Retired recorder"].Error);
            first.Logout();

            // A second login finds each server's adapter in the cache.
            OCAdapter second = _s.LogIn("admin", "admin");
            Assert.Same(nvrs["SOAP recorders"].Adapter, second.Recorders().Single(n => n.Info.Label == "SOAP recorders").Adapter);
            second.Logout();
        }

        [Fact]
        public void CamerasOfEveryRecorderAsTheBaseServerNamesThem()
        {
            OCAdapter adapter = _s.LogIn("admin", "admin");
            try
            {
                Assert.Equal(new[] { "Dock", "Gate", "Hall", "Lobby", "Main entrance", "Parking" }, adapter.Cameras().Select(c => c.GetDisplayName()).OrderBy(n => n));
                ICamera gate = adapter.GetCameraById("PTZ-STANDIN 00166CAABB01");
                Assert.Equal("Gate", gate.GetDisplayName());
                Assert.Equal("rtsp://admin:standin-4321@127.0.0.1:8554/profile2/media.smp", gate.GetLiveUrl());
                Assert.Contains("guid=a1b2c3d4-0001-4000-8000-000000000001", adapter.GetCameraById("a1b2c3d4-0001-4000-8000-000000000001").GetLiveUrl());
                Assert.StartsWith("cayuga://5b0e2a5c-3f3e-4f6b-9a43-2f1c0d7e9a11_7_42_camera", adapter.GetCameraById("5b0e2a5c-3f3e-4f6b-9a43-2f1c0d7e9a11_7_42_camera").GetLiveUrl());
                Assert.Null(adapter.GetCameraById("0d9f1c2b-0000-4000-8000-000000000021"));

                var groups = adapter.CameraGroups().ToDictionary(g => g.Name, g => g.Devices.Cast<ICamera>().Select(c => c.GetDisplayName()).OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "Gate", "Lobby", "Main entrance" }, groups["Entrances"]);
                Assert.Equal(new[] { "Dock", "Parking" }, groups["Outside"]);
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void AlertsTriggerAndHistoryThroughTheRecordersAlert()
        {
            OCAdapter adapter = _s.LogIn("admin", "admin");
            try
            {
                IAlert intrusion = adapter.Alerts().Single(a => ((IBrowseable)a).GetDisplayName() == "Intrusion alarm");
                Assert.Equal(2, intrusion.GetHistory(new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc), new DateTime(2026, 12, 3, 0, 0, 0, DateTimeKind.Utc), 10).Count());

                DateTime before = DateTime.Now;
                intrusion.Trigger();
                Assert.Contains("f1b2c3d4-0000-4000-8000-000000000051", _s.Recorders.FiredEvents);
                Assert.Contains(intrusion.GetHistory(before.AddMinutes(-1), before.AddMinutes(1), 10), t => Math.Abs((t - before).TotalSeconds) < 30);
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void SnapshotsComeFromTheBaseServerThroughTheCache()
        {
            _s.NeedDisplay();
            OCAdapter adapter = _s.LogIn("admin", "admin");
            try
            {
                // What a camera pane paints (OCCameraContent.PaintContent, whose WPF thumbnail keeps
                // it from loading under Mono): the first call starts the load and gives null.
                MethodInfo getSnapshot = typeof(OCAdapter).GetMethod("GetSnapshot", BindingFlags.NonPublic | BindingFlags.Static);
                ICamera gate = adapter.GetCameraById("PTZ-STANDIN 00166CAABB01");
                Assert.Null(getSnapshot.Invoke(null, new object[] { gate }));
                // The load ends on the Windows Forms message loop, which the client runs.
                Image image = null;
                for (int i = 0; i < 50 && (image == null || image.Width == 16); i++)
                {
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                    image = (Image)getSnapshot.Invoke(null, new object[] { gate });
                }
                Assert.NotNull(image);
                Assert.Equal(new Size(320, 240), image.Size);
            }
            finally
            {
                adapter.Logout();
            }
        }
    }
}
