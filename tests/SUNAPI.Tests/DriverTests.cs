using System;
using System.IO;
using System.Linq;
using System.Threading;
using SUNAPIDriver;
using Xunit;

namespace SUNAPI.Tests
{
    public class DriverTests
    {
        static string Call(Action<Action<bool, object, string>> start, out bool ok)
        {
            var done = new ManualResetEvent(false);
            bool result = false;
            string message = null;
            start((o, c, m) => { result = o; message = m; done.Set(); });
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(20)));
            ok = result;
            return message;
        }

        static SUNAPICamera LoggedIn(StandIn s, string pass = null)
        {
            var cam = new SUNAPICamera();
            bool ok;
            var msg = Call(cb => cam.Login(s.EndPoint, s.Camera.User, pass ?? s.Camera.Password, cb, null), out ok);
            Assert.True(ok, msg);
            return cam;
        }

        [Fact]
        public void Job1_DetectLoginZoomClipsAndUrls()
        {
            using (var s = new StandIn())
            {
                bool ok;
                Call(cb => new SUNAPICamera().Detect(s.EndPoint, cb, null), out ok);
                Assert.True(ok);

                var cam = LoggedIn(s);
                Assert.Equal("PTZ-STANDIN", cam.Model);
                Assert.Equal("SI00000001", cam.Serial);
                Assert.Equal("PTZ-STANDIN 00166CAABB01", cam.ID);
                Assert.Equal("PTZ-STANDIN 00166CAABB01", cam.Name); // device still named "Camera"

                // Default profile (2) first, names without the line ends, the configured RTSP port.
                Assert.Equal(new[] { "H.264", "MJPEG", "Mobile" }, cam.LiveStreams.Select(x => x.Name));
                string auth = s.Camera.User + ":" + s.Camera.Password + "@127.0.0.1";
                Assert.Equal("rtsp://" + auth + ":8554/profile2/media.smp", cam.LiveStreams[0].URI);

                Assert.True(cam.PTZ.AnyPTZ && cam.PTZ.HasZoomBox);
                cam.PTZ.ZoomIn();
                Assert.True(StandIn.WaitUntil(() => s.Camera.Zoom == 2));
                cam.PTZ.SetPanTiltZoomBox(0.5f, 0.25f, 0.75f, 0.5f);
                Assert.True(StandIn.WaitUntil(() => s.Camera.Zoom == 8));
                Assert.True(s.Camera.Pan > 0 && s.Camera.Tilt > 0);

                // Hour 10: two touching clips merged, oldest first; the motion clip typed as such.
                long h = SUNAPIClip.GetHourID(StandIn.Hour10);
                var clips = StandIn.WaitFor(() => cam.Storage.GetClipsAt(h));
                Assert.Equal(new[] { 0, 20, 45 }, clips.Select(c => (int)(c._start - StandIn.Hour10).TotalMinutes));
                Assert.Equal(new[] { 10, 30, 60 }, clips.Select(c => (int)(c._stop - StandIn.Hour10).TotalMinutes));
                Assert.Equal(new[] { 1, 2, 1 }, clips.Select(c => c._recordingType));

                Assert.Equal("rtsp://" + auth + ":8554/recording/play.smp", cam.GetPlaybackUrl());
                var start = new DateTimeOffset(2026, 1, 5, 10, 0, 0, TimeSpan.Zero);
                Assert.Equal("Range: clock=20260105T100000Z-20260105T101000Z\r\nRate-Control: no",
                    cam.GetRTSPPlayHeader(start, start.AddMinutes(10)));
                Assert.Equal("Range: clock=20260105T100000Z-20260105T101000Z\r\nRate-Control: no",
                    cam.GetRTSPPlayHeader(start.ToOffset(TimeSpan.FromHours(2)), start.AddMinutes(10).ToOffset(TimeSpan.FromHours(-5))));
            }
        }

        [Fact]
        public void Clips_RangeKeepsOverlappingOnly_EmptyHourIsNoVideo()
        {
            using (var s = new StandIn(basicAuth: true))
            {
                var cam = LoggedIn(s);
                var r = StandIn.WaitFor(() => cam.Storage.GetClipsInRange(StandIn.Hour10.AddMinutes(15), StandIn.Hour10.AddMinutes(40)));
                Assert.Equal(StandIn.Hour10.AddMinutes(20), Assert.Single(r)._start);
                // A clip that covers the whole range is in it too.
                r = cam.Storage.GetClipsInRange(StandIn.Hour10.AddMinutes(2), StandIn.Hour10.AddMinutes(8));
                Assert.Equal(StandIn.Hour10, Assert.Single(r)._start);

                var empty = StandIn.WaitFor(() => cam.Storage.GetClipsAt(SUNAPIClip.GetHourID(StandIn.Hour10) + 1));
                var none = Assert.Single(empty);
                Assert.False(none._hasVideo);
                Assert.Equal(StandIn.Hour10.AddHours(1), none._start);
                Assert.Equal(StandIn.Hour10.AddHours(2), none._stop);
            }
        }

        [Fact]
        public void Login_PasswordWithAtAndColon_PtzListedUnderAnotherChannel()
        {
            string data = Path.GetTempFileName();
            File.WriteAllLines(data, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.txt"))
                .Select(l => l == "PTZChannel=0" ? "PTZChannel=1" : l.StartsWith("Password=") ? "Password=p@ss:4321" : l));
            using (var s = new StandIn(dataFile: data))
            {
                var cam = LoggedIn(s);
                Assert.True(cam.PTZ.AnyPTZ);
                Assert.False(cam.PTZ.HasZoomBox);
                Assert.Equal("rtsp://admin:p%40ss%3A4321@127.0.0.1:8554/profile2/media.smp", cam.LiveStreams[0].URI);
                Assert.Equal("rtsp://admin:p%40ss%3A4321@127.0.0.1:8554/recording/play.smp", cam.GetPlaybackUrl());
            }
            File.Delete(data);
        }

        [Fact]
        public void Login_WrongPasswordFails_DetectWithoutCameraFails()
        {
            using (var s = new StandIn())
            {
                bool ok;
                var msg = Call(cb => new SUNAPICamera().Login(s.EndPoint, s.Camera.User, "wrong", cb, null), out ok);
                Assert.False(ok);
                Assert.Contains("401", msg);
            }
            using (var gone = new StandIn())
            {
                gone.Dispose();
                bool ok;
                Call(cb => new SUNAPICamera().Detect(gone.EndPoint, cb, null), out ok);
                Assert.False(ok);
            }
        }
    }
}
