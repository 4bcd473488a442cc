/*
 * Caches recorded clips per UTC hour, read from the camera by one BackgroundWorker. Callers poll:
 * an uncached hour returns null and queues a read, and a later call finds the result in the
 * concurrent dictionary. The worker asks the camera for the hour's timeline in its local offset,
 * parses the reply into clips converted to UTC and merges touching clips of the same type. Only
 * one read runs at a time, so requests made while it is busy are dropped until the next poll.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace SUNAPIDriver
{
    public class SUNAPIStorage
    {
        private class ReadClipsQuery
        {
            public long _hourID;
        }
        BackgroundWorker _workerThread;
        bool _queryInFlight;
        internal SUNAPICamera _Parent;
        Object _lock = new Object();
        // Written by the worker while callers read it.
        ConcurrentDictionary<long, SUNAPIClip[]> _cachedClips = new ConcurrentDictionary<long, SUNAPIClip[]>();
        /// <summary>
        /// The local clock is fine here since only differences are taken.
        /// </summary>
        DateTime _lastNowCheck = DateTime.Now;
        public SUNAPIStorage()
        {
            _workerThread = new BackgroundWorker();
            _workerThread.DoWork += new DoWorkEventHandler(_workerThread_DoWork);
            _workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerThread_RunWorkerCompleted);
        }


        public SUNAPIClip[] GetClipsAt(long hourID)
        {
            // if completed previously
            if (_cachedClips.ContainsKey(hourID))
            {
                // the current hour may have new recordings - refresh once every ten sec 
                var crntHour = SUNAPIClip.GetHourID(DateTimeOffset.UtcNow);
                if (hourID == crntHour)
                {
                    if ((DateTime.Now - _lastNowCheck).TotalSeconds > 10)
                    {
                        ReadClips(hourID);
                        // The timer restarts even if the worker was busy and no read began, so
                        // that hour waits another ten seconds.
                        _lastNowCheck = DateTime.Now;
                    }
                }

                // Returns the cached array at once; a refresh replaces the entry later instead of
                // changing this array.
                return _cachedClips[hourID];
            }
            // need to read it - return null until refresh later
            ReadClips(hourID);
            return null;            
        }

        /// <summary>
        /// Returns true when any hour from start to stop is not cached yet. Only the first missing
        /// hour gets a read, because RunWorkerAsync marks the worker busy and later ReadClips calls
        /// return early.
        /// </summary>
        public bool IsContinous(DateTimeOffset start, DateTimeOffset stop)
        {
            long h0 = SUNAPIClip.GetHourID(start);
            long h1 = SUNAPIClip.GetHourID(stop);
            bool needsRefresh = false;
            for (long h = h0; h <= h1; h++)
            {
                if (!_cachedClips.ContainsKey(h))
                {
                    needsRefresh = true;
                    ReadClips(h);
                }
            }
            return needsRefresh;
        }

        void ReadClips(long hourID)
        {
            // RunWorkerAsync throws if the worker is already running, so a busy worker drops this
            // request.
            if (_workerThread.IsBusy)
            {
                return;
            }
            _workerThread.RunWorkerAsync(
                new ReadClipsQuery
                { 
                    _hourID = hourID 
                });

        }

        void _workerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Download or parse errors surface here as e.Error and leave the cache untouched, so
            // the hour is asked for again on the next poll.
            Trace.WriteLine(e.Error == null ? "done reading timeline from camera" : "failed reading timeline from camera: " + e.Error.Message);
        }

        private void _workerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = e.Argument as ReadClipsQuery;
            long hourID = query._hourID;

            // Hour 5 with a +09:00 offset, for example, spans 14:00 to 15:00 in camera time.
            Trace.WriteLine("reading timeline for hour " + hourID + " from camera");
            // Hour bounds are sent in the camera's offset, the time zone its recordings are kept in.
            var uri = SUNAPIUrls.Timeline(_Parent._ServerIP, SUNAPIClip.HourIDToDateTime(hourID).ToOffset(_Parent._offset), SUNAPIClip.HourIDToDateTime(hourID + 1).ToOffset(_Parent._offset));
            var reply = _Parent.DownloadURI(uri);
            ParseTimelineReply(hourID, reply);
        }

        void ParseTimelineReply(long hourID, string reply)
        {
            const string kNoVideo = "TotalCount=0\r\n";
            // A reply not starting with TotalCount= is dropped without caching, so the hour is
            // requested again later.
            if (!reply.StartsWith("TotalCount="))
            {
                return;
            }

            // Only the exact text "TotalCount=0\r\n" becomes the no-video placeholder; a zero
            // count with other text yields an empty array.
            if(reply.CompareTo(kNoVideo) == 0)
            {
                var empty = new SUNAPIClip();
                empty.SetNoVideo(hourID);
                _cachedClips[hourID] = new SUNAPIClip[]{ empty };
                return;
            }
            var lines = reply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            int numClips = int.Parse(lines[0].Substring("TotalCount=".Length));

            List<SUNAPIClip> clips = new List<SUNAPIClip>();
            SUNAPIClip preceding = null;
            for (int i = 0; i < numClips; i++)
            {
                int index = 1 + (3 * i);
                string sStart = lines[index];
                string sEnd = lines[index+1];
                string sProp =lines[index+2];

                string start = sStart.Split(new string []{ "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                string end = sEnd.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                string prop = sProp.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];

                // Times are read as camera local time at _offset, then converted to UTC.
                DateTimeOffset dtStart = new DateTimeOffset(DateTime.ParseExact(start, SUNAPIUrls.TimestampPattern, System.Globalization.CultureInfo.InvariantCulture), _Parent._offset);
                DateTimeOffset dtEnd = new DateTimeOffset(DateTime.ParseExact(end, SUNAPIUrls.TimestampPattern, System.Globalization.CultureInfo.InvariantCulture), _Parent._offset);
                // camera endpoints of clips are inclusive
                dtEnd = dtEnd.AddSeconds(1);
                SUNAPIClip cur = new SUNAPIClip
                {
                    _start = dtStart.ToUniversalTime(),
                    _stop = dtEnd.ToUniversalTime(),
                    _hasVideo = true,
                    _metaData = prop,
                    _recordingType = 1 // general
                };
                // Only the exact type text "MotionDetection" gives type 2; any other type stays 1.
                if (cur._metaData.CompareTo("MotionDetection") == 0)
                {
                    cur._recordingType = 2; // motion;
                }
                // merge
                bool bMerged = false;
                // A clip is joined only to the clip kept just before it, when that one starts
                // exactly where this one stops and has the same type: kept 10:20-10:30 and this
                // 10:10-10:20 become 10:10-10:30. Merging therefore folds runs listed latest
                // first.
                if (preceding != null)
                {
                    if (preceding._start == cur._stop)
                    {
                        if (preceding._metaData == cur._metaData)
                        {
                            preceding._start = cur._start;
                            bMerged = true;
                        }
                    }
                }
                if (!bMerged)
                {
                    clips.Add(cur);
                    preceding = cur;
                }
            }
            // Kept oldest first, the order in which the adapter walks them.
            clips.Reverse();
            _cachedClips[hourID] = clips.ToArray();
        }


        /// <summary>
        /// Returns null at the first uncached hour after queueing its read, so a partial answer is
        /// never given. Otherwise a clip is kept when it overlaps the range: for 10:15-10:45, a
        /// clip 10:00-10:20 passes the second test, and one ending exactly at 10:15 is left out.
        /// </summary>
        public SUNAPIClip[] GetClipsInRange(DateTimeOffset dtStart, DateTimeOffset dtStop)
        {
            long hStart = SUNAPIClip.GetHourID(dtStart);
            long hStop = SUNAPIClip.GetHourID(dtStop);
            List<SUNAPIClip> allClips = new List<SUNAPIClip>();
            for (long h = hStart; h <= hStop; h++)
            {
                if (!_cachedClips.ContainsKey(h))
                {
                    ReadClips(h);
                    return null;
                }
                var clips = _cachedClips[h];
                foreach (var clip in clips)
                {
                    if (clip._start > dtStart && clip._start < dtStop)
                    {
                        allClips.Add(clip);
                    }
                    else if (clip._stop > dtStart && clip._start < dtStop)
                    {
                        allClips.Add(clip);
                    }
                }
            }
            // A clip that spans an hour boundary is held by both hours; it is listed once.
            return allClips.GroupBy(x => x._start).Select(g => g.First()).ToArray();
        }
    }

}
