using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Veldezo;
using Xunit;

namespace SUNAPI.Tests
{
    public class AdapterTests
    {
        static readonly DateTime H10 = StandIn.Hour10.UtcDateTime;

        // As the host loads a driver plug-in: the first class of the assembly that implements
        // Veldezo.INVRAdapter, created by its full name.
        static INVRAdapter LoadPlugIn()
        {
            var asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SUNAPIAdapter.dll"));
            var type = asm.GetTypes().First(t => t.IsClass && t.GetInterface("Veldezo.INVRAdapter") != null);
            return (INVRAdapter)asm.CreateInstance(type.ToString());
        }

        static ICamera LoggedIn(StandIn s, INVRAdapter adapter)
        {
            Assert.Equal(LoginResult.Success, adapter.Login(s.Host, s.Camera.User, s.Camera.Password, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(20)));
            return adapter.Cameras().Single();
        }

        static string Clip(IDynamicPlaybackURL2 url)
        {
            Assert.NotNull(url);
            return DateTime.FromFileTimeUtc(url.GetStartOfClip()).ToString("HH:mm") + "-" + DateTime.FromFileTimeUtc(url.GetEndOfClip()).ToString("HH:mm");
        }

        static string Span(long start, long stop)
        {
            return DateTime.FromFileTimeUtc(start).ToString("HH:mm") + "-" + DateTime.FromFileTimeUtc(stop).ToString("HH:mm");
        }

        [Fact]
        public void Job2_HostUsesAdapter()
        {
            using (var s = new StandIn())
            {
                var adapter = LoadPlugIn();
                Assert.Equal("SUNAPI", adapter.Protocol());
                Assert.True(adapter.Detect(s.Host, TimeSpan.FromSeconds(10)));
                Assert.False(adapter.Detect("no-such-host.invalid", TimeSpan.FromSeconds(10)));
                Assert.Equal(LoginResult.ServerUnreachable, adapter.Login("no-such-host.invalid", s.Camera.User, s.Camera.Password, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(20)));
                Assert.NotEqual(LoginResult.Success, adapter.Login(s.Host, s.Camera.User, "wrong", Authentication.AUTH_BASIC, TimeSpan.FromSeconds(20)));
                Assert.Contains("(401) Unauthorized", adapter.GetErrorString());

                var cam = LoggedIn(s, adapter);
                Assert.Same(cam, adapter.GetCameraById("PTZ-STANDIN 00166CAABB01"));
                Assert.Equal("PTZ-STANDIN 00166CAABB01", cam.GetDisplayName());
                string rtsp = "rtsp://" + s.Camera.User + ":" + s.Camera.Password + "@127.0.0.1";
                Assert.Equal(rtsp + ":8554/profile2/media.smp", cam.GetLiveUrl());
                var streams = ((IMultiStreamCamera)cam).Streams;
                Assert.Equal(new[] { "H.264", "MJPEG", "Mobile" }, streams.Select(x => ((IDevice)x).GetDisplayName()));
                Assert.Equal(rtsp + ":8554/profile3/media.smp", ((IStreamer)streams[2]).GetLiveUrl());

                var ptz = (IPTZDevice)cam;
                ptz.SetPanTiltRelative(PTZRelativeDirection.ZoomIn);
                Assert.True(StandIn.WaitUntil(() => s.Camera.Zoom == 2));
                ptz.SetPanTiltZoomBox(0.25f, 0.25f, 0.75f, 0.75f);
                Assert.True(StandIn.WaitUntil(() => s.Camera.Zoom == 4));

                var list = StandIn.WaitFor(() => ((IDynamicURLProvider2)cam).GetClips(H10.AddMinutes(15), 0, H10.AddMinutes(40), 0));
                Assert.Equal(1, list.ClipCount);
                var only = (ITimelineClip)list.GetClip(0);
                Assert.Equal(Local("10:20-10:30"), Span(only.Start(), only.Stop()));

                long hour = (long)(H10 - new DateTime(1970, 1, 1)).TotalHours;
                var tl = StandIn.WaitFor(() => ((ITimelineInfoProvider)cam).GetTimelineInfo(hour));
                Assert.Equal(H10.ToFileTimeUtc(), tl.Validity_Start());
                Assert.Equal(new[] { "10:00-10:10", "10:20-10:30", "10:45-11:00" }.Select(x => Local(x)),
                    Enumerable.Range(0, tl.ClipCount()).Select(i => tl.GetClip(i)).Select(c => Span(c.Start(), c.Stop())));

                var urls = (IDynamicURLProvider3)cam;
                var pb = urls.GetRTSPPlaybackURL(H10.AddMinutes(20), 0, H10.AddMinutes(30), 500);
                Assert.Equal(rtsp + ":8554/recording/play.smp", pb.GetUrlString());
                Assert.Equal("Range: clock=" + H10.AddMinutes(20).ToString("yyyyMMddTHHmmss") + "Z-" + H10.AddMinutes(30).ToString("yyyyMMddTHHmmss") + "Z\r\nRate-Control: no", pb.GetRTSPPlayHeader());

                var next = StandIn.WaitFor(() => urls.GetNextSeq2(H10.AddMinutes(25), 0));
                Assert.Equal(Local("10:45-11:00"), Clip(next));
                Assert.Equal(rtsp + ":8554/recording/play.smp", next.GetUrlString());
                Assert.Equal(Local("10:00-10:10"), Clip(StandIn.WaitFor(() => urls.GetPrevSeq2(H10.AddMinutes(25), 0))));
            }
        }

        // "10:45-11:00" in the stand-in's hour 10, written as this machine shows it in UTC.
        static string Local(string span)
        {
            return string.Join("-", span.Split('-').Select(t => H10.AddMinutes((int.Parse(t.Substring(0, 2)) - 10) * 60 + int.Parse(t.Substring(3))).ToString("HH:mm")));
        }

        [Fact]
        public void NextAndPrevious_SkipHoursWithoutRecordings()
        {
            using (var s = new StandIn())
            {
                var urls = (IDynamicURLProvider3)LoggedIn(s, LoadPlugIn());
                // Hour 11 has no recordings: past it lie 12:10-12:20 and 10:45-11:00.
                Assert.Equal(Local("12:10-12:20"), Clip(StandIn.WaitFor(() => urls.GetNextSeq2(H10.AddMinutes(50), 0))));
                Assert.Equal(Local("12:10-12:20"), Clip(StandIn.WaitFor(() => urls.GetNextSeq2(H10.AddMinutes(90), 0))));
                Assert.Equal(Local("10:45-11:00"), Clip(StandIn.WaitFor(() => urls.GetPrevSeq2(H10.AddMinutes(135), 0))));
                Assert.Equal(Local("09:30-09:40"), Clip(StandIn.WaitFor(() => urls.GetPrevSeq2(H10.AddMinutes(5), 0))));
                // Before an hour's first clip, after an hour's last, and inside 12:50-13:10, held by two hours.
                Assert.Equal(Local("09:30-09:40"), Clip(StandIn.WaitFor(() => urls.GetNextSeq2(H10.AddMinutes(-50), 0))));
                Assert.Equal(Local("13:30-13:40"), Clip(StandIn.WaitFor(() => urls.GetPrevSeq2(H10.AddMinutes(230), 0))));
                Assert.Equal(Local("13:30-13:40"), Clip(StandIn.WaitFor(() => urls.GetNextSeq2(H10.AddMinutes(175), 0))));
                Assert.Equal(Local("12:10-12:20"), Clip(StandIn.WaitFor(() => urls.GetPrevSeq2(H10.AddMinutes(185), 0))));
                Assert.Equal(1, StandIn.WaitFor(() => ((IDynamicURLProvider2)urls).GetClips(H10.AddMinutes(150), 0, H10.AddMinutes(200), 0)).ClipCount);
            }
        }

        [Fact]
        public void Clips_InTheCameraTimeZone()
        {
            // The stand-in runs as a process of its own in UTC+05:45, where its 10:00 is 04:15 UTC.
            int port = StandIn.FreePort();
            var psi = new ProcessStartInfo("mono", "CameraStandIn.exe " + port) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            psi.EnvironmentVariables["TZ"] = "Asia/Kathmandu";
            using (var p = Process.Start(psi))
            {
                try
                {
                    p.StandardOutput.ReadLine(); // listening
                    var adapter = LoadPlugIn();
                    Assert.Equal(LoginResult.Success, adapter.Login("127.0.0.1:" + port, "admin", "standin-4321", Authentication.AUTH_BASIC, TimeSpan.FromSeconds(20)));
                    long hour = (long)(new DateTime(2026, 1, 5, 4, 0, 0) - new DateTime(1970, 1, 1)).TotalHours;
                    var tl = StandIn.WaitFor(() => ((ITimelineInfoProvider)adapter.Cameras().Single()).GetTimelineInfo(hour));
                    Assert.Equal(new[] { "04:15-04:25", "04:35-04:45" }, Enumerable.Range(0, tl.ClipCount()).Select(i => tl.GetClip(i)).Select(c => Span(c.Start(), c.Stop())));
                }
                finally
                {
                    p.Kill();
                }
            }
        }
    }
}
