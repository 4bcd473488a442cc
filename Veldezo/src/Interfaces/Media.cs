using System;

namespace Veldezo
{
    /// <summary>
    /// Raised with each frame a provider has ready; null marks the end of the available data.
    /// </summary>
    public delegate void NewFrameReady(IMediaFrame frame);

    public interface IMediaFrame
    {
        int DataSize { get; }
        byte[] GetMediaData();
        long GetStartTimeAsFileTime();
        long GetStopTimeAsFileTime();
        long GetNextTimeAsFileTime();
        MediaType MediaType { get; }
        MediaCodec MediaCodec { get; }
        int MediaFrameID { get; }
    }

    /// <summary>
    /// Delivers a device's frames to the client, live or from the recording.
    /// </summary>
    public interface IFrameProvider
    {
        event NewFrameReady OnNewFrame;

        bool Init();
        void SetErrorState(bool bState);
        int StartLive();
        void StopLive();
        IMediaFrame GetLiveFrame();
        int StartBrowse();
        void StopBrowse();
        IMediaFrame GetBrowseFrame();
        void Goto(DateTime utcTime, int utcMilliseconds);
        void Next(DateTime utcTime, int utcMilliseconds);
        void Prev(DateTime utcTime, int utcMilliseconds);
        void StartPlayback(DateTime utcTime, int utcMilliseconds);
        void StopPlayback();
    }

    /// <summary>
    /// One recorded span; Start and Stop are file times.
    /// </summary>
    public interface ITimelineClip
    {
        long Start();
        long Stop();
        string MetaData();
        int Mode();
    }

    /// <summary>
    /// The clips of one span of the timeline, valid between Validity_Start and Validity_End (file
    /// times).
    /// </summary>
    public interface ITimelineInfo
    {
        long Validity_Start();
        long Validity_End();
        int ClipCount();
        ITimelineClip GetClip(int clipOffset);
    }

    public interface ITimelineInfoProvider
    {
        /// <summary>
        /// hourID numbers the hours of the timeline.
        /// </summary>
        ITimelineInfo GetTimelineInfo(long hourID);
    }

    public interface IDynamicPlaybackURL
    {
        string GetUrlString();
    }

    public interface IDynamicPlaybackURL2 : IDynamicPlaybackURL
    {
        string GetRTSPPlayHeader();
        long GetStartOfClip();
        long GetEndOfClip();
    }

    /// <summary>
    /// Base of the playback URLs a driver hands out for one point of the recording.
    /// </summary>
    public abstract class DynamicPlaybackURL : IDynamicPlaybackURL
    {
        public abstract string GetUrlString();
    }

    public interface IClipList
    {
        int ClipCount { get; }
        IDynamicPlaybackURL GetClip(int clipNo);
    }

    public interface IDynamicURLProvider2
    {
        IDynamicPlaybackURL GetNextSeq(DateTime time, int millisecond);
        IDynamicPlaybackURL GetPrevSeq(DateTime time, int millisecond);
        IDynamicPlaybackURL GetFirstURL();
        IDynamicPlaybackURL GetLastURL();
        void StopRecording(IDynamicPlaybackURL oldUrl);
        bool IsRecording();
        IClipList GetClips(DateTime tStart, int msStart, DateTime tStop, int msStop);
    }

    public interface IDynamicURLProvider3
    {
        IDynamicPlaybackURL2 GetRTSPPlaybackURL(DateTime start, int startMS, DateTime end, int endMS);
        IDynamicPlaybackURL2 GetNextSeq2(DateTime current, int currentMS);
        IDynamicPlaybackURL2 GetPrevSeq2(DateTime current, int currentMS);
    }
}
