// Stand-in for the base server: the state it serves, read from and shaped like its data file.
// The data contracts themselves are 006's OCService/*.cs, compiled in by link.
using System.Collections.Generic;
using System.Runtime.Serialization;
using OCAdapter.OCService;

namespace BaseServerStandIn
{
    [DataContract(Namespace = "")]
    public class State
    {
        [DataMember] public List<UserGroupInfo> UserGroups = new List<UserGroupInfo>();
        [DataMember] public List<ServerInfo> Servers = new List<ServerInfo>();
        [DataMember] public List<CameraGroupInfo> CameraGroups = new List<CameraGroupInfo>();
        [DataMember] public List<SourceToCameraGroupInfo> SourceToCameraGroups = new List<SourceToCameraGroupInfo>();
        [DataMember] public List<UserGroupPrivilegeGroup> PrivilegeGroups = new List<UserGroupPrivilegeGroup>();
        [DataMember] public List<ViewTypeInfo> ViewTypes = new List<ViewTypeInfo>();
        // Layouts are kept flat, one list per table, and joined into the tree when read.
        [DataMember] public List<ViewGroupInfo> ViewGroups = new List<ViewGroupInfo>();
        [DataMember] public List<ViewInfo> Views = new List<ViewInfo>();
        [DataMember] public List<ViewPaneInfo> ViewPanes = new List<ViewPaneInfo>();
        [DataMember] public List<ViewCarouselInfo> ViewCarousels = new List<ViewCarouselInfo>();
        [DataMember] public List<SourceToViewCarouselInfo> SourceToViewCarousels = new List<SourceToViewCarouselInfo>();
        [DataMember] public List<ViewHotSpotInfo> ViewHotSpots = new List<ViewHotSpotInfo>();
        [DataMember] public List<ViewBlackScreenInfo> ViewBlackScreens = new List<ViewBlackScreenInfo>();
        [DataMember] public List<ViewWebPageImageInfo> ViewWebPageImages = new List<ViewWebPageImageInfo>();
        [DataMember] public List<ViewPushVideoGroupInfo> ViewPushVideoGroups = new List<ViewPushVideoGroupInfo>();
        [DataMember] public List<ViewPushVideoInfo> ViewPushVideos = new List<ViewPushVideoInfo>();
        [DataMember] public List<MapInfo> Maps = new List<MapInfo>();
        [DataMember] public List<MapLayoutInfo> MapLayouts = new List<MapLayoutInfo>();
        [DataMember] public List<MapDesign> MapDesigns = new List<MapDesign>();
        [DataMember] public List<AssetInfo> Assets = new List<AssetInfo>();
        [DataMember] public List<UserGroupMapShortcut> MapShortcuts = new List<UserGroupMapShortcut>();
        [DataMember] public List<CameraStreamClassificationInfo> StreamClassifications = new List<CameraStreamClassificationInfo>();
        [DataMember] public List<CaseInfo> Cases = new List<CaseInfo>();
        [DataMember] public List<ClassificationInfo> Classifications = new List<ClassificationInfo>();
        [DataMember] public List<TagInfo> Tags = new List<TagInfo>();
        [DataMember] public List<BookmarkInfo> Bookmarks = new List<BookmarkInfo>();
        [DataMember] public List<SystemStatusInfo> SystemStatus = new List<SystemStatusInfo>();
        [DataMember] public List<EventInfo> HandledEvents = new List<EventInfo>();
    }

    /// <summary>A camera privilege group of one user group (its Sources name sources by SourceID).</summary>
    [DataContract(Namespace = "")]
    public class UserGroupPrivilegeGroup
    {
        [DataMember] public int UserGroupID;
        [DataMember] public PrivilegeGroupInfo Group;
    }

    /// <summary>A map shortcut that one user group sees.</summary>
    [DataContract(Namespace = "")]
    public class UserGroupMapShortcut
    {
        [DataMember] public int UserGroupID;
        [DataMember] public MapShortcutInfo Shortcut;
    }
}
