/*
 * Adapts a camera agent supplied by the parent camera to IFrameProvider, serving live frames and
 * recorded groups of pictures (GOPs) to a client that polls GetLiveFrame and GetBrowseFrame. The
 * start methods obtain or reuse the agent, attach the frame and entity-change handlers and
 * initialise it in LIVE or BROWSE mode; _cameraState then decides where each frame raised on the
 * agent's event thread goes. Live frames are split into records and pushed into a two-slot
 * blocking queue. In browse mode Goto, Next, Prev and StartPlayback ask for one GOP at a time,
 * guarded by _requestInFlight; its frames collect in _temp_playbackFrames until a GOP marker frame
 * folds them into one composite on _playbackFrames and releases the guard. Each stop method
 * disposes the agent and replaces the queues it used.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;

using Veldezo;

using SeeTec.Base;
using SeeTec.BusinessLogic;
using SeeTec.BusinessLogic.Camera;
using SeeTec.BusinessLogic.HeavyweightEntities;
using SeeTec.BusinessLogic.VWall;
using System.IO.Compression;
using SeeTec.Base.Geometry;
using CayugaLayoutParser;
using SeeTec.Media;
using System.Runtime.InteropServices;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisible(true)]
    class CayugaFrameProvider : IFrameProvider
    {
        /// <summary>
        /// Next id for live records, shared by audio and video; it is never reset, so ids keep
        /// rising across live sessions.
        /// </summary>
        int _liveFrameCounter = 0;
        /// <summary>
        /// Next id for playback frames; it advances for every frame gathered into a GOP and again
        /// for every completed GOP, and StopBrowse resets it to zero.
        /// </summary>
        int _playbackFrameCounter = 0;
        /// <summary>
        /// One-at-a-time gate for ReadGroupOfPictures: set when a read is issued, and cleared when
        /// a GOP marker or a GOP_NO_MORE_FRAMES result arrives, when the agent is stopped, or by
        /// the next navigation call after SetErrorState(true). GetBrowseFrame also reads it to tell
        /// an idle provider from one still waiting.
        /// </summary>
        bool _requestInFlight = false;
        /// <summary>
        /// Set by SetErrorState; the next Goto, Next or Prev consumes it by clearing both flags, so
        /// a read that never answers does not block navigation for good.
        /// </summary>
        bool _bErrorState = false;
        /// <summary>
        /// Holds at most two live frames; once full, Add blocks the event thread until the client
        /// takes a frame with GetLiveFrame or StopLive empties it.
        /// </summary>
        BlockingCollection<IMediaFrame> _liveFrames = new BlockingCollection<IMediaFrame>(2);
        /// <summary>
        /// Frames of the GOP being read, held until its marker frame arrives; replaced by a new
        /// collection after each GOP and in StopBrowse.
        /// </summary>
        BlockingCollection<IMediaFrame> _temp_playbackFrames = new BlockingCollection<IMediaFrame>();
        /// <summary>
        /// Completed GOP composites and end-of-recording sentinels, unbounded, polled by
        /// GetBrowseFrame.
        /// </summary>
        BlockingCollection<IMediaFrame> _playbackFrames = new BlockingCollection<IMediaFrame>();

        /// <summary>
        /// Raised on the agent's event thread for each parsed frame, and with null when a header
        /// cannot be parsed or a playback frame yields no records.
        /// </summary>
        public event NewFrameReady OnNewFrame;

        internal CayugaCamera _parent;
        internal enum CameraStateType { NONE, LIVE, PLAYBACK };
        /// <summary>
        /// Routes incoming frames: LIVE to the live queue, PLAYBACK to the GOP path, and NONE (the
        /// default and the value after StopAgent) drops them.
        /// </summary>
        internal CameraStateType _cameraState;
        internal CameraAgent _camAgent;

        public CayugaFrameProvider(CayugaCamera parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Leaves _parent null, so the start methods and StopLive need the other constructor.
        /// </summary>
        public CayugaFrameProvider()
        { }

        public bool Init()
        {
            return true;

        }

        public IMediaFrame GetLiveFrame()
        {
            IMediaFrame newFrame = null;
            // Does not wait: returns null when no live frame is queued, and each take frees a slot
            // for an event thread blocked on the full queue.
            _liveFrames.TryTake(out newFrame, 0);
            return newFrame;
        }

        public IMediaFrame GetBrowseFrame()
        {
            // Idle and empty: a sentinel with start and end -1 tells the caller no read is
            // pending.
            if (!_requestInFlight && _playbackFrames.Count == 0)
                return new CayugaMediaFrame() { _startTime = -1, _endTime = -1 };
            IMediaFrame newFrame = null;
            // The take does not wait, so null here means a read is still in flight with nothing
            // ready yet.
            _playbackFrames.TryTake(out newFrame, 0);
            return newFrame;
        }

        /// <summary>
        /// Returns 1 on success and 0 on any failure. A failed Init or Start leaves the agent and
        /// its handlers in place; only StopLive or StopBrowse removes them, and a start on the
        /// reused agent attaches them once.
        /// </summary>
        public int StartLive()
        {
            if (!CreateCamAgent())
                return 0;

            _parent.StartLive(this);

            // Handlers are attached before Init so that no frame raised once the agent starts is
            // missed. Those of an earlier start on the reused agent are removed first.
            _camAgent.NewMediaFrameEvent -= new Action<MediaFrame>(camAgent_NewMediaFrameEvent);
            _camAgent.EntityChangedEvent -= new Action<HeavyweightEvent>(camAgent_EntityChangedEvent);
            _camAgent.NewMediaFrameEvent += new Action<MediaFrame>(camAgent_NewMediaFrameEvent);
            _camAgent.EntityChangedEvent += new Action<HeavyweightEvent>(camAgent_EntityChangedEvent);

            SeeTec.Base.Error seeTecError = _camAgent.Init(StreamMode.LIVE);
            if (seeTecError.Code != ErrorCode.NO_ERROR)
                return 0;
                        
            // Only the first classification match of the active stream is applied; with no active
            // stream or no matches none is set.
            if (_parent._activeStream != null && _parent._activeStream.ClassificationMatches.Count > 0)
            {
                _camAgent.SetClassificationForService(_parent._activeStream.ClassificationMatches.First());
            }

            SetFrameRate();
            
            UpdateRotationInfo();

            _camAgent.AudioPermanentOn = true;
            if (_camAgent.Start().Error != SeeTec.Base.Error.OK)
                return 0;

            // Set only after Start succeeds, so frames raised before this point are not routed to
            // the live queue.
            _cameraState = CameraStateType.LIVE;

            return 1;
        }

        void SetFrameRate()
        {
            if (_parent._activeStream == null)
                return;
            int framerate = _parent._activeStream.Framerate;
            // The stream's single frame rate fills all three values of CamSettings; without an
            // active stream nothing is sent.
            CamSettings<int> stream = new CamSettings<int>(framerate, framerate, framerate);
            _camAgent.SetCamFPSforService(stream);
        }

        void UpdateRotationInfo()
        {
            VideoSourceEntity m = _camAgent.VideoSourceEntity;
            // Copies the agent's current image rotation to the parent's video source entity; it is
            // rerun on every EntityChanged event so later changes are copied too.
            _parent._vsEntity.ImageRotation = m.ImageRotation;
        }

        public void StopLive()
        {
            // Only the frame handler is detached here; the entity-change handler is left attached.
            if(_camAgent != null)
                _camAgent.NewMediaFrameEvent -= new Action<MediaFrame>(camAgent_NewMediaFrameEvent);

            _parent.StopLive(this);
            // A new queue is installed before the old one is drained, so the next live session
            // starts empty.
            BlockingCollection<IMediaFrame> stopped = _liveFrames;
            _liveFrames = new BlockingCollection<IMediaFrame>(2);
            // Taking the frames left releases an event thread blocked on adding to the full queue.
            IMediaFrame left;
            while (stopped.TryTake(out left)) { }
            // Stops and disposes the agent; the next start obtains a new one from the parent.
            StopAgent();
        }

        public void SetErrorState(bool bState)
        {
            _bErrorState = bState;
        }

        public void Goto(DateTime utcTime, int utcMilliseconds)
        {
            if (_camAgent == null)
                return;
            
            // A reported error clears the gate first, so this call issues a new read even if the
            // failed one never answered.
            if (_bErrorState)
            { 
                _requestInFlight = false;
                _bErrorState = false;
            }

            // While a read is pending the call is ignored, not queued, and the requested position
            // is not remembered.
            if (!_requestInFlight)
            {
                // The ticks are relabelled as UTC without conversion, so utcTime must already hold
                // UTC. Example: 12:00:05 with utcMilliseconds 250 reads the GOP at 12:00:05.250.
                System.DateTime utcDateTime = new DateTime(utcTime.Ticks, DateTimeKind.Utc);
                utcDateTime = utcDateTime.AddMilliseconds(utcMilliseconds);
                long timeAsLong = SeeTec.Base.TimeConversion.DateTimeToLong(utcDateTime);
                _camAgent.ReadGroupOfPictures(timeAsLong);
                _requestInFlight = true;
            }
        }
        public void Next(DateTime utcTime, int utcMilliseconds)
        {
            if (_camAgent == null)
                return;

            if (_bErrorState)
            {
                _requestInFlight = false;
                _bErrorState = false;
            }

            if (!_requestInFlight)
            {
                System.DateTime utcDateTime = new DateTime(utcTime.Ticks, DateTimeKind.Utc);
                // Asks for the GOP one millisecond after the current frame: 12:00:05 with 250
                // requests 12:00:05.251.
                utcDateTime = utcDateTime.AddMilliseconds(utcMilliseconds + 1);
                long timeAsLong = SeeTec.Base.TimeConversion.DateTimeToLong(utcDateTime);
                _camAgent.ReadGroupOfPictures(timeAsLong);
                _requestInFlight = true;
            }
        }
        public void Prev(DateTime utcTime, int utcMilliseconds)
        {
            if (_camAgent == null)
                return;

            if (_bErrorState)
            {
                _requestInFlight = false;
                _bErrorState = false;
            }

            if (!_requestInFlight)
            {
                System.DateTime utcDateTime = new DateTime(utcTime.Ticks, DateTimeKind.Utc);
                // Asks for the GOP one millisecond before the current frame: 12:00:05 with 250
                // requests 12:00:05.249.
                utcDateTime = utcDateTime.AddMilliseconds(utcMilliseconds - 1);
                long timeAsLong = SeeTec.Base.TimeConversion.DateTimeToLong(utcDateTime);
                _camAgent.ReadGroupOfPictures(timeAsLong);
                _requestInFlight = true;
            }
        }

        public int StartBrowse()
        {
            if (!CreateCamAgent())
                return 0;

            // Those of an earlier start on the reused agent are removed first.
            _camAgent.NewMediaFrameEvent -= new Action<MediaFrame>(camAgent_NewMediaFrameEvent);
            _camAgent.EntityChangedEvent -= new Action<HeavyweightEvent>(camAgent_EntityChangedEvent);
            _camAgent.NewMediaFrameEvent += new Action<MediaFrame>(camAgent_NewMediaFrameEvent);
            _camAgent.EntityChangedEvent += new Action<HeavyweightEvent>(camAgent_EntityChangedEvent);

            // Unlike StartLive, no frame rate, classification or Start call is made here; reads
            // are issued later by Goto, Next, Prev or StartPlayback.
            SeeTec.Base.Error seeTecError = _camAgent.Init(StreamMode.BROWSE);
            if (seeTecError.Code != ErrorCode.NO_ERROR)
                return 0;

            // PLAYBACK is set before any read can be issued, so every GOP reply takes the playback
            // path.
            _cameraState = CameraStateType.PLAYBACK;

            _camAgent.AudioPermanentOn = true;

            return 1;
        }

        public void StopBrowse()
        {
            // StopAgent also clears _requestInFlight; the queues are replaced rather than drained,
            // so frames of an unfinished GOP are dropped.
            StopAgent();
            _temp_playbackFrames = new BlockingCollection<IMediaFrame>();
            _playbackFrames = new BlockingCollection<IMediaFrame>();
            _playbackFrameCounter = 0;
        }


        public void StartPlayback(DateTime utcTime, int utcMilliseconds)
        {
            // Uses the same gate as Goto but without the error-state reset; _camAgent must exist,
            // so call this only after a successful StartBrowse.
            if (!_requestInFlight)
            {
                System.DateTime utcDateTime = new DateTime(utcTime.Ticks, DateTimeKind.Utc);
                utcDateTime = utcDateTime.AddMilliseconds(utcMilliseconds);
                Trace.WriteLine("Cayuga : Asking to buffer video from " + utcDateTime.ToLocalTime().ToLongTimeString() + "." + utcDateTime.Millisecond.ToString());
                long timeAsLong = SeeTec.Base.TimeConversion.DateTimeToLong(utcDateTime);
                _camAgent.ReadGroupOfPictures(timeAsLong);
                _requestInFlight = true;
            }
        }

        public void StopPlayback()
        {
            
        }

        internal void StartLiveAudio()
        {
        }
        internal void StopLiveAudio()
        {

        }

  
        internal bool CreateCamAgent()
        {
            // An agent kept from an earlier start is reused; a new one is requested from the
            // parent only when none exists, and a null reply makes the start fail.
            if (_camAgent != null)
                return true;

            _camAgent = _parent.CreateCamAgent();
            if (_camAgent == null)
                return false;

            return true;
        }

        internal void StopAgent()
        {
            if (_camAgent == null)
            {
                Trace.WriteLine("StopLive called before StartLive, or StopLive called twice");
                return;
            }

            Trace.WriteLine("Stopping Agent");
            // Stop comes before Dispose; nulling the field makes the next CreateCamAgent ask the
            // parent again, and resetting the state to NONE makes the handler drop any frame still
            // delivered.
            _camAgent.Stop();
            _camAgent.Dispose();
            _camAgent = null;
            _cameraState = CameraStateType.NONE;

            _requestInFlight = false;
        }

        bool IsVideoMedia(MediaFrame frame)
        {
            //frame.IsVideoFrame is a hack; for some reason frame.FrameType isn't always right. But I'm not sure why.
            if(frame.IsVideoFrame || frame.FrameType == FrameType.MEDIA_PICTURE_GOP)
                return true;
            return false;
        }

        bool IsAudioMedia(MediaFrame frame)
        {
            if (frame.FrameType == FrameType.MEDIA_AUDIO)
                return true;
            return false;
        }

        void camAgent_EntityChangedEvent(HeavyweightEvent hwEvent)
        {
            UpdateRotationInfo();
        }

        void camAgent_NewMediaFrameEvent(MediaFrame obj)
        {
            
            
            // A no-more-frames result on a non-GOP frame ends the current read whatever the camera
            // state. With LastFrame set, a sentinel with start and end 0 is queued so
            // GetBrowseFrame can report the end of the recording; either way the gate opens for
            // the next read.
            if (obj.Result.Code == ErrorCode.GOP_NO_MORE_FRAMES && obj.FrameType != FrameType.MEDIA_PICTURE_GOP)
            {
                if (obj.LastFrame)
                {
                    Trace.WriteLine("Last Frame in DB Received");
                    CayugaMediaFrame cayugaFrame = new CayugaMediaFrame();
                    cayugaFrame._startTime = 0;
                    cayugaFrame._endTime = 0;
                    _playbackFrames.Add(cayugaFrame);
                }
                else
                    Trace.WriteLine("Other, non-image frame received");
                _requestInFlight = false;
                return;
            }
            // Frames that are neither video nor audio are ignored.
            if (IsVideoMedia(obj) || IsAudioMedia(obj))
            {
                if (_cameraState == CameraStateType.LIVE)
                {

                    NewLiveFrame(obj);
                    return;
                }
                else if (_cameraState == CameraStateType.PLAYBACK)
                {
                    NewPlaybackFrame(obj);
                }
            }
        }

        //New live video frame
        void NewLiveVideoFrame(MediaFrame obj)
        {
            CayugaMediaFrameBase[] frames = CayugaMediaFrameParser.Parse(obj);
            foreach (CayugaMediaFrameBase newFrame in frames)
            {
                // Each record gets the next counter value. Add blocks while two frames are queued,
                // holding up the event thread until GetLiveFrame or StopLive takes one, and
                // OnNewFrame fires only after the frame is queued.
                newFrame.SetFrameID(_liveFrameCounter);
                _liveFrames.Add(newFrame);
                _liveFrameCounter++;

                if (OnNewFrame != null)
                    OnNewFrame(newFrame);
            }
        }

        //New audio frame  
        void NewLiveAudioFrame(MediaFrame obj)
        {
            CayugaMediaFrameBase[] frames = CayugaMediaFrameParser.Parse(obj);
            if(frames.Length > 1)
                Trace.WriteLine("ooooh");
            foreach (CayugaMediaFrameBase newFrame in frames)
            {

                // Audio shares the counter and the two-slot queue with video, so a slow consumer
                // delays both.
                newFrame.SetFrameID(_liveFrameCounter);
                _liveFrames.Add(newFrame);
                _liveFrameCounter++;
                if (OnNewFrame != null)
                    OnNewFrame(newFrame);

            }
        }

        void NewLiveFrame(MediaFrame obj)
        {
            // The header parse may replace obj through ref; on failure nothing is queued and
            // OnNewFrame(null) reports the unreadable frame.
            if (MediaFrameParser.ParseMediaFrameHeader(ref obj, _camAgent.CamName))
            {
                if (IsAudioMedia(obj))
                {
                    NewLiveAudioFrame(obj);
                }
                else
                {
                    NewLiveVideoFrame(obj);
                }
            }
            else
            {
                if (OnNewFrame != null)
                    OnNewFrame(null);
            }
            
        }

        void NewVideoPlaybackFrame(MediaFrame obj)
        {
            // A GOP-type frame is treated as the end marker of the requested GOP and its own data
            // is not composed; a TimeStamp of -1 means no next GOP follows.
            if (obj.FrameType == FrameType.MEDIA_PICTURE_GOP)
            {
                CayugaMediaFrame multiFrame = new CayugaMediaFrame();
                // All frames gathered since the last marker are concatenated in arrival order.
                foreach (IMediaFrame frame in _temp_playbackFrames)
                {
                    multiFrame.Compose(frame);
                }
                if (obj.TimeStamp == -1)
                {//Last frame in gop
                    multiFrame.EndComposeNoNext();
                }
                else
                {
                    // EndCompose caps the end at the next GOP's start, and MJPEG and MxPEG end
                    // exactly there.
                    multiFrame.EndCompose((TimeConversion.LongToDateTime(obj.TimeStamp)).ToFileTime());
                }
                // The composite takes the current counter value, one past the last frame id of its
                // GOP: frames 0, 1 and 2 give a GOP id of 3, and the counter moves to 4.
                multiFrame.MediaFrameID = _playbackFrameCounter;
                DateTime start = DateTime.FromFileTime(multiFrame.GetStartTimeAsFileTime());
                DateTime end = DateTime.FromFileTime(multiFrame.GetStopTimeAsFileTime());
                if ((end - start).TotalSeconds > 5)
                    Trace.WriteLine("Very long GOP : " + start.ToLongDateString() + " " + start.ToLongTimeString() + " - " + end.ToLongDateString() + " " + end.ToLongTimeString());

                //For a single-frame H264 GOP the duration is taken from the start of the next GOP rather than a synthetic value.
                if (multiFrame.MediaCodec == Veldezo.MediaCodec.H264)
                {
                    // With one frame, _frameSpace stays zero, so EndCompose yields an end equal to
                    // the start. Example: a next GOP at start+400 ms gives end = start+400 ms; a
                    // next GOP at start+3 s gives end = start+1 s.
                    if (_temp_playbackFrames.Count == 1)
                    {
                        if (start == end)
                        {
                            DateTime next = DateTime.FromFileTime(multiFrame.GetNextTimeAsFileTime());
                            if ((next - start).TotalMilliseconds < 2000)
                            {
                                end = next;
                            }
                            else
                            {
                                end = start.AddMilliseconds(1000);
                            }
                        }
                        multiFrame._endTime = end.ToFileTimeUtc();
                    }
                }
                // Queuing the composite, then clearing the temp collection and the gate, lets the
                // next navigation call issue a read.
                _playbackFrames.Add(multiFrame);
                _playbackFrameCounter++;
                _temp_playbackFrames = new BlockingCollection<IMediaFrame>();


                _requestInFlight = false;
            }
            else if (MediaFrameParser.ParseMediaFrameHeader(ref obj, _camAgent.CamName))
            {
                if (obj.LastFrame)
                {
                    Trace.WriteLine("last frame in db");
                }

                DateTime frameTime = TimeConversion.LongToDateTime(obj.TimeStamp);
                CayugaMediaFrameBase[] frames = CayugaMediaFrameParser.Parse(obj);
                // No length-prefixed records: the frame is reported as null, nothing is queued,
                // and the counter does not advance.
                if (frames.Length == 0)
                {
                    if (OnNewFrame != null)
                        OnNewFrame(null);
                    return;
                }
                if (frames.Count() > 1)
                {
                    // Several records in one frame become one composite with the first record's
                    // start and the last record's start as its next time; the composite takes a
                    // single id.
                    CayugaMediaFrame multiFrame = new CayugaMediaFrame();
                    foreach (CayugaMediaFrameBase frame in frames)
                    {
                        multiFrame.Compose(frame);
                    }
                    multiFrame._startTime = frames[0].GetStartTimeAsFileTime();
                    multiFrame._nextTime = frames[frames.Count() - 1].GetStartTimeAsFileTime();
                    multiFrame.MediaCodec = frames[0].MediaCodec;
                    multiFrame.MediaFrameID = _playbackFrameCounter;
                    _temp_playbackFrames.Add(multiFrame);
                    if (OnNewFrame != null)
                        OnNewFrame(frames[0]);
                }
                else
                {
                    frames[0].SetFrameID(_playbackFrameCounter);
                    _temp_playbackFrames.Add(frames[0]);

                    if (OnNewFrame != null)
                        OnNewFrame(frames[0]);
                }
                _playbackFrameCounter++;
            }
            else
            {
                if (OnNewFrame != null)
                    OnNewFrame(null);
            }
        }

        void NewPlaybackFrame(MediaFrame obj)
        {
            // Playback audio is only traced and never reaches _playbackFrames.
            if (IsAudioMedia(obj))
            {
                Trace.WriteLine("Playback audio received");
            }
            else
            {
                NewVideoPlaybackFrame(obj);
            }        
        }     
    }
}
