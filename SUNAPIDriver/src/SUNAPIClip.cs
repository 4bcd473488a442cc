/*
 * Describes one recorded span of camera video (UTC start, stop, type code, label) and maps
 * instants to whole hours since the Unix epoch, the key for per-hour caching.
 */
using System;

namespace SUNAPIDriver
{
    public class SUNAPIClip
    {
        public DateTimeOffset _start;
        public DateTimeOffset _stop;
        public bool _hasVideo;
        public int _recordingType;
        static DateTimeOffset _dtEpoch = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);
        public static long GetHourID(DateTimeOffset dtUtc)
        {
            // Subtraction compares instants, so the input's offset does not matter; the cast drops
            // the fraction, so 2.98 hours gives hour 2.
            return (long)(dtUtc - _dtEpoch).TotalHours;
        }
        public static DateTimeOffset HourIDToDateTime(long hourID)
        {
            return _dtEpoch.AddHours(hourID);
        }

        internal void SetNoVideo(long hourID)
        {
            _hasVideo = false;
            _start = HourIDToDateTime(hourID);
            _stop = HourIDToDateTime(hourID+1);
            if (_stop > DateTimeOffset.UtcNow)
            {
                _stop = DateTimeOffset.UtcNow;
            }

            _metaData = "No Video";
            _recordingType = 0;
        }

        public string _metaData = "";
    }
}
