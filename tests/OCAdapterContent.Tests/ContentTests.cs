extern alias standin;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Text;
using RabbitMQ.Client;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Veldezo;
using Xunit;

namespace OCAdapter.Tests
{
    /// <summary>
    /// Issue 9's jobs as the client runs them: log in to the base-server stand-in, then work on its
    /// layouts, pane contents, bookmarks, maps, events, status, audit and push; each change is read
    /// back from the stand-in's state. OCAdapter keeps its service client static, so the tests share
    /// one set of stand-ins and run one after the other. Camera panes need PresentationCore, here
    /// the stand-in in stubs/WpfStandIn, and an X display for their Windows Forms control.
    /// </summary>
    /// <summary>
    /// One X display (Xvfb's, when there is none) for all the jobs: camera panes build their
    /// Windows Forms control at once. Each job has a base server of its own (a class fixture).
    /// </summary>
    [CollectionDefinition("OCAdapter content")]
    public class XDisplay : ICollectionFixture<XDisplay>, IDisposable
    {
        private readonly Process _xvfb;

        public XDisplay()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                return;
            int display = 80;
            while (File.Exists("/tmp/.X" + display + "-lock"))
                display++;
            _xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + display + " -nolisten tcp") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
        }

        public void Dispose()
        {
            if (_xvfb == null)
                return;
            Process.Start("kill", "-TERM " + _xvfb.Id).WaitForExit();
            _xvfb.WaitForExit(5000);
            Environment.SetEnvironmentVariable("DISPLAY", null);
        }
    }

    public abstract class ContentTests
    {
        private static readonly object Display = new object();
        protected readonly StandIns _s;

        protected ContentTests(StandIns s)
        {
            _s = s;
            // The client runs a message loop; these tests don't, so a Windows Forms control made
            // here must not leave its synchronization context on the thread, or the service
            // client's replies wait for that loop (calls stall until they time out).
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        protected static OCLayoutGroup Child(IEnumerable<ILayoutGroup> items, string name)
        {
            return (OCLayoutGroup)items.Single(i => i.GetDisplayName() == name);
        }

        protected static OCLayout Child(IEnumerable<Layout> items, string name)
        {
            return (OCLayout)items.Single(i => i.GetDisplayName() == name);
        }

        // A content's config control as the client shows it, with the controls it holds.
        protected static IEnumerable<Control> Shown(Control c)
        {
            var form = new Form();
            form.Controls.Add(c);
            form.Show();
            Application.DoEvents();
            return Tree(c);
        }

        // The user changes a config control, then the focus moves out of it.
        protected static void Edit(Control c, Action<Control[]> change)
        {
            Control[] controls = Shown(c).ToArray();
            var elsewhere = new TextBox();
            c.FindForm().Controls.Add(elsewhere);
            controls.First(x => x.CanSelect && !x.HasChildren).Focus();
            change(controls);
            elsewhere.Focus();
            Application.DoEvents();
        }

        protected static IEnumerable<Control> Tree(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tree));
        }

        protected void WithAdmin(Action<OCAdapter> job)
        {
            OCAdapter adapter = _s.LogIn("admin", "admin");
            try
            {
                job(adapter);
            }
            finally
            {
                adapter.Logout();
            }
        }
    }

    // Each job on a base server of its own, one job after the other.
    [Collection("OCAdapter content")]
    public class Layouts : ContentTests, IClassFixture<StandIns>
    {
        public Layouts(StandIns s) : base(s) { }

        [Fact]
        public void LayoutTreeGroupsLayoutsAndShares()
        {
            WithAdmin(adapter =>
            {
                var types = adapter.GetLayoutTypes();
                Assert.Equal(new[] { "1x1", "2x2" }, types.Select(t => t.m_strDisplayName));
                var root = adapter.RootGroup();
                var operators = (OCLayoutGroup)Child(Child(root.ChildGroups(), "Root").ChildGroups(), "Operators");
                var shared = (OCLayoutGroup)Child(root.ChildGroups(), "Shared");
                OCLayout entrances = (OCLayout)Child(operators.Layouts(), "Entrances");
                Assert.Equal(4, entrances.Viewports().Count());

                // A new group and a 1x1 layout in it, renamed, reach the server with their panes.
                var night = (OCLayoutGroup)operators.AddGroup("Night");
                Assert.True(night.SetDisplayName("Night shift"));
                var stored = _s.Base.S.ViewGroups.Single(g => g.ID == night.ID);
                Assert.Equal("Night shift", stored.Name);
                Assert.Equal(operators.ID, stored.ParentID);
                var door = (OCLayout)night.AddLayout(types[0], "Door");
                var view = _s.Base.S.Views.Single(v => v.ViewID == door.GetOcularisID());
                Assert.Equal(night.ID, view.ViewViewGroupID);
                Assert.Single(_s.Base.S.ViewPanes, p => p.ViewPaneViewID == view.ViewID);
                Assert.StartsWith("vport: 0, 0.000, 0.000, 1.000, 1.000", view.ViewAugaLayoutInfo);

                // The description the client shows: panes, carousels with their dwell, the URL pane
                // and the blank screen's settings.
                string auga = entrances.GetAugaString();
                Assert.Contains("vport: 0, 0.000, 0.000, 0.500, 0.500\r\nsalvo: 0, 0, 10000,NetEVSCam://", auga);
                Assert.Contains("salvo: 0, 0, 15000,rtsp://admin:standin-4321@127.0.0.1:8554/profile2/media.smp", auga);
                Assert.Contains("hotspot: 1, 0.500, 0.000, 1.000, 0.500", auga);
                Assert.Contains("url: 2, 0.000, 0.500, 0.500, 1.000, \"http://127.0.0.1/\"", auga);
                Assert.Contains("customdata: BlackScreen:3,True,00:00:30,True", auga);
                string[] drop = entrances.MapDropText.Split('\n');
                Assert.Equal("layout:\"Entrances\"", drop[0]);
                Assert.StartsWith("0,25000,", drop.Single(l => l.EndsWith("media.smp\"")));
                // The same under a decimal comma, and with a carousel entry that has no camera.
                var carousel = entrances.Viewports().Select(p => p.GetContent()).OfType<OCCameraContent>().Single();
                carousel.Carousel = carousel.Carousel.Concat(new[] { new CarouselEntry() }).ToArray();
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try { Assert.Equal(drop, entrances.MapDropText.Split('\n')); }
                finally { Thread.CurrentThread.CurrentCulture = culture; carousel.Carousel = carousel.Carousel.Take(2).ToArray(); }
                entrances.UpdateAugaInfo();
                Assert.Equal(auga.Replace("\r", ""), _s.Base.S.Views.Single(v => v.ViewID == 1).ViewAugaLayoutInfo);

                // Shares: a mirror of the layout and of the group, wired to the real ones on the
                // next load of the tree.
                var mirror = (OCLayout)shared.ShareLayout(entrances);
                Assert.Equal(1, _s.Base.S.Views.Single(v => v.ViewID == mirror.GetOcularisID()).ViewParentSharedViewID);
                var groupMirror = (OCLayoutGroup)shared.ShareLayoutGroup(night);
                Assert.Equal(night.ID, _s.Base.S.ViewGroups.Single(g => g.ID == groupMirror.ID).ParentSharedViewGroupID);

                // The tree as another client loads it now.
                root = new OCAdapter().RootGroup();
                operators = Child(Child(root.ChildGroups(), "Root").ChildGroups(), "Operators");
                shared = Child(root.ChildGroups(), "Shared");
                night = Child(operators.ChildGroups(), "Night shift");
                groupMirror = Child(shared.ChildGroups(), "Night shift");
                Assert.True(groupMirror.IsSharedMirror());
                Assert.Same(Child(night.Layouts(), "Door"), Child(groupMirror.Layouts(), "Door"));
                mirror = Child(shared.Layouts(), "Entrances");
                Assert.Same(((OCLayout)Child(operators.Layouts(), "Entrances")).mViewports, mirror.mViewports);

                // Clearing the group of mirrors on the client deletes the mirrors' views only, not
                // what the mirrored layout and group hold.
                typeof(OCLayoutGroup).GetMethod("DeleteChildren", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shared, null);
                Assert.DoesNotContain(_s.Base.S.Views, v => v.ViewID == mirror.GetOcularisID());
                Assert.Equal(4, mirror.mViewports.Count);
                Assert.Contains(_s.Base.S.ViewCarousels, c => c.ViewCarouselViewPaneID == 1);
                Assert.Contains(_s.Base.S.ViewPushVideoGroups, g => g.ViewPushVideoGroupViewID == 1);
                Assert.Single(night.Layouts());
                Assert.Contains(_s.Base.S.Views, v => v.ViewName == "Door");

                // Deleting the layout and the group removes them and what they hold on the server.
                door = Child(night.Layouts(), "Door");
                int doorID = door.GetOcularisID();
                night.DeleteLayout(door);
                Assert.DoesNotContain(_s.Base.S.Views, v => v.ViewID == doorID);
                Assert.DoesNotContain(_s.Base.S.ViewPanes, p => p.ViewPaneViewID == doorID);
                shared.DeleteChildGroup(groupMirror);
                operators.DeleteChildGroup(night);
                Assert.DoesNotContain(_s.Base.S.ViewGroups, g => g.Name == "Night shift");
                Assert.Empty(night.Layouts());
            });
        }    }

    [Collection("OCAdapter content")]
    public class PaneContents : ContentTests, IClassFixture<StandIns>
    {
        public PaneContents(StandIns s) : base(s) { }

        [Fact]
        public void PaneContentsFromTheFactoryWithTheirControls()
        {
            // The Lobby camera offers one stream in both of the base server's classifications.
            _s.Base.S.Servers.SelectMany(x => x.Sources).Single(x => x.SourceID == 1).Camera.AvailableStreams = new[]
            {
                new standin::OCAdapter.OCService.CameraStreamInfo { GUID = "st-1", Name = "Main", Classifications = _s.Base.S.StreamClassifications.ToArray() }
            };
            WithAdmin(adapter =>
            {
                Assert.Equal(new[] { OCHotspotContent.ContentDesc, OCWebContent.ContentDesc, OCPushContent.ContentDesc, OCBlankScreenContent.ContentDesc }, adapter.GetContentTypes());
                OCLayout entrances = Child(Child(Child(adapter.RootGroup().ChildGroups(), "Root").ChildGroups(), "Operators").Layouts(), "Entrances");
                OCViewport[] panes = entrances.Viewports().Cast<OCViewport>().OrderBy(p => p.GetID()).ToArray();

                // Camera pane: its carousel as stored, entries added, reordered and removed.
                var cam = (OCCameraContent)panes[0].GetContent();
                Assert.Equal(new[] { "Lobby", "Gate" }, cam.Carousel.Select(e => e.Camera.GetDisplayName()));
                Assert.Equal(TimeSpan.FromSeconds(15), cam.Carousel[1].Dwell);
                var dock = new CarouselEntry();
                dock.Create(adapter.Cameras().Single(c => c.GetDisplayName() == "Dock"), TimeSpan.FromSeconds(20), 100);
                int dockID = cam.AddCarouselEntry(dock);
                var stored = _s.Base.S.SourceToViewCarousels.Single(e => e.SourceToViewCarouselID == dockID);
                Assert.Equal(new object[] { 1, 2, (short)20, (byte)2 }, new object[] { stored.SourceToViewCarouselCarouselID, stored.SourceToViewCarouselSourceID, stored.SourceToViewCarouselDwellTime, stored.SourceToViewCarouselSelectionIndex });
                cam.UpdateCarouselList(cam.Carousel.Reverse().ToArray());
                Assert.Equal((byte)0, _s.Base.S.SourceToViewCarousels.Single(e => e.SourceToViewCarouselID == dockID).SourceToViewCarouselSelectionIndex);
                cam.CarouselIndex = 2;
                cam.DeleteCarouselEntry(dock);
                Assert.DoesNotContain(_s.Base.S.SourceToViewCarousels, e => e.SourceToViewCarouselID == dockID);
                // The index is kept inside the shortened carousel, and a paint asks for the
                // snapshot of the current entry only.
                Assert.Equal(0, cam.CarouselIndex);
                cam.CarouselIndex = 1;
                using (var bitmap = new System.Drawing.Bitmap(64, 48))
                using (var g = System.Drawing.Graphics.FromImage(bitmap))
                    cam.PaintContent(new Control(), g, new System.Drawing.Rectangle(0, 0, 64, 48));
                object snapshots = typeof(OCAdapter).GetField("_snapshotCache", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var asked = (System.Collections.IDictionary)snapshots.GetType().GetField("_snapshots", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(snapshots);
                Assert.Equal(new[] { cam.Carousel[1].Camera.GetID() }, asked.Keys.Cast<string>());
                Assert.Equal(new[] { "Full rate", "Low rate" }, cam.StreamClassifications.Select(c => c.GetDisplayName()));
                cam.SelectedStreamClassification = cam.StreamClassifications[1];
                Assert.Equal(2, _s.Base.S.ViewCarousels.Single(c => c.ViewCarouselID == 1).StreamClassificationInfo.ID);
                Assert.Contains("streamclassification: 0,9c1d2e3f-0000-4000-8000-000000000102,Low rate", entrances.GetAugaString());
                cam.DefaultDwell = TimeSpan.FromSeconds(12);
                Assert.Equal((short)12, _s.Base.S.ViewCarousels.Single(c => c.ViewCarouselID == 1).ViewCarouselDwellTime);
                Assert.Equal(12m, Shown(cam.GetConfigControl()).OfType<NumericUpDown>().Single().Value);

                // Hotspot, web page and blank screen as stored; the blank screen's settings are
                // shown by its control and stored when changed.
                var hotspot = (OCHotspotContent)panes[1].GetContent();
                Assert.Equal(hotspot.Aspect, Shown(hotspot.GetConfigControl()).OfType<ComboBox>().ElementAt(2).SelectedItem);
                var web = (OCWebContent)panes[2].GetContent();
                Assert.Equal("http://127.0.0.1/", web.Url);
                web.Url = "http://127.0.0.1/plan";
                Assert.Equal("http://127.0.0.1/plan", _s.Base.S.ViewWebPageImages.Single(w => w.ViewWebPageImageID == 1).ViewWebPageImageLocation);
                var blank = (OCBlankScreenContent)panes[3].GetContent();
                Control[] blankControl = Shown(blank.GetConfigControl()).ToArray();
                Assert.Equal(new[] { true, true }, blankControl.OfType<CheckBox>().Skip(1).Select(c => c.Checked));
                Assert.Equal(30m, blankControl.OfType<NumericUpDown>().Single().Value);
                blank.AudioAlert = false;
                Assert.False(_s.Base.S.ViewBlackScreens.Single(b => b.ViewBlackScreenID == 1).ViewBlackScreenHasAudibleAlert);

                // Push video: two panes join the layout's group in turn, swap places, and the
                // group's port settings are stored.
                var push1 = (OCPushContent)panes[2].CreateContent(OCPushContent.ContentDesc);
                Assert.DoesNotContain(_s.Base.S.ViewWebPageImages, w => w.ViewWebPageImageID == 1);
                var push2 = (OCPushContent)panes[3].CreateContent(OCPushContent.ContentDesc);
                Assert.Equal(new[] { 1, 2 }, new[] { push1.PushIndex, push2.PushIndex });
                push2.PushIndex = 1;
                Assert.Equal(new[] { 2, 1 }, new[] { push1.PushIndex, push2.PushIndex });
                Assert.Equal(new[] { (byte)2, (byte)1 }, _s.Base.S.ViewPushVideos.Where(v => v.ViewPushVideoGroupID == 1).OrderBy(v => v.ViewPushVideoID).Select(v => v.ViewPushVideoSelectionIndex));
                push1.Port = "10200";
                Assert.Equal("10200", _s.Base.S.ViewPushVideoGroups.Single(g => g.ViewPushVideoGroupID == 1).ViewPushVideoGroupPort);
                Assert.Contains("sequence: 2,3", entrances.GetAugaString());

                // A map pane in place of the camera carousel, whose records go.
                var map = panes[0].CreateContent((ContentDescription)typeof(OCAdapter).Assembly.GetType("OCAdapter.OCMapContent").GetField("ContentDesc").GetValue(null));
                Assert.Equal("OCMapContent", map.GetType().Name);
                Assert.DoesNotContain(_s.Base.S.ViewCarousels, c => c.ViewCarouselID == 1);
                Assert.NotNull(((OCViewContent)map).GetConfigControl());

                // A new, empty camera pane: no stream classifications yet, and its first camera added.
                var fresh = (OCCameraContent)panes[0].ClearViewport();
                Assert.Empty(fresh.StreamClassifications);
                Assert.NotEqual(0, fresh.AddCarouselEntry(dock));
                Assert.Equal(new[] { "Dock" }, fresh.Carousel.Select(e => e.Camera.GetDisplayName()));
            });
        }
    }
    [Collection("OCAdapter content")]
    public class ContentControls : ContentTests, IClassFixture<StandIns>
    {
        public ContentControls(StandIns s) : base(s) { }

        [Fact]
        public void ConfigControlEditsAreStoredWhenTheFocusLeaves()
        {
            WithAdmin(adapter =>
            {
                OCLayout entrances = Child(Child(Child(adapter.RootGroup().ChildGroups(), "Root").ChildGroups(), "Operators").Layouts(), "Entrances");
                OCViewport[] panes = entrances.Viewports().Cast<OCViewport>().OrderBy(p => p.GetID()).ToArray();
                var stored = new Dictionary<ViewContent, Func<bool>>
                {
                    { panes[0].GetContent(), () => _s.Base.S.ViewCarousels[0].ViewCarouselKeepQuality },
                    { panes[1].GetContent(), () => _s.Base.S.ViewHotSpots[0].ViewHotSpotKeepQuality },
                    { panes[3].GetContent(), () => _s.Base.S.ViewBlackScreens[0].ViewBlackScreenKeepQuality },
                    { panes[2].CreateContent(OCPushContent.ContentDesc), () => _s.Base.S.ViewPushVideos[0].ViewPushVideoKeepQuality },
                };
                foreach (var content in stored)
                {
                    Edit(content.Key.GetConfigControl(), c => c.OfType<CheckBox>().First().Checked = true);
                    Assert.True(content.Value());
                }
                Edit(panes[0].GetContent().GetConfigControl(), c => c.OfType<NumericUpDown>().Single().Value = 20);
                Edit(panes[3].GetContent().GetConfigControl(), c => c.OfType<NumericUpDown>().Single().Value = 45);
                Assert.Equal(new[] { 20, 45 }, new int[] { _s.Base.S.ViewCarousels[0].ViewCarouselDwellTime, _s.Base.S.ViewBlackScreens[0].ViewBlackScreenDwellTime });
                // Values set on the blank screen stay through an acknowledgement set, which reads the
                // control; then its check boxes' edits are taken when the focus leaves.
                var blank = (OCBlankScreenContent)panes[3].GetContent();
                blank.DwellTimeSeconds = 40;
                blank.Aspect = OCVideoViewContent.AspectRatios.FitToWindow;
                blank.Acknowledgement = true;
                Assert.Equal(new[] { 40, 1 }, new int[] { _s.Base.S.ViewBlackScreens[0].ViewBlackScreenDwellTime, _s.Base.S.ViewBlackScreens[0].ViewBlackScreenAspectRatioID });
                Edit(blank.GetConfigControl(), c => { c.OfType<CheckBox>().ElementAt(1).Checked = false; c.OfType<CheckBox>().Last().Checked = true; });
                Assert.Equal(new[] { false, true }, new[] { _s.Base.S.ViewBlackScreens[0].ViewBlackScreenAcknowledgementRequired, _s.Base.S.ViewBlackScreens[0].ViewBlackScreenHasAudibleAlert });
            });
        }

        [Fact]
        public void PackUriImagesAreInTheAssembly()
        {
            // WPF registers the pack scheme (it is not here, so the test does), then finds
            // "/OCAdapter;component/<path>" in OCAdapter.g.resources under the lower-case path.
            UriParser.Register(new GenericUriParser(GenericUriParserOptions.GenericAuthority), "pack", -1);
            var images = new ResourceManager("OCAdapter.g", typeof(OCAdapter).Assembly);
            var descriptions = new[] { OCCameraContent.ContentDesc, OCHotspotContent.ContentDesc, OCWebContent.ContentDesc, OCPushContent.ContentDesc, OCBlankScreenContent.ContentDesc,
                (OCContentDescription)typeof(OCAdapter).Assembly.GetType("OCAdapter.OCMapContent").GetField("ContentDesc").GetValue(null), new OCContentDescription() };
            // The images are WPF's BitmapImage (the stand-in keeps its URI), read by reflection.
            Func<object, string, object> get = (o, name) => o.GetType().GetProperty(name).GetValue(o);
            foreach (object image in descriptions.Select(d => get(d, "GetIconSource")).Concat(new[] { get(new OCHotspotContent(new OCService.ViewHotSpotInfo()), "Circle") }))
                Assert.NotNull(images.GetStream(((Uri)get(image, "UriSource")).AbsolutePath.Replace("/OCAdapter;component/", "").ToLowerInvariant()));
        }
    }

    [Collection("OCAdapter content")]
    public class Records : ContentTests, IClassFixture<StandIns>
    {
        public Records(StandIns s) : base(s) { }

        [Fact]
        public void BookmarksOfACaseWithTheirFilesAsXml()
        {
            WithAdmin(adapter =>
            {
                Assert.Equal(new[] { "Break-in" }, adapter.GetCases().Select(c => c.Label));
                Assert.Equal(new[] { "Evidence", "Training" }, adapter.GetClassifications());
                var theft = adapter.AddCase("Theft", "Pallet missing");
                Assert.Equal("Pallet missing", _s.Base.S.Cases.Single(c => c.CaseID == theft.CaseID).CaseComment);
                var loading = adapter.AddTag("loading");
                Assert.Contains(_s.Base.S.Tags, t => t.TagID == loading.TagID && t.TagName == "loading");
                Assert.Same(loading, adapter.TagByName("loading"));

                // The case's bookmarks as the server has them, and one the user fills in.
                BookmarkList list = adapter.GetBookmarks(1);
                var mine = adapter.NewBookmark(adapter.GetCases().Single(c => c.Label == "Theft"));
                mine.Tags = new List<string> { "loading" };
                mine.Classification = "Evidence";
                list.Add(mine);
                XElement[] xml = XElement.Parse(list.ToXML()).Elements("Bookmark").ToArray();
                Assert.Equal(new[] { "Door forced", "Break-in", "door night", "Evidence", "Exporting" }, new[] { "Comment", "Case", "Tags", "Classification", "Status" }.Select(n => string.Join(" ", xml[0].Element(n).Elements().Select(e => e.Value).DefaultIfEmpty(xml[0].Element(n).Value))));
                XElement file = xml[0].Element("BookmarkFiles").Element("BookmarkFile");
                Assert.Equal("Dock", file.Element("Label").Value);
                Assert.Equal("http://" + _s.Host + "/OcularisService/Bookmarks/Thumb/4b1e0c2d-0000-4000-8000-000000000201.jpg", file.Element("ThumbnailUrl").Value);
                Assert.Equal(new[] { "Theft", "loading", "Evidence" }, new[] { "Case", "Tags", "Classification" }.Select(n => xml[1].Element(n).Value));

                adapter.DeleteBookmark(1);
                Assert.DoesNotContain(_s.Base.S.Bookmarks, b => b.BookmarkID == 1);
                _s.Base.S.Bookmarks.Single().BookmarkFiles = new[] { 2, 0 }.Select(st => new standin::OCAdapter.OCService.BookmarkFileInfo { BookmarkFileStatus = (short)st }).ToArray();
                Assert.Empty(adapter.GetBookmarks(1));

                // A bookmark whose export has not started for every file, one taken out of its
                // case, and a new one without classification.
                Assert.Equal(BookmarkStatuses.NotStarted, adapter.GetBookmarks(-1).Single().Status);
                mine.GetType().GetProperty("Case").SetValue(mine, null);
                Assert.Null(mine.ToXML().Element("Case"));
                Assert.Null(adapter.NewBookmark(null).Classification);
            });
        }

        [Fact]
        public void MapDesignsOfAUserGroupWithTheirPinsAndAssets()
        {
            WithAdmin(adapter =>
            {
                var designs = adapter.MapDesigns(2).ToDictionary(d => d.GetName());
                Assert.Equal(new[] { "Operators floor", "Site plan" }, designs.Keys.OrderBy(k => k));
                Assert.Equal("map: \"Operators floor\"\ncamera: \"Gate\"\narg: 40,60,0, \"SI00000001\"\n"
                    + "staticmaplink: \"Site plan\"" + Environment.NewLine + "a: move_map" + Environment.NewLine + "arg: 20,20,0, \"1\", \"Site plan\"\r\n", designs["Operators floor"].GetLayout());
                Assert.Equal("map: \"Site plan\"\ncamera: \"Lobby\"\narg: 120,80,0, \"a1b2c3d4-0001-4000-8000-000000000001\"\n", designs["Site plan"].GetLayout());

                var assets = adapter.Assets().ToArray();
                Assert.Equal("http://" + _s.Host + "/OcularisService/Assets/MediaFile/Door chime", assets.Single(a => a.AssetType == AssetTypes.MediaFile).AssetUrl);
                Assert.Equal("Map:1", assets.Single(a => a.AssetType == AssetTypes.Map).GetID());
                Assert.Equal("http://" + _s.Host + "/OcularisService/Icons/Icon2.png", assets.Single(a => a.AssetType == AssetTypes.Icon).AssetUrl);
            });
        }

        [Fact]
        public void HandledEventsAsXmlAndCameraEventLoops()
        {
            WithAdmin(adapter =>
            {
                IEvent handled = adapter.HandledEvents(0).First();
                XElement xml = handled.ToXML();
                Assert.Equal("Door forced", xml.Element("Description").Value);
                Assert.Equal("Dock", xml.Element("CameraName").Value);
                Assert.Equal(new[] { "Dock", "Lobby" }, xml.Element("Cameras").Elements().Select(c => c.Attribute("Label").Value));
                Assert.Equal("door", xml.Element("Tags").Element("Tag").Attribute("TagName").Value);
                Assert.Equal("Break-in", xml.Element("CaseName").Value);
                Assert.Equal("http://" + _s.Host + "/OcularisService/EventThumbnails/" + handled.Id + ".png", xml.Element("ThumbnailUrl").Value);
                Assert.EndsWith(" / Intrusion", xml.Element("Label").Value);
                // An event that no user has handled yet, whose rule and sensor are not given.
                XElement open = new Events.Event(_s.Host, null, new OCService.EventInfo { EventID = 9 }, null).ToXML();
                Assert.Equal(new[] { "", " / ", "" }, new[] { "UserName", "Label", "Priority" }.Select(n => open.Element(n).Value));

                // A camera event plays a loop of the given length around its time.
                var ev = new OCCameraEvent { CameraURL = adapter.GetCameraById("a1b2c3d4-0001-4000-8000-000000000001").GetLiveUrl(), OccurredTime = new DateTime(2026, 12, 2, 8, 0, 0) };
                ev.SetLoopSeconds(20);
                ev.SetViewport(3);
                IVideoLoop loop = ev.GetVideoLoop();
                Assert.Equal(new[] { "2026-12-2T07:59:50", "2026-12-2T08:00:10", "3", ev.CameraURL }, new[] { loop.GetStartTime(), loop.GetEndTime(), loop.GetViewportID().ToString(), loop.GetCameraURL() });
            });
        }

        [Fact]
        public void CamerasSentToTheRecordersRecipients()
        {
            WithAdmin(adapter =>
            {
                IRecipient wall = adapter.Recipients().Single(r => r.GetDisplayName() == "Control Room Wall");
                adapter.SendCamera(adapter.Cameras().Single(c => c.GetDisplayName() == "Lobby"), wall);
                Assert.Equal("a1b2c3d4-0001-4000-8000-000000000001", _s.Recorders.MonitorCamera[wall.GetID()]);
            });
        }

        [Fact]
        public void SystemStatusOfTheDevices()
        {
            WithAdmin(adapter =>
            {
                var status = adapter.SystemStatus().ToDictionary(s => s.GetLastComment());
                ISystemStatus dock = status["Dock camera lost signal"];
                Assert.Equal("a1b2c3d4-0001-4000-8000-000000000002", dock.GetSystemGUID());
                Assert.Equal((SystemState)1, dock.GetStatus());
                Assert.Equal((SystemType)2, dock.GetSystemType());
                DateTime before = dock.GetLastUpdateTime();
                Assert.Equal(_s.Base.S.SystemStatus[1].SystemStatusLastUpdate, before.ToUniversalTime());
                dock.SetSystemState((SystemState)0);
                Assert.Equal((SystemState)0, dock.GetStatus());
                Assert.True(dock.GetLastUpdateTime() > before);
            });
        }
    }
    [Collection("OCAdapter content")]
    public class Audit : ContentTests, IClassFixture<StandIns>
    {
        public Audit(StandIns s) : base(s) { }

        [Fact]
        public void AuditLinesReachTheBaseServersQueue()
        {
            MonoMessagingProvider.FormatNameProvider.Install();
            WithAdmin(adapter =>
            {
                IOCAuditor2 auditor = adapter.Auditor;
                string line = auditor.Create("Administrators", "admin", Guid.NewGuid().ToString(), "127.0.0.1");
                Assert.Equal(4, line.Split(new[] { "|;" }, StringSplitOptions.None).Length - 1);
                auditor.Log(line);

                // Read back with basic.get, taking only this line: the events service's tests use
                // the same queue, so every other message is held unacknowledged and goes back when
                // the channel closes.
                using (IConnection connection = new ConnectionFactory { Address = "127.0.0.1" }.CreateConnection())
                using (IModel channel = connection.CreateModel())
                {
                    string found = null;
                    for (DateTime until = DateTime.UtcNow.AddSeconds(10); found == null && DateTime.UtcNow < until; )
                    {
                        BasicGetResult got = channel.BasicGet("private$\\onssieventqueue", false);
                        if (got == null)
                            Thread.Sleep(100);
                        else if (Encoding.UTF8.GetString(got.Body).Contains(line))
                        {
                            channel.BasicAck(got.DeliveryTag, false);
                            found = XElement.Parse(Encoding.UTF8.GetString(got.Body)).Value;
                        }
                    }
                    Assert.Equal(line, found);
                }
            });
        }
    }
}
