using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using OCAdapter.OCService;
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
    public class ContentTests : IClassFixture<StandIns>
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private readonly StandIns _s;

        public ContentTests(StandIns s)
        {
            _s = s;
            _s.NeedDisplay();
        }

        // Calls a member that the client reaches inside the adapter (internal to OCAdapter).
        private static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            return t.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target is Type ? null : target, args);
        }

        private static object New(string type, params object[] args)
        {
            return Activator.CreateInstance(typeof(OCAdapter).Assembly.GetType("OCAdapter." + type), All, null, args, null);
        }

        private static OCLayoutGroup Child(IEnumerable<ILayoutGroup> items, string name)
        {
            return (OCLayoutGroup)items.Single(i => i.GetDisplayName() == name);
        }

        private static OCLayout Child(IEnumerable<Layout> items, string name)
        {
            return (OCLayout)items.Single(i => i.GetDisplayName() == name);
        }

        private static IEnumerable<Control> Tree(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tree));
        }

        private void WithAdmin(Action<OCAdapter> job)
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
                entrances.UpdateAugaInfo();
                Assert.Equal(auga.Replace("\r", ""), _s.Base.S.Views.Single(v => v.ViewID == 1).ViewAugaLayoutInfo);

                // Shares: a mirror of the layout and of the group, wired to the real ones on the
                // next load of the tree.
                var mirror = (OCLayout)shared.ShareLayout(entrances);
                Assert.Equal(1, _s.Base.S.Views.Single(v => v.ViewID == mirror.GetOcularisID()).ViewParentSharedViewID);
                var groupMirror = (OCLayoutGroup)shared.ShareLayoutGroup(night);
                Assert.Equal(night.ID, _s.Base.S.ViewGroups.Single(g => g.ID == groupMirror.ID).ParentSharedViewGroupID);
            });
            WithAdmin(adapter =>
            {
                var root = adapter.RootGroup();
                var operators = (OCLayoutGroup)Child(Child(root.ChildGroups(), "Root").ChildGroups(), "Operators");
                var shared = (OCLayoutGroup)Child(root.ChildGroups(), "Shared");
                var night = (OCLayoutGroup)Child(operators.ChildGroups(), "Night shift");
                var groupMirror = (OCLayoutGroup)Child(shared.ChildGroups(), "Night shift");
                Assert.True(groupMirror.IsSharedMirror());
                Assert.Same(Child(night.Layouts(), "Door"), Child(groupMirror.Layouts(), "Door"));
                var mirror = (OCLayout)Child(shared.Layouts(), "Entrances");
                Assert.Same(((OCLayout)Child(operators.Layouts(), "Entrances")).mViewports, mirror.mViewports);

                // Deleting the layout and the group removes them and what they hold on the server.
                OCLayout door = (OCLayout)Child(night.Layouts(), "Door");
                int doorID = door.GetOcularisID();
                night.DeleteLayout(door);
                Assert.DoesNotContain(_s.Base.S.Views, v => v.ViewID == doorID);
                Assert.DoesNotContain(_s.Base.S.ViewPanes, p => p.ViewPaneViewID == doorID);
                shared.DeleteChildGroup(groupMirror);
                operators.DeleteChildGroup(night);
                Assert.DoesNotContain(_s.Base.S.ViewGroups, g => g.Name == "Night shift");
                Assert.Empty(night.Layouts());
            });
        }
    }
}
