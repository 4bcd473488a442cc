/*
 * Presents one logged-in driver camera to the host as a live, browsable, multi-stream device with
 * limited PTZ. The adapter fills _camera, the credentials and the endpoint during Login, then
 * calls LoadStreams, so members that read _camera assume a successful login. Live URLs and stream
 * wrappers come from the driver's live stream list. Playback calls turn caller times into UTC
 * offsets, read clips from the driver's storage by hour ID or by range, and wrap them as playback
 * URLs, clip lists or timeline info. Most recording, iris, focus, shutter, preset and patrol
 * members report no support or throw NotImplementedException.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Net;
using System.Linq;
using System.Runtime.InteropServices;
using Veldezo;
using SUNAPIDriver;
using System.Collections.Generic;
using System.Diagnostics;

namespace SUNAPIAdapter
{
    [ComVisible(true)]
    public class SUNAPICamera : ICamera, IStreamer, IDevice, IBrowseable, IPTZDevice, ICamera3, IMultiStreamCamera, IDynamicURLProvider2, IDynamicURLProvider3, ITimelineInfoProvider
    {
        /// <summary>
        /// Driver object that all live, PTZ and storage calls go through; the adapter sets it
        /// before any other member is used.
        /// </summary>
        internal SUNAPIDriver.SUNAPICamera _camera;
        internal string User = null;
        internal string Pass = null;
        internal System.Net.IPEndPoint Host;
        /// <summary>
        /// One wrapper per driver live stream, in the driver's order, so stream indexes match
        /// LiveStreams indexes.
        /// </summary>
        private List<SUNAPIStream> _streams = new List<SUNAPIStream>();

        /// <summary>
        /// Appends rather than replaces; the adapter calls it once on each new wrapper after a
        /// successful login.
        /// </summary>
        internal void LoadStreams()
        {
            foreach (var stream in _camera.LiveStreams)
            {
                var sstream = new SUNAPIStream(stream);
                _streams.Add(sstream);
            }
        }

        public event CameraStatusChange OnCameraStatusChanged;

        public bool CanStartRecording()
        {
            return false;
        }

        public void StartRecording(TimeSpan ts)
        {
            throw new NotImplementedException();
        }

        public void StartRecordingSimple(int seconds)
        {
            throw new NotImplementedException();
        }

        public bool IsEnabled()
        {
            return true;
        }

        public bool HasMulticastEnabled()
        {
            return false;
        }

        public bool HasIrisAdjust()
        {
            return false;
        }

        public void SetIris(int iris)
        {
            throw new NotImplementedException();
        }

        public bool HasFocusAdjust()
        {
            return false;
        }

        public void SetFocus(int focus)
        {
            throw new NotImplementedException();
        }

        public bool HasShutterAdjust()
        {
            return false;
        }

        public IEnumerable<ShutterSpeed> GetShutterSpeeds()
        {
            throw new NotImplementedException();
        }

        public void SetShutterSpeed(ShutterSpeed shutterspeed)
        {
            throw new NotImplementedException();
        }

        public bool HasLive()
        {
            return true;
        }

        public int PlaybackLimit()
        {
            return -1;
        }

        public bool CanAudio()
        {
            return false;
        }

        public bool CanExportFrames()
        {
            return false;
        }

        public bool CanExportVideo()
        {
            return false;
        }

        public bool CanExportBookmarks()
        {
            return false;
        }

        public bool CanPTZ()
        {
            // PTZ support follows the driver's capability flag rather than a fixed value.
            return _camera.PTZ.AnyPTZ;
        }

        public bool CanPTZPresets()
        {
            return false;
        }

        public IEnumerable<IPTZPreset> PTZPresets()
        {
            throw new NotImplementedException();
        }

        public IEnumerable<IRelay> Relays()
        {
            return new List<IRelay>();
        }

        public IEnumerable<IInput> Inputs()
        {
            return new List<IInput>();
        }

        public IEnumerable<IAlert> Alerts()
        {
            return new List<IAlert>();
        }

        public IEnumerable<IMicrophone> Mics()
        {
            return new List<IMicrophone>();
        }

        public IEnumerable<ISpeaker> Speakers()
        {
            return new List<ISpeaker>();
        }

        public string GetSpeakerGuid()
        {
            throw new NotImplementedException();
        }

        public string GetMicrophoneGuid()
        {
            throw new NotImplementedException();
        }

        public void ForceTokenUpdate()
        {
        }

        /// <summary>
        /// The first live stream is treated as the main one; with no driver or no streams the empty
        /// string is returned.
        /// </summary>
        public string GetLiveUrl()
        {
            if (_camera != null)
            {
                if (_camera.LiveStreams.Count() > 0)
                {
                    return _camera.LiveStreams[0].URI;
                }
            }
            return "";
        }

        public string GetPlaybackUrl()
        {
            return "";
        }

        public string GetTimelineUrl()
        {
            return "";
        }

        public string GetID()
        {
            return _camera.ID;
        }

        public string GetDisplayName()
        {
            return _camera.Name;
        }

        public int GetPTZPresetCount()
        {
            return 0;
        }

        public string GetPTZPresetName(int offset)
        {
            throw new NotImplementedException();
        }

        public void InvokePreset(int offset)
        {
            throw new NotImplementedException();
        }

        public bool HasPanTiltRelative()
        {
            return true;
        }

        /// <summary>
        /// Only the zoom directions act; pan and tilt directions, and any call made before a driver
        /// exists, do nothing.
        /// </summary>
        public void SetPanTiltRelative(PTZRelativeDirection dir)
        {
            if (_camera != null)
            {
                if (dir == PTZRelativeDirection.ZoomIn)
                {
                    _camera.PTZ.ZoomIn();
                }
                else if (dir == PTZRelativeDirection.ZoomOut)
                {
                    _camera.PTZ.ZoomOut();
                }
            }
        }

        public bool HasPanTiltZoomBox()
        {
            return _camera.PTZ.HasZoomBox;
        }

        public void SetPanTiltZoomBox(float x, float y, float x2, float y2)
        {
            _camera.PTZ.SetPanTiltZoomBox(x, y, x2, y2);
        }

        public bool HasPanTiltDirect()
        {
            return false;
        }

        public void SetPanTiltDirect(int x, int y)
        {
            throw new NotImplementedException();
        }

        public bool HasPanTiltCenter()
        {
            return false;
        }

        public void SetPanTiltCenter(float x, float y)
        {
            throw new NotImplementedException();
        }

        public bool HasPanTiltJoystick()
        {
            return false;
        }

        public void SetPanTiltJoystick(float x, float y, float z)
        {
            throw new NotImplementedException();
        }

        public bool HasZoomDirect()
        {
            if (_camera == null)
            {
                return false;
            }
            if (_camera.PTZ == null)
            {
                return false;
            }

            return _camera.PTZ.HasAbsZoom;
        }

        public void SetZoomDirect(int zoom)
        {
            if (_camera != null)
            {
                // Maps the host's zoom value into driver zoom steps with integer arithmetic: 0
                // gives 1, 5000 gives 95000 / 9999 = 9 plus 1 = 10, and 9999 gives 20.
                _camera.PTZ.ZoomTo((zoom * 19 / 9999) + 1);
            }
        }

        public bool HasPTZPatrol()
        {
            return false;
        }

        public void TogglePTZPatrol(bool bOnOff)
        {
            throw new NotImplementedException();
        }

        public int StreamCount
        {
            get
            {
                // Counts the wrappers built by LoadStreams, so it is zero before login.
                return _streams.Count();
            }
        }

        public IMultistream GetStream(int streamID)
        {
            // streamID indexes the list directly; a value outside 0 to StreamCount - 1 makes List
            // throw ArgumentOutOfRangeException.
            return _streams[streamID];
        }

        public List<IMultistream> Streams
        {
            get
            {
                // Returns a new list each time, so callers cannot add to or remove from _streams.
                return _streams.ToList<IMultistream>();
            }
        }

        public bool CanBrowseVideo()
        {
            return true;
        }

        /// <summary>
        /// Builds a playback URL for one stored clip. The address is the camera's common playback
        /// URL, and the clip's start and stop go into the RTSP play header. Keeping the clip lets
        /// GetStartOfClip and GetEndOfClip report its bounds.
        /// </summary>
        private IDynamicPlaybackURL2 ClipToPBUrl2(SUNAPIDriver.SUNAPIClip clip)
        {
            Trace.WriteLine("Returning clip from " + clip._start.ToString() + " - " + clip._stop.ToString());

            SUNAPIPlaybackURL pb = new SUNAPIPlaybackURL();

            pb.URL = _camera.GetPlaybackUrl();
            pb.PlayHeader = _camera.GetRTSPPlayHeader(clip._start, clip._stop);
            pb.Clip = clip;
            
            return pb;
        }

        public IDynamicPlaybackURL2 GetRTSPPlaybackURL(DateTime start, int startMS, DateTime end, int endMS)
        {
            // The requested range is read as UTC and sent as it is.
            DateTimeOffset ds = new DateTimeOffset(start.Ticks, TimeSpan.Zero);
            // The millisecond part is added separately, so 10:00:00 with startMS 250 becomes
            // 10:00:00.250 UTC.
            ds = ds.AddMilliseconds(startMS);

            DateTimeOffset de = new DateTimeOffset(end.Ticks, TimeSpan.Zero);
            de = de.AddMilliseconds(endMS);
            SUNAPIPlaybackURL pb = new SUNAPIPlaybackURL();

            pb.URL = _camera.GetPlaybackUrl();
            // Unlike ClipToPBUrl2, no clip is attached; only the URL and the play header are
            // filled.
            pb.PlayHeader = _camera.GetRTSPPlayHeader(ds, de);

            return pb;
        }

        /// <summary>
        /// Searches forward from the given time for the next clip with video, hour by hour from the
        /// hour holding that time up to the current UTC hour. Returns null when nothing is found or
        /// when storage returns no list for an hour.
        /// </summary>
        public IDynamicPlaybackURL2 GetNextSeq2(DateTime current, int currentMS)
        {
            DateTimeOffset ds = new DateTimeOffset(current.Ticks, TimeSpan.Zero);
            ds = ds.AddMilliseconds(currentMS);

            // GetTimelineInfo treats hourID + 1 as the following hour, so h++ moves the search one
            // hour forward.
            long HourStart = SUNAPIDriver.SUNAPIClip.GetHourID(ds);
            long HourNow = SUNAPIDriver.SUNAPIClip.GetHourID(DateTimeOffset.UtcNow);

            long h = HourStart;

            while (h <= HourNow)
            {
                // An hour without recordings holds one no-video clip, so it is walked as empty.
                SUNAPIDriver.SUNAPIClip[] clips = _camera.Storage.GetClipsAt(h)?.Where(x => x._hasVideo).ToArray();

                // A null list from storage ends the whole search, not just this hour.
                if (clips == null)
                {
                    return null;
                }

                // The first clip that starts after ds is the answer. A clip that spans an hour
                // boundary is held by both hours; in the later one it starts before ds.
                for (int c = 0; c < clips.Length; c++)
                {
                    SUNAPIDriver.SUNAPIClip clip = clips[c];

                    if (clip._start > ds)
                    {
                        return ClipToPBUrl2(clip);
                    }
                }
                h++;
            }

            return null;
        }

        /// <summary>
        /// Searches backward for the latest clip with video that ended by the given time, stepping
        /// back one hour at a time.
        /// </summary>
        public IDynamicPlaybackURL2 GetPrevSeq2(DateTime Current, int CurrentMS)
        {
            DateTimeOffset ds = new DateTimeOffset(Current.Ticks, TimeSpan.Zero);
            ds = ds.AddMilliseconds(CurrentMS);

            long HourStart = SUNAPIDriver.SUNAPIClip.GetHourID(ds);
            // The loop runs while HourStart is above this value, so it examines 168 hours: the
            // starting hour and the 167 before it.
            long Sentinel = HourStart - 168; //7 days out

            while (HourStart > Sentinel)
            {
                // An hour without recordings holds one no-video clip, so it is walked as empty.
                SUNAPIDriver.SUNAPIClip[] clips = _camera.Storage.GetClipsAt(HourStart)?.Where(x => x._hasVideo).ToArray();

                if (clips == null)
                {
                    return null;
                }

                // This mirrors the forward search: the last clip that ends at or before ds.
                for (int c = clips.Length - 1; c >= 0; c--)
                {
                    SUNAPIDriver.SUNAPIClip clip = clips[c];

                    if (clip._stop <= ds)
                    {
                        return ClipToPBUrl2(clip);
                    }
                }
                HourStart--;
            }

            return null;
        }


        public IDynamicPlaybackURL GetNextSeq(DateTime time, int millisecond)
        {
            throw new NotImplementedException();
        }

        public IDynamicPlaybackURL GetPrevSeq(DateTime time, int millisecond)
        {
            throw new NotImplementedException();
        }

        public IDynamicPlaybackURL GetFirstURL()
        {
            throw new NotImplementedException();
        }

        public IDynamicPlaybackURL GetLastURL()
        {
            throw new NotImplementedException();
        }

        public void StopRecording(IDynamicPlaybackURL oldUrl)
        {
            throw new NotImplementedException();
        }

        public bool IsRecording()
        {
            throw new NotImplementedException();
        }

        public void StartLiveStatusMonitoring()
        {
        }

        public void StopLiveStatusMonitoring()
        {
        }

        /// <summary>
        /// Wraps each driver clip that storage returns for the range in an adapter SUNAPIClip,
        /// keeping storage order; a null result from storage is passed on as null.
        /// </summary>
        public IClipList GetClips(DateTime tStart, int msStart, DateTime tStop, int msStop)
        {
            DateTimeOffset ds = new DateTimeOffset(tStart.Ticks, TimeSpan.Zero);
            ds = ds.AddMilliseconds(msStart);

            DateTimeOffset de = new DateTimeOffset(tStop.Ticks, TimeSpan.Zero);
            de = de.AddMilliseconds(msStop);

            SUNAPIDriver.SUNAPIClip[] clips = _camera.Storage.GetClipsInRange(ds, de);

            if (clips == null)
            {
                return null;
            }

            SUNAPIClipList cl = new SUNAPIClipList();
            cl._clips = clips.Select(x => new SUNAPIClip(x)).ToArray();

            return cl;
        }

        public ITimelineInfo GetTimelineInfo(long hourID)
        {
            // Clips are not filtered by _hasVideo here, so the timeline also receives no-video
            // clips.
            SUNAPIDriver.SUNAPIClip[] clips = _camera.Storage.GetClipsAt(hourID);

            if (clips != null)
            {
                SUNAPITimelineInfo ti = new SUNAPITimelineInfo();

                // The window runs from the start of this hour to the start of the next; Create
                // trims its end to the present for the current hour.
                ti.Create(clips, SUNAPIDriver.SUNAPIClip.HourIDToDateTime(hourID), SUNAPIDriver.SUNAPIClip.HourIDToDateTime(hourID + 1));

                return ti;
            }
            return null;
        }

        public void Shutdown()
        {
        }
    }
}
