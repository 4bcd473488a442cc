// Stand-in for the base server: the operations of IOcularisService that OCAdapter calls, on the
// state of the data file. The contract's name and namespace give the proxy's Actions
// (http://tempuri.org/IOcularisService/<Op> and <Op>Response) and parameter names are the proxy's.
// Every call is authenticated from an HTTP "Authorization: Basic" header against the users of the
// state (Mono's basicHttpBinding carries no message credentials).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using OCAdapter.OCService;

namespace BaseServerStandIn
{
    [ServiceContract(Name = "IOcularisService", Namespace = "http://tempuri.org/")]
    public interface IOcularisService
    {
        [OperationContract] DateTime Ping();
        [OperationContract] UserInfo GetCurrentUser();
        [OperationContract] bool IsGroupAdmin();
        [OperationContract] bool ValidateUserLogoff(string userName, string userPassword, UserInfo.UserTypes userType);
        [OperationContract] UserGroupInfo[] GetUserGroups();
        [OperationContract] PrivilegeGroupInfo[] GetPrivilegeGroups(UserGroupInfo ug);
        [OperationContract] ServerInfo[] GetServers();
        [OperationContract] CameraGroupInfo[] GetCameraGroups();
        [OperationContract] SourceToCameraGroupInfo[] GetSourceToCameraGroups();
        [OperationContract] ViewTypeInfo[] GetViewTypes();
        [OperationContract] ViewGroupInfo[] GetViewGroups();
        [OperationContract] int AddViewGroup(ViewGroupInfo viewGroupInfo);
        [OperationContract] void UpdateViewGroup(ViewGroupInfo viewGroupInfo);
        [OperationContract] void DeleteViewGroup(int viewGroupID);
        [OperationContract] int AddView(ViewInfo viewInfo);
        [OperationContract] void UpdateView(ViewInfo viewInfo);
        [OperationContract] void DeleteView(int viewID);
        [OperationContract] void AddViewAugaInfo(string AugaInfo, int ID);
        [OperationContract] int AddViewPane(ViewPaneInfo viewPaneInfo);
        [OperationContract] int AddViewCarousel(ViewCarouselInfo viewCarouselInfo);
        [OperationContract] void UpdateViewCarousel(ViewCarouselInfo viewCarouselInfo);
        [OperationContract] void DeleteViewCarousel(int viewCarouselID);
        [OperationContract] int AddSourceToViewCarousel(SourceToViewCarouselInfo sourceToViewCarouselInfo);
        [OperationContract] void UpdateSourceToViewCarousel(SourceToViewCarouselInfo sourceToViewCarouselInfo);
        [OperationContract] void DeleteSourceToViewCarousel(int sourceToViewCarouselID);
        [OperationContract] int AddViewHotSpot(ViewHotSpotInfo viewHotSpotInfo);
        [OperationContract] void UpdateViewHotSpot(ViewHotSpotInfo viewHotSpotInfo);
        [OperationContract] void DeleteViewHotSpot(int viewHotSpotID);
        [OperationContract] int AddViewBlackScreen(ViewBlackScreenInfo viewBlackScreenInfo);
        [OperationContract] void UpdateViewBlackScreen(ViewBlackScreenInfo viewBlackScreenInfo);
        [OperationContract] void DeleteViewBlackScreen(int viewBlackScreenID);
        [OperationContract] int AddViewWebPageImage(ViewWebPageImageInfo viewWebPageImageInfo);
        [OperationContract] void UpdateViewWebPageImage(ViewWebPageImageInfo viewWebPageImageInfo);
        [OperationContract] void DeleteViewWebPageImage(int viewWebPageImageID);
        [OperationContract] int AddViewPushVideoGroup(ViewPushVideoGroupInfo viewPushVideoGroupInfo);
        [OperationContract] void DeleteViewPushVideoGroup(int viewPushVideoGroupID);
        [OperationContract] int AddViewPushVideo(ViewPushVideoInfo viewPushVideoInfo);
        [OperationContract] void UpdateViewPushVideo(ViewPushVideoInfo viewPushVideoInfo);
        [OperationContract] void DeleteViewPushVideo(int viewPushVideoID);
        [OperationContract] MapInfo[] GetMaps();
        [OperationContract] MapLayoutInfo[] GetMapLayoutsByUserGroupID(int userGroupID);
        [OperationContract] string GetDynamicMapLayoutByMapLayoutID(int mapLayoutID);
        [OperationContract] AssetInfo[] GetAssets();
        [OperationContract] MapShortcutInfo[] GetMapShortcutsByUserGroupID(int userGroupID);
        [OperationContract] void UpdateViewPushVideoGroup(ViewPushVideoGroupInfo viewPushVideoGroupInfo);
        [OperationContract] void UpdateCarouselToCameraStreamClassification(int carouselID, int classificationID);
        [OperationContract] CaseInfo[] GetCases();
        [OperationContract] int AddCase(CaseInfo caseInfo);
        [OperationContract] ClassificationInfo[] GetClassifications();
        [OperationContract] TagInfo[] GetTags();
        [OperationContract] int AddTag(TagInfo tagInfo);
        [OperationContract] BookmarkInfo[] GetBookmarks();
        [OperationContract] void DeleteBookmark(int bookmarkID);
        [OperationContract] SystemStatusInfo[] GetSystemStatusInfos();
        [OperationContract] EventInfo[] GetHandledEvents(int rowIndex);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class BaseServer : IOcularisService
    {
        public readonly State S;

        public BaseServer(State state) { S = state; }

        public static BaseServer Load(string file)
        {
            State s;
            using (var f = File.OpenRead(file))
                s = (State)new DataContractJsonSerializer(typeof(State)).ReadObject(f);
            foreach (var g in s.UserGroups)
                foreach (var u in g.Users ?? new UserInfo[0])
                {
                    u.UserGroupID = g.ID;
                    u.GroupPrivileges = g.GroupPrivileges;
                }
            foreach (var sv in s.Servers)
                foreach (var so in sv.Sources ?? new SourceInfo[0])
                    so.ServerID = sv.ID;
            return new BaseServer(s);
        }

        // Runs an operation under the state's lock for the user the request names.
        private T Do<T>(Func<UserInfo, T> f)
        {
            lock (S)
                return f(Caller());
        }

        private UserInfo Caller()
        {
            var req = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            string auth = req == null ? null : req.Headers[HttpRequestHeader.Authorization];
            if (auth != null && auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] up = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())).Split(new[] { ':' }, 2);
                UserInfo u = FindUser(up[0], up.Length > 1 ? up[1] : "");
                if (u != null)
                    return u;
            }
            throw new FaultException("Invalid user name or password");
        }

        private UserInfo FindUser(string name, string password)
        {
            return S.UserGroups.SelectMany(g => g.Users ?? new UserInfo[0])
                .FirstOrDefault(u => string.Equals(u.UserName, name, StringComparison.OrdinalIgnoreCase) && u.Password == password);
        }

        private IEnumerable<SourceInfo> Sources()
        {
            return S.Servers.SelectMany(s => s.Sources ?? new SourceInfo[0]);
        }

        // Adds a record under the next free key and returns that key.
        private static int Add<T>(List<T> table, T row, Func<T, int> key, Action<T, int> setKey)
        {
            int id = table.Count == 0 ? 1 : table.Max(key) + 1;
            setKey(row, id);
            table.Add(row);
            return id;
        }

        private static void Update<T>(List<T> table, T row, Func<T, int> key)
        {
            int i = table.FindIndex(r => key(r) == key(row));
            if (i < 0)
                throw new FaultException(typeof(T).Name + " " + key(row) + " does not exist");
            table[i] = row;
        }

        // Like the server's DELETE, deleting a record that is gone already is no error.
        private static void Delete<T>(List<T> table, int id, Func<T, int> key)
        {
            table.RemoveAll(r => key(r) == id);
        }

        // Joins a group with its child groups and views, and each view with the panes and push
        // group of the view it shows (itself, or the shared view it mirrors).
        private ViewGroupInfo Tree(ViewGroupInfo g)
        {
            g.ViewGroups = S.ViewGroups.Where(c => c.ParentID == g.ID && c.ID != g.ID).Select(Tree).ToArray();
            g.Views = S.Views.Where(v => v.ViewViewGroupID == g.ID).ToArray();
            foreach (var v in g.Views)
            {
                int shown = v.ViewParentSharedViewID ?? v.ViewID;
                v.ViewPanes = S.ViewPanes.Where(p => p.ViewPaneViewID == shown).ToArray();
                foreach (var p in v.ViewPanes)
                {
                    p.Carousels = S.ViewCarousels.FirstOrDefault(c => c.ViewCarouselViewPaneID == p.ViewPaneID);
                    if (p.Carousels != null)
                        p.Carousels.SourceToViewCarousels = S.SourceToViewCarousels.Where(e => e.SourceToViewCarouselCarouselID == p.Carousels.ViewCarouselID).ToArray();
                    p.HotSpot = S.ViewHotSpots.FirstOrDefault(h => h.ViewHotSpotViewPaneID == p.ViewPaneID);
                    p.BlackScreen = S.ViewBlackScreens.FirstOrDefault(b => b.ViewBlackScreenViewPaneID == p.ViewPaneID);
                    p.WebPageImage = S.ViewWebPageImages.FirstOrDefault(w => w.ViewWebPageImageViewPaneID == p.ViewPaneID);
                    p.PushVideo = S.ViewPushVideos.FirstOrDefault(w => w.ViewPushVideoViewPaneID == p.ViewPaneID);
                }
                v.ViewPushVideoGroups = S.ViewPushVideoGroups.FirstOrDefault(pg => pg.ViewPushVideoGroupViewID == shown);
                if (v.ViewPushVideoGroups != null)
                    v.ViewPushVideoGroups.PushVideos = S.ViewPushVideos.Where(pv => pv.ViewPushVideoGroupID == v.ViewPushVideoGroups.ViewPushVideoGroupID).ToArray();
            }
            return g;
        }

        // Deleting a group, view or pane deletes what hangs from it, as the server's tables do.
        private void DropGroup(int id)
        {
            foreach (var c in S.ViewGroups.Where(c => c.ParentID == id && c.ID != id).ToList())
                DropGroup(c.ID);
            foreach (var v in S.Views.Where(v => v.ViewViewGroupID == id).ToList())
                DropView(v.ViewID);
            Delete(S.ViewGroups, id, g => g.ID);
        }

        private void DropView(int id)
        {
            foreach (var p in S.ViewPanes.Where(p => p.ViewPaneViewID == id).ToList())
            {
                foreach (var c in S.ViewCarousels.Where(c => c.ViewCarouselViewPaneID == p.ViewPaneID))
                    S.SourceToViewCarousels.RemoveAll(e => e.SourceToViewCarouselCarouselID == c.ViewCarouselID);
                S.ViewCarousels.RemoveAll(c => c.ViewCarouselViewPaneID == p.ViewPaneID);
                S.ViewHotSpots.RemoveAll(h => h.ViewHotSpotViewPaneID == p.ViewPaneID);
                S.ViewBlackScreens.RemoveAll(b => b.ViewBlackScreenViewPaneID == p.ViewPaneID);
                S.ViewWebPageImages.RemoveAll(w => w.ViewWebPageImageViewPaneID == p.ViewPaneID);
                S.ViewPushVideos.RemoveAll(w => w.ViewPushVideoViewPaneID == p.ViewPaneID);
                S.ViewPanes.Remove(p);
            }
            S.ViewPushVideoGroups.RemoveAll(g => g.ViewPushVideoGroupViewID == id);
            Delete(S.Views, id, v => v.ViewID);
        }

        public DateTime Ping() { return Do(u => DateTime.Now); }
        public UserInfo GetCurrentUser() { return Do(u => u); }
        public bool IsGroupAdmin() { return Do(u => u.UserIsGroupAdmin); }
        public bool ValidateUserLogoff(string userName, string userPassword, UserInfo.UserTypes userType) { return Do(u => FindUser(userName, userPassword) != null); }
        public UserGroupInfo[] GetUserGroups() { return Do(u => S.UserGroups.ToArray()); }
        public PrivilegeGroupInfo[] GetPrivilegeGroups(UserGroupInfo ug)
        {
            return Do(u => S.PrivilegeGroups.Where(p => p.UserGroupID == ug.ID).Select(p =>
            {
                p.Group.Sources = (p.Group.Sources ?? new SourceInfo[0]).Select(r => Sources().FirstOrDefault(x => x.SourceID == r.SourceID) ?? r).ToArray();
                return p.Group;
            }).ToArray());
        }
        public ServerInfo[] GetServers() { return Do(u => S.Servers.ToArray()); }
        public CameraGroupInfo[] GetCameraGroups() { return Do(u => S.CameraGroups.ToArray()); }
        public SourceToCameraGroupInfo[] GetSourceToCameraGroups() { return Do(u => S.SourceToCameraGroups.ToArray()); }
        public ViewTypeInfo[] GetViewTypes() { return Do(u => S.ViewTypes.ToArray()); }
        // The top groups (those whose parent is no group) with their subtrees.
        public ViewGroupInfo[] GetViewGroups() { return Do(u => S.ViewGroups.Where(g => !S.ViewGroups.Any(p => p.ID == g.ParentID && p.ID != g.ID)).Select(Tree).ToArray()); }
        public int AddViewGroup(ViewGroupInfo viewGroupInfo) { return Do(u => Add(S.ViewGroups, viewGroupInfo, g => g.ID, (g, id) => g.ID = id)); }
        public void UpdateViewGroup(ViewGroupInfo viewGroupInfo) { Do(u => { Update(S.ViewGroups, viewGroupInfo, g => g.ID); return 0; }); }
        public void DeleteViewGroup(int viewGroupID) { Do(u => { DropGroup(viewGroupID); return 0; }); }
        public int AddView(ViewInfo viewInfo) { return Do(u => Add(S.Views, viewInfo, v => v.ViewID, (v, id) => v.ViewID = id)); }
        public void UpdateView(ViewInfo viewInfo) { Do(u => { Update(S.Views, viewInfo, v => v.ViewID); return 0; }); }
        public void DeleteView(int viewID) { Do(u => { DropView(viewID); return 0; }); }
        public void AddViewAugaInfo(string AugaInfo, int ID) { Do(u => S.Views.First(v => v.ViewID == ID).ViewAugaLayoutInfo = AugaInfo); }
        public int AddViewPane(ViewPaneInfo viewPaneInfo) { return Do(u => Add(S.ViewPanes, viewPaneInfo, p => p.ViewPaneID, (p, id) => p.ViewPaneID = id)); }
        public int AddViewCarousel(ViewCarouselInfo viewCarouselInfo) { return Do(u => Add(S.ViewCarousels, viewCarouselInfo, c => c.ViewCarouselID, (c, id) => c.ViewCarouselID = id)); }
        // The carousel's stream classification is a link of its own (UpdateCarouselToCameraStreamClassification).
        public void UpdateViewCarousel(ViewCarouselInfo viewCarouselInfo)
        {
            Do(u =>
            {
                var old = S.ViewCarousels.FirstOrDefault(c => c.ViewCarouselID == viewCarouselInfo.ViewCarouselID);
                if (old != null)
                    viewCarouselInfo.StreamClassificationInfo = old.StreamClassificationInfo;
                Update(S.ViewCarousels, viewCarouselInfo, c => c.ViewCarouselID);
                return 0;
            });
        }
        public void DeleteViewCarousel(int viewCarouselID) { Do(u => { Delete(S.ViewCarousels, viewCarouselID, c => c.ViewCarouselID); return 0; }); }
        public int AddSourceToViewCarousel(SourceToViewCarouselInfo sourceToViewCarouselInfo) { return Do(u => Add(S.SourceToViewCarousels, sourceToViewCarouselInfo, e => e.SourceToViewCarouselID, (e, id) => e.SourceToViewCarouselID = id)); }
        public void UpdateSourceToViewCarousel(SourceToViewCarouselInfo sourceToViewCarouselInfo) { Do(u => { Update(S.SourceToViewCarousels, sourceToViewCarouselInfo, e => e.SourceToViewCarouselID); return 0; }); }
        public void DeleteSourceToViewCarousel(int sourceToViewCarouselID) { Do(u => { Delete(S.SourceToViewCarousels, sourceToViewCarouselID, e => e.SourceToViewCarouselID); return 0; }); }
        public int AddViewHotSpot(ViewHotSpotInfo viewHotSpotInfo) { return Do(u => Add(S.ViewHotSpots, viewHotSpotInfo, h => h.ViewHotSpotID, (h, id) => h.ViewHotSpotID = id)); }
        public void UpdateViewHotSpot(ViewHotSpotInfo viewHotSpotInfo) { Do(u => { Update(S.ViewHotSpots, viewHotSpotInfo, h => h.ViewHotSpotID); return 0; }); }
        public void DeleteViewHotSpot(int viewHotSpotID) { Do(u => { Delete(S.ViewHotSpots, viewHotSpotID, h => h.ViewHotSpotID); return 0; }); }
        public int AddViewBlackScreen(ViewBlackScreenInfo viewBlackScreenInfo) { return Do(u => Add(S.ViewBlackScreens, viewBlackScreenInfo, b => b.ViewBlackScreenID, (b, id) => b.ViewBlackScreenID = id)); }
        public void UpdateViewBlackScreen(ViewBlackScreenInfo viewBlackScreenInfo) { Do(u => { Update(S.ViewBlackScreens, viewBlackScreenInfo, b => b.ViewBlackScreenID); return 0; }); }
        public void DeleteViewBlackScreen(int viewBlackScreenID) { Do(u => { Delete(S.ViewBlackScreens, viewBlackScreenID, b => b.ViewBlackScreenID); return 0; }); }
        public int AddViewWebPageImage(ViewWebPageImageInfo viewWebPageImageInfo) { return Do(u => Add(S.ViewWebPageImages, viewWebPageImageInfo, w => w.ViewWebPageImageID, (w, id) => w.ViewWebPageImageID = id)); }
        public void UpdateViewWebPageImage(ViewWebPageImageInfo viewWebPageImageInfo) { Do(u => { Update(S.ViewWebPageImages, viewWebPageImageInfo, w => w.ViewWebPageImageID); return 0; }); }
        public void DeleteViewWebPageImage(int viewWebPageImageID) { Do(u => { Delete(S.ViewWebPageImages, viewWebPageImageID, w => w.ViewWebPageImageID); return 0; }); }
        public int AddViewPushVideoGroup(ViewPushVideoGroupInfo viewPushVideoGroupInfo) { return Do(u => Add(S.ViewPushVideoGroups, viewPushVideoGroupInfo, g => g.ViewPushVideoGroupID, (g, id) => g.ViewPushVideoGroupID = id)); }
        public void DeleteViewPushVideoGroup(int viewPushVideoGroupID) { Do(u => { S.ViewPushVideos.RemoveAll(p => p.ViewPushVideoGroupID == viewPushVideoGroupID); Delete(S.ViewPushVideoGroups, viewPushVideoGroupID, g => g.ViewPushVideoGroupID); return 0; }); }
        public int AddViewPushVideo(ViewPushVideoInfo viewPushVideoInfo) { return Do(u => Add(S.ViewPushVideos, viewPushVideoInfo, p => p.ViewPushVideoID, (p, id) => p.ViewPushVideoID = id)); }
        public void UpdateViewPushVideo(ViewPushVideoInfo viewPushVideoInfo) { Do(u => { Update(S.ViewPushVideos, viewPushVideoInfo, p => p.ViewPushVideoID); return 0; }); }
        public void DeleteViewPushVideo(int viewPushVideoID) { Do(u => { Delete(S.ViewPushVideos, viewPushVideoID, p => p.ViewPushVideoID); return 0; }); }
        public MapInfo[] GetMaps() { return Do(u => S.Maps.ToArray()); }
        public MapLayoutInfo[] GetMapLayoutsByUserGroupID(int userGroupID) { return Do(u => S.MapLayouts.Where(m => m.MapLayoutUserGroupID == null || m.MapLayoutUserGroupID == userGroupID).ToArray()); }
        public string GetDynamicMapLayoutByMapLayoutID(int mapLayoutID) { return Do(u => S.MapDesigns.Where(d => d.ID == mapLayoutID).Select(d => d.Design).FirstOrDefault()); }
        public AssetInfo[] GetAssets() { return Do(u => S.Assets.ToArray()); }
        public MapShortcutInfo[] GetMapShortcutsByUserGroupID(int userGroupID) { return Do(u => S.MapShortcuts.Where(m => m.UserGroupID == userGroupID).Select(m => m.Shortcut).ToArray()); }
        public void UpdateViewPushVideoGroup(ViewPushVideoGroupInfo viewPushVideoGroupInfo) { Do(u => { Update(S.ViewPushVideoGroups, viewPushVideoGroupInfo, g => g.ViewPushVideoGroupID); return 0; }); }
        public void UpdateCarouselToCameraStreamClassification(int carouselID, int classificationID)
        {
            Do(u => S.ViewCarousels.First(c => c.ViewCarouselID == carouselID).StreamClassificationInfo = S.StreamClassifications.First(c => c.ID == classificationID));
        }
        public CaseInfo[] GetCases() { return Do(u => S.Cases.ToArray()); }
        public int AddCase(CaseInfo caseInfo) { return Do(u => Add(S.Cases, caseInfo, c => c.CaseID, (c, id) => c.CaseID = id)); }
        public ClassificationInfo[] GetClassifications() { return Do(u => S.Classifications.ToArray()); }
        public TagInfo[] GetTags() { return Do(u => S.Tags.ToArray()); }
        public int AddTag(TagInfo tagInfo) { return Do(u => Add(S.Tags, tagInfo, t => t.TagID, (t, id) => t.TagID = id)); }
        // A bookmark names its case by BookmarkCaseID; the case goes with it as the server joins it.
        public BookmarkInfo[] GetBookmarks() { return Do(u => S.Bookmarks.Select(Joined).ToArray()); }
        private BookmarkInfo Joined(BookmarkInfo b)
        {
            b.Case = S.Cases.FirstOrDefault(c => c.CaseID == b.BookmarkCaseID);
            return b;
        }
        public void DeleteBookmark(int bookmarkID) { Do(u => { Delete(S.Bookmarks, bookmarkID, b => b.BookmarkID); return 0; }); }
        public SystemStatusInfo[] GetSystemStatusInfos() { return Do(u => S.SystemStatus.ToArray()); }
        // Handled events, newest first, a page of 100 from rowIndex on.
        public EventInfo[] GetHandledEvents(int rowIndex) { return Do(u => S.HandledEvents.Where(e => e.EventHandled != null).OrderByDescending(e => e.EventOcurred).Skip(rowIndex).Take(100).ToArray()); }
    }
}
