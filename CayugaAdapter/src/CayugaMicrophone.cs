/*
 * Plays back recorded audio for one camera by asking a camera agent for short windows of audio
 * packets and queuing the parsed frames for GetBrowseFrame. StartBrowse must run first: it creates
 * the agent and subscribes the frame handler. StartPlayback, or Goto, resets the held state and
 * opens a window that starts 500 ms before the requested time and lasts 5 s. The handler filters
 * each packet, then holds every frame back one step, so its duration comes from the next frame's
 * start before it is queued and raised through OnNewFrame. Once a window ends and fewer than 10
 * frames are left, GetBrowseFrame opens the next window.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.Concurrent;

using Veldezo;

using SeeTec.Base;
using SeeTec.Helpers;
using SeeTec.Media;

using SeeTec.BusinessLogic;
using SeeTec.BusinessLogic.Camera;
using SeeTec.BusinessLogic.HeavyweightEntities;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CayugaMicrophone : IMicrophone
    {
        /// <summary>
        /// Filled by the agent's frame handler and drained by GetBrowseFrame. StartBrowse and each
        /// StartPlayback replace it with an empty collection, so frames from an earlier position
        /// are never played.
        /// </summary>
        private BlockingCollection<IMediaFrame> _playbackFrames = new BlockingCollection<IMediaFrame>();
        /// <summary>
        /// Gets every parsed packet's timestamp, including packets that are filtered out
        /// afterwards. It is replaced with an empty list at each session start.
        /// </summary>
        private List<long> _timestamps = new List<long>();
      
        internal LightweightEntity _lwEntity;
        internal CayugaCamera _parentCamera;

        /// <summary>
        /// Created by StartBrowse and set back to null by StopBrowse. StopPlayback returns early
        /// while it is null.
        /// </summary>
        private CameraAgent _playbackAudioCameraAgent;
        private bool _bErrorState = false;

        /// <summary>
        /// The exact seek time, in the agent's long time format. Packets before it are dropped, so
        /// the 500 ms lead-in of the first window is never queued.
        /// </summary>
        private long _requestedStart;
        private DateTime _sessionStart;
        private DateTime _sessionStop;
        /// <summary>
        /// Timestamp of the last frame handed on before a session ended. The next session skips
        /// frames at or before it.
        /// </summary>
        private long _continueFrameTime;
        /// <summary>
        /// True from a session request until its last-frame packet arrives or the request throws.
        /// While it is false, GetBrowseFrame may chain the next window.
        /// </summary>
        bool _isStreaming;
        /// <summary>
        /// False after a seek and true once GetBrowseFrame has chained a window. The
        /// _continueFrameTime filter applies only while it is true.
        /// </summary>
        bool _continued;



        public Codecs.AudioCodec GetCodec()
        {
            return Codecs.AudioCodec.PCM_16bit12to48khz;
        }

        public string GetURL()
        {
            return GetLiveUrl();
        }

        public bool HasLive()
        {
            return true;
        }

        public bool HasPlayback()
        {
            return true;
        }

        public string GetLiveUrl()
        {
            return "cayugamic://" + GetID();
        }

        public string GetPlaybackUrl()
        {
            return ""; // not applicable, this is taken care of by CayugaFrameProvider
        }

        public string GetTimelineUrl()
        {
            return "";
        }
        public string GetDisplayName()
        {
            return _lwEntity.Name + "[ Microphone ]";
        }
        public string GetID()
        {
            return _parentCamera._adapter.CreateMicrophoneID(this);
        }

        public void SetErrorState(bool bState)
        {
            _bErrorState = bState;
        }

        /// <summary>
        /// TryTake with a zero timeout never waits and gives null on an empty queue. Example: a
        /// seek to 10:00:00 requests 09:59:59.5 to 10:00:04.5. The next window starts from
        /// _sessionTo less 500 ms, so it requests 10:00:04.0 to 10:00:09.0. Packets in the
        /// half-second overlap are then skipped through _continueFrameTime.
        /// </summary>
        public IMediaFrame GetBrowseFrame()
        {

            IMediaFrame frame = null;
            _playbackFrames.TryTake(out frame, 0);

            if (_isStreaming == false)
            {               
                if (_playbackFrames.Count < 10)
                {
                    _continued = true;
                    // From the end of the window before, so a window without audio (a gap) is passed.
                    StartNewPlaybackSession(_sessionTo);               
                }
            }

            return frame;
        }

        public IMediaFrame GetLiveFrame()
        {
            Trace.WriteLine("GetLiveFrame is not supported directly on the microphone, live audio is served via the CayugaFrameProvider");
            return null;
        }

        public void Goto(DateTime utcTime, int utcMilliseconds)
        {
            this.StartPlayback(utcTime, utcMilliseconds);
        }

        public bool Init()
        {
            return true;
        }

        public void Next(DateTime utcTime, int utcMilliseconds)
        {
            
        }

        private NewFrameReady _onNewFrame;
        /// <summary>
        /// Lock-free add and remove: each accessor retries CompareExchange until no other thread
        /// has replaced the delegate between the read and the swap.
        /// </summary>
        public event NewFrameReady OnNewFrame
        {
            add
            {
                NewFrameReady newEventHandler;
                NewFrameReady origEventHandler;
                do
                {
                    origEventHandler = this._onNewFrame;
                    newEventHandler = (NewFrameReady)System.Delegate.Combine(origEventHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._onNewFrame, newEventHandler, origEventHandler) != origEventHandler);

            }
            remove
            {
                NewFrameReady newEventHandler;
                NewFrameReady origEventHandler;
                do
                {
                    origEventHandler = this._onNewFrame;
                    newEventHandler = (NewFrameReady)System.Delegate.Remove(origEventHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._onNewFrame, newEventHandler, origEventHandler) != origEventHandler);
            }
        }

        public void Prev(DateTime utcTime, int utcMilliseconds)
        {

        }


        /// <summary>
        /// End of the current window in the agent's long time. Packets after it are dropped, and
        /// GetBrowseFrame chains the next window from it.
        /// </summary>
        long _sessionTo = 0;
        
        /// <summary>
        /// Frame held back one step. It is queued only after the next frame has given it an end
        /// time.
        /// </summary>
        CayugaMediaFrameBase _prevAudioFrame = null;
        /// <summary>
        /// Packet timestamp of the held frame. It is copied into _continueFrameTime when a session
        /// ends.
        /// </summary>
        long _prevAudioTimestamp;
        int _frameCount = 0;
        void _playbackAudioCameraAgent_NewMediaFrameEvent(MediaFrame obj)
        {
            if (MediaFrameParser.ParseMediaFrameHeader(ref obj, _parentCamera.GetDisplayName()) == false)
            {
                Trace.WriteLine("unable to parse media header");
                return;
            }


            _timestamps.Add(obj.TimeStamp);

            // This check comes before the window check, so an end packet always ends the session.
            // The held frame is not flushed here: it stays held and is queued when the next
            // session's first frame arrives.
            if ((Error.Codes)obj.Result.Code == Error.Codes.Warning_EndOfMediaData || obj.LastFrame == true)
            {
                System.Diagnostics.Trace.WriteLine("got last frame in session " + obj.TransactionID.ToString() + " frame id " + _frameCount.ToString());

                _continueFrameTime = _prevAudioTimestamp;
                _isStreaming = false;
                return;
            }

            if (obj.TimeStamp > _sessionTo)
            {
                return;
            }

            // Only chained windows skip packets at or before the last one handled, which removes
            // the overlap caused by the 500 ms lead-in.
            if (_continued && obj.TimeStamp <= _continueFrameTime)
            {
                return;
            }

            if (obj.TimeStamp < _requestedStart)
            {
                return;
            }

            if (obj.FrameType == FrameType.PT_MetaData)
            {
                return; // do not parse metadata audio frames
            }

            if (obj.FrameType != FrameType.PT_AudioData)
            {
                Trace.WriteLine("Not audio, instead " + obj.FrameType.ToString());
                return;
            }
            // A packet is expected to give one frame. Any other count is only logged, and every
            // frame returned is still processed.
            CayugaMediaFrameBase[] frames = CayugaMediaFrameParser.Parse(obj);

            if (frames.Length != 1)
            {
                System.Diagnostics.Trace.WriteLine("unexpected number of frames in packet");
            }
            foreach (CayugaMediaFrameBase curFrame in frames)
            {
                _frameCount++;
                if (_prevAudioFrame != null)
                {
                    // The held frame ends where the current one starts. Example: starts at 0 ms
                    // and 20 ms give the held frame a duration of 20 ms.
                    _prevAudioFrame.SetNextTime(curFrame.GetStartTimeAsFileTime());
                    TimeSpan duration = _prevAudioFrame.GetDuration();

                    // A gap over 2 s means the recording was interrupted. Only the held frame is
                    // dropped, and it is still replaced below, so later packets are judged against
                    // the new frame.
                    if (duration.TotalMilliseconds > 2000)
                    {
                        Trace.WriteLine("problematic audio packet!, duration is " + duration.TotalMilliseconds);
                        Trace.WriteLine("transaction id : " + obj.TransactionID + " frame id " + _frameCount);
                        Trace.WriteLine("recorded at  : " + _prevAudioFrame.GetStartTime().ToLocalTime().ToString());
                        Trace.WriteLine("end      at  : " +  _prevAudioFrame.GetStopTime().ToLocalTime().ToString());
                        _prevAudioFrame = null; //trash the held frame, but don't trash all subsequent audio packets
                    }
                }
                if (_prevAudioFrame != null)
                {
                    // The collection has no bound, so TryAdd with an infinite timeout returns at
                    // once.
                    if(_playbackFrames.TryAdd(_prevAudioFrame, -1) == false)
                    {
                        System.Diagnostics.Trace.WriteLine("failed to add audio frame to frame queue");
                    }
                    

                    // Subscribers get the same frame object that was queued.
                    if (_onNewFrame != null)
                    {
                        _onNewFrame(_prevAudioFrame);
                    }
                }
                _prevAudioTimestamp = obj.TimeStamp;
                _prevAudioFrame = curFrame;
            }
        }

        public void StartNewPlaybackSession(long start)
        {
            StartNewPlaybackSession(TimeConversion.LongToDateTime(start));
        }
        /// <summary>
        /// Example: a start of 12:00:00.000 becomes a request from 11:59:59.500 to 12:00:04.500,
        /// and both ends are stored for filtering.
        /// </summary>
        public void StartNewPlaybackSession(DateTime dtStart)
        {
            _isStreaming = true;
            _timestamps = new List<long>();
            dtStart = dtStart - TimeSpan.FromMilliseconds(500);
            DateTime dtStop = dtStart + TimeSpan.FromSeconds(5);
            _sessionStart = dtStart;
            _sessionStop = dtStop;

            
            long from = TimeConversion.DateTimeToLong(dtStart);
            _sessionTo = TimeConversion.DateTimeToLong(dtStop);

            List<FrameType> lFrameTypes = new List<FrameType>();
            lFrameTypes.Add(FrameType.PT_AudioData);
            

            try
           {
               //play remotely
                Trace.WriteLine("playing audio from " + dtStart.ToLocalTime().ToLongTimeString() + " to " + dtStop.ToLocalTime().ToLongTimeString());
                _isStreaming = true;
                _playbackAudioCameraAgent.AudioPermanentOn = true;
                // The maximum speed has the agent deliver the window as fast as it can instead of
                // in real time.
                _playbackAudioCameraAgent.SetPlaybackSpeed(Single.MaxValue);
                MediaRequestResult result = _playbackAudioCameraAgent.StartBuffered(lFrameTypes, -1, from, _sessionTo, 8192);
                Trace.WriteLine("starting feed with transaction id : " + result.TransactionID);
            }
           
           catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                // Clearing the flag lets the next GetBrowseFrame call try to start a window again.
                _isStreaming = false;
            }
        }

        

        /// <summary>
        /// Returns 1 on success and -1 when no agent can be created or setup throws.
        /// </summary>
        public int StartBrowse()
        {
           try
            {
                _playbackFrames = new BlockingCollection<IMediaFrame>();
                _playbackAudioCameraAgent = _parentCamera.CreateCamAgent();
                if (_playbackAudioCameraAgent == null)
                {
                    return -1;
                }
                           
                _playbackAudioCameraAgent.NewMediaFrameEvent += new Action<MediaFrame>(_playbackAudioCameraAgent_NewMediaFrameEvent);
                _playbackAudioCameraAgent.Init(StreamMode.Tcp);
                
            }
            catch (System.Exception e)
            {
               Trace.WriteLine("CayugaMicrophone : " + e.Message);
               return -1;
            }

            return 1;
        }

        public int StartLive()
        {
            return 1;
        }

        public void StartPlayback(DateTime utcTime, int utcMilliseconds)
        {
            _continued = false;
            // A seek clears the held frame so the first frame here is not given a duration measured
            // from the earlier position; continued sessions keep it, it is the last of the one before.
            // It also clears the last packet time, so the duplicate check starts afresh.
            _prevAudioFrame = null;
            _prevAudioTimestamp = 0;
            _playbackFrames = new BlockingCollection<IMediaFrame>();
            // Reuses the ticks as UTC without converting them, whatever the input's Kind. Example:
            // 12:00:00 with 250 ms gives 12:00:00.250 UTC.
            DateTime dt = new DateTime(utcTime.Ticks, DateTimeKind.Utc);
            dt = dt.AddMilliseconds(utcMilliseconds);

            _requestedStart = TimeConversion.DateTimeToLong(dt);
            

            StartNewPlaybackSession(dt);      
            
        }

        public void StopBrowse()
        {
            Trace.WriteLine("CayugaMicrophone : StopBrowse");
            if (_playbackAudioCameraAgent == null)
            {
                return;
            }

            // Unsubscribes before Dispose, so no more frames reach the handler. StartBrowse must
            // run again before playback can restart.
            _playbackAudioCameraAgent.NewMediaFrameEvent -= new Action<MediaFrame>(_playbackAudioCameraAgent_NewMediaFrameEvent);
            _playbackAudioCameraAgent.Dispose();
            _playbackAudioCameraAgent = null;
        }

        public void StopLive()
        {
            
        }

        public void StopPlayback()
        {          
                Trace.WriteLine("CayugaMicrophone : StopPlayback");
                if (_playbackAudioCameraAgent == null)
                {
                    Trace.WriteLine("CayugaMicrophone : Calling StopPlayback on uninitialized mic");
                    return;
                }
                // Only stops the current feed. The agent is kept for later sessions.
                Error er = _playbackAudioCameraAgent.Stop();
                Trace.WriteLine("CayugaMicrophone::StopPlayback " + er.ToString());
        }
    }
}
