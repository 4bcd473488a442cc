/*
 * Adapter-side objects the host reads through its interfaces: fixed user rights, and thin views
 * over driver clips, clip lists, playback URLs, live streams and per-hour timeline data.
 * SUNAPICamera creates the clip, list, playback URL and timeline objects from driver clips during
 * playback and timeline calls, and creates SUNAPIStream objects from driver live streams at login.
 * Times handed to the host are converted with DateTimeOffset.ToFileTime, a count of 100-nanosecond
 * intervals since 1601 UTC.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Veldezo;
using System.Collections.Generic;
using SUNAPIDriver;

namespace SUNAPIAdapter
{
    [ComVisible(true)]
    class SUNAPIUserRights : IUserRights
    {
        public bool ViewBrowse
        {
            get
            {
                return true;
            }
        }

        public bool ViewLive
        {
            get
            {
                return true;
            }
        }

        public bool ViewSetup
        {
            get
            {
                return false;
            }
        }

        public int UserID
        {
            get
            {
                return 0;
            }
        }

        public int GroupID
        {
            get
            {
                return 0;
            }
        }

        public bool CanMinimizeClient
        {
            get
            {
                return true;
            }

            // The setters throw, so these rights can be read but not changed.
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool CanLogOffClient
        {
            get
            {
                return true;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public Dictionary<string, bool> Privileges
        {
            get
            {
                // A new empty dictionary on every read; individual rights are answered by
                // GetPrivilege instead.
                return new Dictionary<string, bool>();
            }
        }

        public bool GetPrivilege(string sRight)
        {
            Trace.WriteLine("Asking for " + sRight);
            return true;
        }
    }

    [ComVisible(true)]
    public class SUNAPIClip : ITimelineClip, IDynamicPlaybackURL
    {
        internal SUNAPIDriver.SUNAPIClip _driverClip;

        public SUNAPIClip(SUNAPIDriver.SUNAPIClip clip)
        {
            _driverClip = clip;
        }

        public long Start()
        {
            return _driverClip._start.ToFileTime();
        }

        public long Stop()
        {
            return _driverClip._stop.ToFileTime();
        }

        public string MetaData()
        {
            return _driverClip._metaData;
        }

        public int Mode()
        {
            //0 means audio only, 1 means audio/video
            if (_driverClip._hasVideo) return 1;
            return 0;
        }

        /// <summary>
        /// Builds a text description rather than a network address: a placeholder scheme line, then
        /// Valid_Start and Valid_Stop lines holding the clip's bounds as file times, each line
        /// ended with CRLF.
        /// </summary>
        public string GetUrlString()
        {
            if (_driverClip == null)
            {
                return "unknown://\r\n";
            }

            return "rtps://not_used\r\n" +
                "Valid_Start=" + _driverClip._start.ToFileTime().ToString() + "\r\n" +
                "Valid_Stop=" + _driverClip._stop.ToFileTime().ToString() + "\r\n";
        }
    }

    [ComVisible(true)]
    public class SUNAPIClipList : IClipList
    {
        internal SUNAPIClip[] _clips;

        public int ClipCount
        {
            get
            {
                if (_clips == null)
                {
                    return 0;
                }
                return _clips.Length;
            }
        }

        public IDynamicPlaybackURL GetClip(int clipNo)
        {
            // Indexes at or past ClipCount return null, including any index on a list with no
            // array.
            if (clipNo >= ClipCount) return null;

            return _clips[clipNo];
        }
    }

    [ComVisible(true)]
    public class SUNAPIPlaybackURL : IDynamicPlaybackURL2
    {
        internal string URL = "";
        internal string PlayHeader = "";
        internal SUNAPIDriver.SUNAPIClip Clip;

        public string GetUrlString()
        {
            return URL;
        }

        public string GetRTSPPlayHeader()
        {
            return PlayHeader;
        }

        public long GetStartOfClip()
        {
            return Clip._start.ToFileTime();
        }

        public long GetEndOfClip()
        {
            return Clip._stop.ToFileTime();
        }        
    }

    [ComVisible(true)]
    public class SUNAPIStream : IMultistream, IDevice, IStreamer, IBrowseable
    {
        private SUNAPIDriver.SUNAPIStream _stream;

        public SUNAPIStream(SUNAPIDriver.SUNAPIStream stream)
        {
            _stream = stream;
        }

        public string GetID()
        {
            // The stream's URI serves as both its ID and its live URL.
            return _stream.URI;
        }

        public string GetDisplayName()
        {
            return _stream.Name;
        }

        public string GetLiveUrl()
        {
            return _stream.URI;
        }

        public string GetPlaybackUrl()
        {
            return "";
        }

        public string GetTimelineUrl()
        {
            return "";
        }
    }

    [ComVisible(true)]
    public class SUNAPITimelineInfo : ITimelineInfo
    {
        private DateTimeOffset _start;
        private DateTimeOffset _stop;
        private SUNAPIDriver.SUNAPIClip[] _clips;

        internal void Create(SUNAPIDriver.SUNAPIClip[] clips, DateTimeOffset start, DateTimeOffset stop)
        {
            _start = start;
            _stop = stop;
            _clips = clips;
            // For the current hour, the window's end is trimmed to now, so Validity_End is no
            // later than the moment Create ran.
            if (_stop > DateTimeOffset.UtcNow)
            {
                _stop = DateTimeOffset.UtcNow;
            }
        }

        public long Validity_Start()
        {
            return _start.ToFileTime();
        }

        public long Validity_End()
        {
            return _stop.ToFileTime();
        }

        public int ClipCount()
        {
            return _clips.Length;
        }

        public ITimelineClip GetClip(int clipOffset)
        {
            // Only the upper bound is checked, and each call makes a new wrapper around the driver
            // clip.
            if (clipOffset < _clips.Length)
            {
                return new SUNAPIClip(_clips[clipOffset]);
            }
            return null;
        }
    }
}
