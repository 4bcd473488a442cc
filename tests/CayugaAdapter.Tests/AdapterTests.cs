/*
 * Runs the CayugaAdapter plug-in against the in-memory installation that the SDK's
 * InstallationManager loads from installation.xml. The plug-in is loaded by reflection from
 * CayugaAdapter.dll. Each test logs in, drives one area (login, cameras and streams, live and
 * recorded media, PTZ and outputs, layouts, rights) and checks both the adapter's answers and the
 * Station's state. Adapter members outside the host interfaces (Install, GetGUID,
 * CreateFrameProvider, Triggers, EventMode) are reached by reflection or dynamic. Media is polled
 * through Wait or a local loop, because frames arrive from background work. Anything a test writes
 * to the Station stays there for later tests, so tests delete the layouts they add.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using SeeTec.BusinessLogic;
using SeeTec.BusinessLogic.HeavyweightEntities;
using Veldezo;
using Xunit;

// The SDK stand-in keeps one installation per process; the tests change it one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CayugaAdapter.Tests
{
    /// <summary>
    /// Jobs of the CayugaAdapter plug-in, run as the host runs them after loading the plug-in,
    /// against the SDK stand-in and its installation.xml.
    /// </summary>
    public class AdapterTests
    {
        /// <summary>
        /// Host is a single "host:port" string. The SDK's Init answers only when host and port
        /// equal those read from installation.xml, which is why port 60009 in Job1 is expected to
        /// be undetectable.
        /// </summary>
        const string Host = "127.0.0.1:60000", User = "operator", Password = "op-secret";
        /// <summary>
        /// Every recorded-media expectation is an offset from this UTC instant, written as a time
        /// of day by Utc.
        /// </summary>
        static readonly DateTime T10 = new DateTime(2026, 1, 1, 10, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// This is the process-wide Station, created on first use and kept for the rest of the run.
        /// Tests read and reset its Outputs, PresetPositions and Nodes directly to see what the
        /// adapter wrote.
        /// </summary>
        static Station Server { get { return InstallationManager.GetStation(); } }

        // As the host creates a driver: the class named by the server entry, from the plug-in.
        static INVRAdapter LoadPlugIn()
        {
            // Every call creates a new adapter instance, but they all talk to the one Station. If
            // CreateInstance finds no type of that name it returns null, and the cast passes the
            // null on.
            var asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CayugaAdapter.dll"));
            return (INVRAdapter)asm.CreateInstance("CayugaAdapter.CayugaAdapter");
        }

        static INVRAdapter LoggedIn()
        {
            INVRAdapter adapter = LoadPlugIn();
            // The assertion stops a test right here when login fails, instead of letting it fail
            // later on an empty camera list.
            Assert.Equal(LoginResult.AUTH_OK, adapter.Login(Host, User, Password, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(5)));
            return adapter;
        }

        static ICamera Camera(INVRAdapter adapter, string name)
        {
            // Single throws when no camera, or more than one, has this display name.
            return adapter.Cameras().Single(c => c.GetDisplayName() == name);
        }

        static IFrameProvider FrameProvider(ICamera camera)
        {
            // CreateFrameProvider is not part of ICamera, so it is found by name and invoked with
            // no arguments. If the method is missing, GetMethod gives null and Invoke then throws
            // a NullReferenceException.
            return (IFrameProvider)camera.GetType().GetMethod("CreateFrameProvider").Invoke(camera, null);
        }

        /// <summary>
        /// Wait polls up to 300 times with a 10 ms sleep after each miss, which is about three
        /// seconds plus the time the polls take. A null value counts as not ready. Values that done
        /// rejects are taken from the source and lost: Wait(fp.GetLiveFrame, video) throws away any
        /// audio frames it pulls on the way.
        /// </summary>
        static T Wait<T>(Func<T> poll, Func<T, bool> done) where T : class
        {
            for (int i = 0; i < 300; i++)
            {
                T value = poll();
                if (value != null && done(value))
                    return value;
                Thread.Sleep(10);
            }
            throw new TimeoutException();
        }

        static string Utc(long fileTime)
        {
            // The FILETIME value (100-ns intervals since 1601 UTC) is shown as a time of day only,
            // so expectations carry no date.
            return DateTime.FromFileTimeUtc(fileTime).ToString("HH:mm:ss.fff");
        }

        static string Group(IMediaFrame f)
        {
            // A start time of 0 marks the end-of-recording frame and yields "end". Any other frame
            // yields start, stop and next time, for example "10:00:01.000-10:00:02.000 next
            // 10:00:02.000".
            return f.GetStartTimeAsFileTime() == 0 ? "end" : Utc(f.GetStartTimeAsFileTime()) + "-" + Utc(f.GetStopTimeAsFileTime()) + " next " + Utc(f.GetNextTimeAsFileTime());
        }

        static IMediaFrame NextGroup(IFrameProvider fp)
        {
            // Frames with start time -1 are idle frames, as the retry test shows, and Wait skips
            // them along with nulls. Only a real group or the end frame is returned.
            return Wait(fp.GetBrowseFrame, f => f.GetStartTimeAsFileTime() != -1);
        }

        [Fact]
        public void Job1_DetectLoginDiscoveryLogout()
        {
            INVRAdapter adapter = LoadPlugIn();
            Assert.True(adapter.Detect(Host, TimeSpan.FromSeconds(5)));
            // An unmatched port must give false within the timeout rather than throw.
            Assert.False(adapter.Detect("127.0.0.1:60009", TimeSpan.FromSeconds(5)));

            Assert.Equal(LoginResult.LOGIN_FAILED, adapter.Login(Host, User, "wrong", Authentication.AUTH_BASIC, TimeSpan.FromSeconds(5)));
            // The error string is expected as the SDK error code name, a colon, then the message
            // Init returned.
            Assert.Equal("LME_WrongCredentials: Login failed: wrong user name or password", adapter.GetErrorString());

            Assert.Equal(LoginResult.AUTH_OK, adapter.Login(Host, User, Password, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(5)));
            Assert.Equal("Cayuga Infinity X", adapter.ServerProductName());
            Assert.Equal("CayugaInfinityX", adapter.Protocol());
            // Store is disabled and Yard has no video entity.
            Assert.Equal(new[] { "Entrance", "Hall" }, adapter.Cameras().Select(c => c.GetDisplayName()).OrderBy(n => n));
            // Stream names are expected in this order, and GetStream(1) in Job2 is the second
            // entry, "Low rate".
            Assert.Equal(new[] { "Full rate", "Low rate" }, ((IMultiStreamCamera)Camera(adapter, "Entrance")).Streams.Select(s => s.GetDisplayName()));
            Assert.Equal("Siren", adapter.Triggers().Single().GetDisplayName());
            Assert.Equal("Entrance[ Microphone ]", adapter.Mics().Single().GetDisplayName());
            Assert.Equal("Lobby", ((ILayoutServer)adapter).RootGroup().ChildGroups().Single().Layouts().Single().GetDisplayName());

            adapter.Logout();
            // After Logout the Install property must be null.
            Assert.Null(adapter.GetType().GetProperty("Install").GetValue(adapter));

            // The host keeps its adapter per server and logs the same one in again.
            Assert.Equal(LoginResult.AUTH_OK, adapter.Login(Host, User, Password, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(5)));
            // The same adapter logs in again and sees the same two cameras, so Logout leaves it
            // ready for reuse.
            Assert.Equal(2, adapter.Cameras().Count());
            adapter.Logout();
        }

        [Fact]
        public void SecondLoginToTheSameServerSharesTheInstallation()
        {
            // Each successful Init puts a new facade under the installation GUID, so the second
            // login replaces the first one's entry. InstallationManager.Close removes the entry
            // only while it still holds the facade being closed, so disposing the first facade
            // cannot drop the second.
            INVRAdapter first = LoggedIn(), second = LoggedIn();
            Guid guid = (Guid)first.GetType().GetMethod("GetGUID").Invoke(first, null);
            Assert.Equal(guid, (Guid)second.GetType().GetMethod("GetGUID").Invoke(second, null));
            // Only the prefix is checked: the installation GUID followed by "_7_".
            Assert.StartsWith(guid + "_7_", second.Cameras().First().GetID());
            first.Logout();
            IFrameProvider fp = FrameProvider(Camera(second, "Hall"));
            // Live must still start on the second adapter after the first has logged out; 1 means
            // success and 0 failure, as the retry test shows.
            Assert.Equal(1, fp.StartLive());
            fp.StopLive();
            second.Logout();
        }

        [Fact]
        public void Job2_CamerasStreamsLiveAndRecordedFrames()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                ICamera cam = Camera(adapter, "Entrance");
                // GetCameraById must return the very instance that Cameras gave, and null for an
                // unknown ID.
                Assert.Same(cam, adapter.GetCameraById(cam.GetID()));
                Assert.Null(adapter.GetCameraById("nope"));
                IMultistream2 low = (IMultistream2)((IMultiStreamCamera)cam).GetStream(1);
                Assert.Equal(2, low.GetFramerate());
                // Stream index 1 maps to stream=2 in the URL, and the camera's own live URL uses
                // stream=1.
                Assert.Equal("cayuga://" + cam.GetID() + "?stream=2", low.GetLiveUrl());
                Assert.Equal("cayuga://" + cam.GetID() + "?stream=1", cam.GetLiveUrl());

                IFrameProvider fp = FrameProvider(cam);
                Assert.Equal(1, fp.StartLive());
                // The first video frame carries the codec parameters ("param H264"). Pictures come
                // after it with data that starts with the camera name, and their MediaFrameID
                // values increase.
                IMediaFrame key = Wait(fp.GetLiveFrame, f => f.MediaType == MediaType.Video);
                Assert.Equal(MediaCodec.H264, key.MediaCodec);
                Assert.Equal("param H264", System.Text.Encoding.ASCII.GetString(key.GetMediaData()));
                IMediaFrame picture = Wait(fp.GetLiveFrame, f => f.MediaType == MediaType.Video);
                Assert.StartsWith("Entrance ", System.Text.Encoding.ASCII.GetString(picture.GetMediaData()));
                Assert.True(picture.MediaFrameID > key.MediaFrameID);
                fp.StopLive();

                // Recorded: 10:00:00-10:00:03 and 10:01:00-10:01:02, groups of one second.
                Assert.Equal(1, fp.StartBrowse());
                fp.Goto(T10, 1500);
                IMediaFrame group = NextGroup(fp);
                // "next" equals this group's stop because the following second is still recorded.
                Assert.Equal("10:00:01.000-10:00:02.000 next 10:00:02.000", Group(group));
                Assert.Equal(MediaType.Video, group.MediaType);
                Assert.Equal(MediaCodec.H264, group.MediaCodec);
                fp.Next(T10.AddSeconds(2), -1);
                // 10:00:03 ends the first recording, so this group's next time jumps over the gap
                // to 10:01:00.
                Assert.Equal("10:00:02.000-10:00:03.000 next 10:01:00.000", Group(NextGroup(fp)));
                fp.Prev(T10.AddSeconds(2), 0);
                Assert.Equal("10:00:01.000-10:00:02.000 next 10:00:02.000", Group(NextGroup(fp)));
                fp.StartPlayback(T10.AddSeconds(30), 0);
                // A start in the gap, at 10:00:30, is expected to play from the first group after
                // the gap. Only the start is checked.
                Assert.StartsWith("10:01:00.000-10:01:01.000", Group(NextGroup(fp)));
                fp.Goto(T10.AddMinutes(5), 0);
                // At 10:05 no recording remains, so the end frame (start time 0) is expected.
                Assert.Equal("end", Group(NextGroup(fp)));
                fp.StopBrowse();

                ITimelineInfo timeline = ((ITimelineInfoProvider)cam).GetTimelineInfo(TimeConversionHours(T10));
                Assert.Equal(2, timeline.ClipCount());
                Assert.Equal("10:01:00.000", Utc(timeline.GetClip(1).Start()));
                // The timeline holds the two recordings as clips 0 and 1, and clip 1 starts at
                // 10:01:00.
                Assert.Equal(2, timeline.GetClip(1).Mode());
            }
            finally
            {
                adapter.Logout();
            }
        }

        static long TimeConversionHours(DateTime utc)
        {
            // The result is whole hours since the Unix epoch; the cast drops the fraction, so
            // 10:00 and 10:59 on the same day give the same value. DateTime subtraction ignores
            // Kind, so callers must pass UTC values, as T10 is.
            return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalHours;
        }

        [Fact]
        public void Job3_MicrophoneLiveAndRecordedAudio()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                IFrameProvider fp = FrameProvider(Camera(adapter, "Entrance"));
                Assert.Equal(1, fp.StartLive());
                IMediaFrame live = Wait(fp.GetLiveFrame, f => f.MediaType == MediaType.Audio);
                Assert.Equal(MediaCodec.G711ULAW, live.MediaCodec);
                // 800 bytes of G.711 mu-law, at one byte per sample and 8000 samples a second, is
                // 100 ms of audio. That matches the 100 ms recorded frames checked below.
                Assert.Equal(800, live.GetMediaData().Length);
                fp.StopLive();

                // The browse calls go through dynamic and are bound at run time; a missing member
                // throws RuntimeBinderException.
                dynamic mic = adapter.Mics().Single();
                Assert.Equal(1, mic.StartBrowse());
                mic.StartPlayback(T10.AddSeconds(2), 0);
                // The type argument has to be explicit, because the lambda returns dynamic. With
                // done always true, Wait returns the first non-null frame.
                IMediaFrame first = Wait<IMediaFrame>(() => mic.GetBrowseFrame(), f => true);
                IMediaFrame second = Wait<IMediaFrame>(() => mic.GetBrowseFrame(), f => true);
                Assert.Equal(MediaType.Audio, first.MediaType);
                Assert.Equal("10:00:02.000-10:00:02.100", Utc(first.GetStartTimeAsFileTime()) + "-" + Utc(first.GetStopTimeAsFileTime()));
                Assert.Equal("10:00:02.100", Utc(second.GetStartTimeAsFileTime()));
                mic.StopPlayback();
                mic.StopBrowse();
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void RecordedAudioPlaysThroughSessionsAndOverTheGap()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                dynamic mic = adapter.Mics().Single();
                Assert.Equal(1, mic.StartBrowse());
                mic.StartPlayback(T10.AddSeconds(2), 0);
                // 5-s sessions from 10:00:01.5 walk the gap to 10:01:00. A frame is handed out when the
                // next arrives: 10:00:02.9 is dropped at the gap (over 2 s), 10:01:01.9 stays held.
                // Expected: 10:00:02.0-02.8 and 10:01:00.0-01.8, in tenths of a second after 10:00.
                Func<int, List<string>> play = count =>
                {
                    var times = new List<string>();
                    // play collects up to count start times, giving up after 300 polls with 10 ms
                    // sleeps after each null. It can return fewer times, and the assertion then
                    // shows what did arrive.
                    for (int i = 0; i < 300 && times.Count < count; i++)
                    {
                        IMediaFrame f = mic.GetBrowseFrame();
                        if (f == null)
                            Thread.Sleep(10);
                        else
                            times.Add(Utc(f.GetStartTimeAsFileTime()));
                    }
                    return times;
                };
                // Range(20, 9) gives tenths 20 to 28, which is 10:00:02.0 to 02.8. Range(600, 19)
                // gives 600 to 618, which is 10:01:00.0 to 01.8. Together they are the 28 frames
                // play asks for.
                Assert.Equal(Enumerable.Range(20, 9).Concat(Enumerable.Range(600, 19)).Select(t => Utc(T10.AddMilliseconds(t * 100).ToFileTimeUtc())), play(28));
                // A seek back into the gap plays the audio after it again.
                mic.StartPlayback(T10.AddSeconds(30), 0);
                // After the seek, the first frame must be 10:01:00.0, the start of the audio after
                // the gap.
                Assert.Equal(new[] { Utc(T10.AddMinutes(1).ToFileTimeUtc()) }, play(1));
                mic.StopBrowse();
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void LiveQueueHoldsTwoFramesAfterARestart()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                IFrameProvider fp = FrameProvider(Camera(adapter, "Entrance"));
                fp.StartLive();
                // Nothing taken: the queue fills and the next frame waits; the stop still returns.
                Thread.Sleep(500);
                // StopLive runs on a task with a three-second limit, so a stop that hangs fails
                // the assertion instead of blocking the run. If the limit is hit, the task keeps
                // running.
                Assert.True(System.Threading.Tasks.Task.Run(() => fp.StopLive()).Wait(3000));
                Assert.Equal(1, fp.StartLive());
                // A second unpolled brings 10 pictures and 10 audio frames; the queue keeps two (one
                // more may come while they are taken).
                Thread.Sleep(1000);
                int queued = 0;
                // The loop drains the queue until it returns null, counting what was held.
                while (fp.GetLiveFrame() != null)
                    queued++;
                fp.StopLive();
                Assert.InRange(queued, 2, 3);
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void AStartTriedAgainAfterAFailureHandlesEachFrameOnce()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                // Install is the adapter's InstallationFacade. Its UsingNat flag decides whether
                // Resolve translates the server's address through the NAT list. Without
                // translation, an address whose host differs from the login host resolves to null.
                var install = (InstallationFacade)adapter.GetType().GetProperty("Install").GetValue(adapter);
                IFrameProvider fp = FrameProvider(Camera(adapter, "Entrance"));
                // Without NAT the video server does not answer and Init fails; then it answers again.
                install.UsingNat = false;
                // With UsingNat off, StartBrowse reports failure with 0.
                Assert.Equal(0, fp.StartBrowse());
                install.UsingNat = true;
                Assert.Equal(1, fp.StartBrowse());
                fp.Goto(T10, 1500);
                Assert.Equal("10:00:01.000-10:00:02.000 next 10:00:02.000", Group(NextGroup(fp)));
                Thread.Sleep(200);
                // After one group, an idle provider must return a frame with start time -1, not
                // null; a null here ends the test with a NullReferenceException.
                Assert.Equal(-1, fp.GetBrowseFrame().GetStartTimeAsFileTime()); // idle: no second group
                fp.StopBrowse();

                install.UsingNat = false;
                Assert.Equal(0, fp.StartLive());
                install.UsingNat = true;
                Assert.Equal(1, fp.StartLive());
                Func<IMediaFrame, string> text = f => System.Text.Encoding.ASCII.GetString(f.GetMediaData());
                var pictures = new List<string>();
                while (pictures.Count < 4)
                    pictures.Add(text(Wait(fp.GetLiveFrame, f => text(f).StartsWith("Entrance "))));
                // Four different pictures mean no picture was handed out twice after the failed
                // start.
                Assert.Equal(4, pictures.Distinct().Count());
                fp.StopLive();
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void ButtonMetBeforeItsCameraIsAmongItsTriggers()
        {
            INVRAdapter adapter = LoggedIn();
            ICamera hall = Camera(adapter, "Hall");
            // Triggers is not on ICamera and is invoked by reflection. Exactly one button, "Hall
            // siren", is expected among Hall's triggers.
            Assert.Equal("Hall siren", ((IEnumerable<ITrigger>)hall.GetType().GetMethod("Triggers").Invoke(hall, null)).Single().GetDisplayName());
            adapter.Logout();
        }

        [Fact]
        public void AlertsWithoutAHistoryToReadSayNone()
        {
            INVRAdapter adapter = LoggedIn();
            // No alert of Entrance may claim a history.
            Assert.DoesNotContain(Camera(adapter, "Entrance").Alerts(), a => a.HasHistory());
            adapter.Logout();
        }

        [Fact]
        public void Job4_PresetsPatrolTriggersAndOutputs()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                ICamera entrance = Camera(adapter, "Entrance");
                IPTZDevice ptz = (IPTZDevice)entrance;
                Assert.True(entrance.CanPTZPresets());
                Assert.Equal("Car park", ptz.GetPTZPresetName(1));
                ptz.InvokePreset(1);
                // PresetPositions keeps the last position written for each key. The two calls
                // leave different values, so preset number 1 and the first entry of PTZPresets are
                // different presets.
                Assert.Equal(45, Server.PresetPositions[43]);
                entrance.PTZPresets().First().Select();
                Assert.Equal(44, Server.PresetPositions[43]);
                Assert.True(ptz.HasPTZPatrol());
                Assert.False(((IPTZDevice)Camera(adapter, "Hall")).HasPTZPatrol());

                adapter.Triggers().Single().Trigger();
                // The trigger runs an action through Station.TriggerAction, which logs it and
                // writes the action's value attribute to its output.
                Assert.Equal(1, Server.Outputs["siren"]);

                var cameraButtons = (IEnumerable<ITrigger>)entrance.GetType().GetMethod("Triggers").Invoke(entrance, null);
                // gate-light is reset first, so the 1 checked next can only come from the camera
                // button.
                Server.Outputs["gate-light"] = 0;
                cameraButtons.Single().Trigger();
                Assert.Equal(1, Server.Outputs["gate-light"]);

                IRelay relay = entrance.Relays().Single();
                Assert.Equal("Gate light", relay.GetDisplayName());
                entrance.Alerts().OfType<IOutputAlert>().Single(a => a.GetDisplayName() == "Gate light Off").Trigger();
                Assert.Equal(0, Server.Outputs["gate-light"]);
                relay.Pulse(TimeSpan.FromMilliseconds(100));
                Assert.Equal(1, Server.Outputs["gate-light"]);
                // The sleep is far longer than the 100 ms pulse; the output must be back at 0 when
                // it ends.
                Thread.Sleep(2500);
                Assert.Equal(0, Server.Outputs["gate-light"]);
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void Job5_LayoutsAddRenameSaveDelete()
        {
            INVRAdapter adapter = LoggedIn();
            ILayoutServer server = (ILayoutServer)adapter;
            ILayoutGroup group = server.RootGroup().ChildGroups().Single();
            Layout lobby = group.Layouts().Single();
            string auga = lobby.GetAugaString();
            // Only these lines of the Lobby layout's string are checked. The salvo line embeds
            // Hall's live URL followed by "&q=".
            Assert.Contains("vport: 1, 0.500, 0.000, 1.000, 0.500\r\n", auga);
            Assert.Contains("salvo: 1, 0, 10000," + Camera(adapter, "Hall").GetLiveUrl() + "&q=", auga);

            ContentDescription[] contents = server.GetContentTypes();
            Assert.Equal(new[] { "ZaldaLia.Webpage", "ZaldaLia.Video" }, contents.Select(c => c.m_strGuid));
            Assert.All(contents, c => Assert.NotNull(c.m_icon));
            Assert.Equal(4, server.GetLayoutTypes().Length);

            // Layout type 1 is expected to give four viewports, saved below as a two-by-two grid.
            Layout added = group.AddLayout(server.GetLayoutTypes()[1], "Gate");
            ViewPort[] cells = added.Viewports().ToArray();
            Assert.Equal(4, cells.Length);
            Assert.IsAssignableFrom<WebContent>(cells[0].CreateContent(contents[0]));
            cells[3].SetCamera(Camera(adapter, "Hall"));
            added.SetDisplayName("Gate view");
            // Save, then Logout, then the entity ID parsed from added.GetID() is read straight
            // from Server.Nodes.
            server.Save();
            adapter.Logout();

            GridLayerEntity saved = (GridLayerEntity)Server.Nodes[long.Parse(added.GetID())].Heavy;
            Assert.Equal("Gate view", saved.Name);
            // Cells are expected row by row as "column,row:camera". Empty cells are saved with
            // camera 0, and cells[3] becomes column 1, row 1 with Hall's entity ID, 50.
            Assert.Equal(new[] { "0,0:0", "1,0:0", "0,1:0", "1,1:50" }, saved.GridElements.Select(e => e.ColumIndex + "," + e.RowIndex + ":" + e.ID));

            // A new login lists the saved layout under its new name. DeleteLayout must then remove
            // the entity, and DeleteEntity also removes its logical children.
            adapter = LoggedIn();
            group = ((ILayoutServer)adapter).RootGroup().ChildGroups().Single();
            Layout reloaded = group.Layouts().Single(l => l.GetDisplayName() == "Gate view");
            group.DeleteLayout(reloaded);
            Assert.False(Server.Nodes.ContainsKey(long.Parse(added.GetID())));
            adapter.Logout();
        }

        [Fact]
        public void SparseGridShowsItsCellAtItsRowAndColumn()
        {
            // A 2x2 grid stored with only its cell at row 1, column 1.
            INVRAdapter adapter = LoggedIn();
            var install = (InstallationFacade)adapter.GetType().GetProperty("Install").GetValue(adapter);
            long id = InstallationManager.GetNextId(install.InstallationID);
            // The grid is written through the SDK directly, under logical parent 0, and the
            // returned Error is not checked. The layout is found after the next login only if the
            // add succeeded.
            install.EntityAgent.AddEntityWithoutPhysicalParent(new GridLayerEntity(id, "Corner", (int)SeeTec.Base.EntityType.Grid,
                new List<GridElement> { new GridElement(install.InstallationID, 50, 1, 1) }, 2, 2), 0, 0);
            adapter.Logout();

            adapter = LoggedIn();
            ILayoutGroup group = ((ILayoutServer)adapter).RootGroup().ChildGroups().Single();
            Layout corner = group.Layouts().Single(l => l.GetDisplayName() == "Corner");
            group.DeleteLayout(corner); // before the check, so that a failure leaves no layout behind
            adapter.Logout();
            // The grid's element list holds only one cell, yet the first vport line must carry
            // that cell's row and column.
            Assert.StartsWith("vport: 0, 0.500, 0.500, 1.000, 1.000\r\n", corner.GetAugaString());
        }

        [Fact]
        public void Job6_UserRightsAndNat()
        {
            INVRAdapter adapter = LoggedIn();
            try
            {
                IUserRights rights = adapter.UserRights();
                // These are the rights expected for the operator account after login.
                Assert.Equal(500, rights.UserID);
                Assert.True(rights.ViewLive && rights.GetPrivilege("anything"));
                // The installation knows itself as 192.0.2.5, so the client must go through NAT;
                // without it the video server would not answer.
                Assert.True(((InstallationFacade)adapter.GetType().GetProperty("Install").GetValue(adapter)).UsingNat);
                IFrameProvider fp = FrameProvider(Camera(adapter, "Hall"));
                Assert.Equal(1, fp.StartLive());
                fp.StopLive();
            }
            finally
            {
                adapter.Logout();
            }
        }

        [Fact]
        public void LoginNeedsALicencePackageForTheProduct()
        {
            INVRAdapter adapter = LoadPlugIn();
            // EventMode is set by reflection before Login. Init puts ProductInfo.CurrentProduct
            // into its message, and the expected text names MobileEvent, which the licence's
            // client list must not contain.
            adapter.GetType().GetProperty("EventMode").SetValue(adapter, true);
            Assert.Equal(LoginResult.LOGIN_FAILED, adapter.Login(Host, User, Password, Authentication.AUTH_BASIC, TimeSpan.FromSeconds(5)));
            Assert.Equal("LME_NoLicence: The licence has no package for MobileEvent", adapter.GetErrorString());
        }
    }
}
