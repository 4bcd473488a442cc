/*
 * Declares the domain contracts the client works with: bookmarks and their exported files, cases
 * and classifications, map designs and assets, handled events, camera events with their video
 * loops, and device status. Only enums and interfaces are here, so all behavior comes from the
 * implementing adapters; the enums fix the numeric codes those implementations exchange.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Veldezo
{
    #region Bookmarks

    /// <summary>
    /// The states of one exported bookmark file. The server's codes have two names each:
    /// Queued/NotStarted, Creating/Exporting, Created/Completed and Failed/Corrupt.
    /// </summary>
    public enum BookmarkFileStatuses
    {
        /// <summary>
        /// Each alias has its partner's number, so Queued == NotStarted is true, and turning a
        /// value back into text may show either name.
        /// </summary>
        Queued = 0,
        NotStarted = Queued,
        Creating = 1,
        Exporting = Creating,
        Created = 2,
        Completed = Created,
        Failed = 3,
        Corrupt = Failed,
    }

    /// <summary>
    /// The state of a bookmark taken over all its files.
    /// </summary>
    public enum BookmarkStatuses
    {
        /// <summary>
        /// These numbers do not follow BookmarkFileStatuses:
        /// (BookmarkStatuses)BookmarkFileStatuses.Created gives 2, which is Exporting here, so
        /// convert between the two enums by name, not by cast.
        /// </summary>
        OK,
        NotStarted,
        Exporting,
        Failed,
        Corrupt,
    }

    public interface IBookmarkFile
    {
        byte[] ThumbnailData { get; set; }
        string Label { get; set; }
        string VideoUrl { get; set; }
        BookmarkFileStatuses Status { get; set; }
        string StatusDetail { get; }
    }

    /// <summary>
    /// This interface is separate from IBookmarkFile, so an IBookmarkFile reference reaches these
    /// members only by casting to it; AudioStartTime is nullable and can be left unset.
    /// </summary>
    public interface IBookmarkFileAudio
    {
        string AudioUrl { get; set; }
        DateTime? AudioStartTime { get; set; }
    }

    public interface IBookmark
    {
        int Id { get; }
        DateTime Occurred { get; set; }
        DateTime StartTime { get; set; }
        DateTime StopTime { get; set; }
        string Comments { get; set; }
        IList<string> Tags { get; set; }
        string CaseComment { get; set; }
        string Classification { get; set; }
        BookmarkStatuses Status { get; }
        IList<IBookmarkFile> BookmarkFiles { get; set; }
        IBookmarkFile NewBookmarkFile();
        XElement ToXML();
    }

    /// <summary>
    /// The list itself holds the bookmarks; its ToXML gives text, whereas IBookmark.ToXML gives an
    /// XElement.
    /// </summary>
    public interface IBookmarkList : IList<IBookmark>
    {
        string ToXML();
    }

    public interface ICase
    {
        int Id { get; set; }
        string Name { get; set; }
        string Comment { get; set; }
    }

    public interface IClassification
    {
        int Id { get; set; }
        string Name { get; set; }
    }

    #endregion

    #region Maps and assets

    public interface IMapDesign
    {
        string Name { get; }
        string Label { get; }
        string GetID();
        string GetName();
        string GetLayout();
        int GetUserGroupID();
    }

    public enum AssetTypes
    {
        Icon,
        Map,
        MediaFile,
    }

    public interface IAsset
    {
        string GetID();
        AssetTypes AssetType { get; }
        string AssetUrl { get; }
    }

    #endregion

    #region Events

    public interface IEvent
    {
        string Id { get; }
        string Description { get; }
        bool IsHandled { get; }
        DateTime Occurred { get; }
        DateTime HandledTime { get; }
        string CaseName { get; }
        IList<string> Tags { get; set; }
        string CaseComment { get; }
        string ClassificationName { get; }
        string EventRuleName { get; }
        string CameraName { get; }
        string CameraUrl { get; }
        string UserName { get; }
        string Comments { get; }
        XElement ToXML();
    }

    /// <summary>
    /// A span of recorded video around a moment, shown in one viewport.
    /// </summary>
    public interface IVideoLoop
    {
        /// <summary>
        /// The times come back as strings, so their format is up to the implementation.
        /// </summary>
        int GetViewportID();
        string GetCameraURL();
        string GetStartTime();
        string GetEndTime();
    }

    public interface ICameraEvent
    {
        string Name { get; set; }
        string ID { get; set; }
        long EventCode { get; set; }
        string CameraID { get; set; }
        string ServerID { get; set; }
        DateTime OccurredTime { get; set; }
        string CameraURL { get; set; }
        int Priority { get; set; }
        IVideoLoop GetVideoLoop();
        void SetViewport(int iViewport);
        void SetLoopSeconds(int iSeconds);
        string GetID();
        string GetName();
        long GetEventCode();
    }

    #endregion

    #region System status

    /// <summary>
    /// A device's state as the server's integer code.
    /// </summary>
    public enum SystemState
    {
    }

    /// <summary>
    /// A device's kind as the server's integer code.
    /// </summary>
    public enum SystemType
    {
    }

    /// <summary>
    /// SystemState and SystemType declare no members, so any integer cast to them is valid and
    /// prints as its digits; compare them with the server's numbers, not with named values.
    /// </summary>
    public interface ISystemStatus
    {
        void SetSystemState(SystemState state);
        SystemType GetSystemType();
        string GetSystemGUID();
        SystemState GetStatus();
        string GetLastComment();
        DateTime GetLastUpdateTime();
    }

    #endregion
}
