// Stand-in for the vendor SDK's camera agent and PTZ manager (SeeTec.BusinessLogic.Camera): the
// "camera" is synthesised. Live frames are made at the current time; recorded frames exist in the
// ranges that installation.xml lists for each video source (groups of pictures one second long).
// Frames arrive on the agent's own thread, as they would from the network. Not the vendor's code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using SeeTec.Base;
using SeeTec.BusinessLogic.HeavyweightEntities;
using SeeTec.Media;

namespace SeeTec.BusinessLogic.Camera
{
    public enum StreamMode { LIVE, BROWSE, Tcp }

    public class CamSettings<T>
    {
        public T Min, Default, Max;
        public CamSettings(T min, T def, T max) { Min = min; Default = def; Max = max; }
    }

    public class MediaRequestResult
    {
        public Error Error { get; internal set; }
        public int TransactionID { get; internal set; }
    }

    /// <summary>A recorded span of a video source, in SDK time (ms).</summary>
    public class RecordingRange
    {
        public long From { get; internal set; }
        public long To { get; internal set; }
        public int Mode { get; internal set; }
        internal int Fps;
    }

    public class CameraAgent : IDisposable
    {
        const int GopMs = 1000, AudioMs = 100, LatencyMs = 50;
        static int _transactions;

        readonly InstallationFacade _install;
        readonly Node _source;
        readonly BlockingCollection<Action> _requests = new BlockingCollection<Action>();
        StreamMode _mode;
        bool _initialised;
        volatile int _generation;
        int _fps = 4;
        float _speed = 1;
        Thread _live;

        public event Action<MediaFrame> NewMediaFrameEvent;
        public event Action<HeavyweightEvent> EntityChangedEvent;

        public CameraAgent(InstallationFacade install, long videoSourceID)
        {
            _install = install;
            _install.Station.Nodes.TryGetValue(videoSourceID, out _source);
            _install.HeavyweightEventReceived += e => { if (_source != null && e.EntityID == _source.ID && EntityChangedEvent != null) EntityChangedEvent(e); };
        }

        internal long VideoSourceID { get { return _source.ID; } }
        public string CamName { get { return _install.Station.Nodes[_source.LogicalParent].Name; } }
        public VideoSourceEntity VideoSourceEntity { get { return (VideoSourceEntity)_source.Heavy; } }
        public bool AudioPermanentOn { get; set; }
        MediaCodec Codec { get { return (MediaCodec)Enum.Parse(typeof(MediaCodec), (string)_source.Data.Attribute("codec")); } }

        /// <summary>Connects to the video server that records the source; a stream already running
        /// on the agent ends.</summary>
        public Error Init(StreamMode mode)
        {
            if (!_install.Connected)
                return new Error(ErrorCode.NotConnected, "Not connected");
            if (_source == null || _source.Type != EntityType.VideoSource)
                return new Error(ErrorCode.EntityNotFound, "No video source");
            string address = (string)_install.Station.Nodes[_install.Station.Nodes[_source.LogicalParent].PhysicalParent].Data.Attribute("address");
            if (_install.Resolve(address) == null)
                return new Error(ErrorCode.ServerUnreachable, "Video server " + address + " does not answer");
            _mode = mode;
            Stop();
            if (!_initialised)
                new Thread(() => { foreach (Action a in _requests.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
            _initialised = true;
            return Error.OK;
        }

        public void SetClassificationForService(int classificationID) { _fps = VideoSourceEntity.Classifications[classificationID]; }

        public void SetCamFPSforService(CamSettings<int> fps) { _fps = Math.Max(1, fps.Default); }
        public void SetPlaybackSpeed(float speed) { _speed = speed; }

        /// <summary>Starts the live stream: video at the set frame rate, audio too when it is on.</summary>
        public MediaRequestResult Start()
        {
            if (!_initialised || _mode != StreamMode.LIVE)
                return new MediaRequestResult { Error = new Error(ErrorCode.WrongStreamMode, "Not initialised for live") };
            int gen = _generation;
            _live = new Thread(() => Live(gen)) { IsBackground = true };
            _live.Start();
            return new MediaRequestResult { Error = Error.OK, TransactionID = Interlocked.Increment(ref _transactions) };
        }

        void Live(int gen)
        {
            Thread.Sleep(LatencyMs);
            long next = TimeConversion.DateTimeToLong(DateTime.UtcNow), audio = next;
            for (int i = 0; gen == _generation; i++)
            {
                int interval = 1000 / _fps;
                Raise(Video(next, interval, i % _fps == 0, 0));
                while (AudioPermanentOn && VideoSourceEntity.HasAudio && audio <= next)
                {
                    Raise(Audio(audio, 0));
                    audio += AudioMs;
                }
                next += interval;
                Thread.Sleep((int)Math.Max(0, next - TimeConversion.DateTimeToLong(DateTime.UtcNow)));
            }
        }

        /// <summary>Ends the live stream and drops the requests not yet answered.</summary>
        public Error Stop()
        {
            Interlocked.Increment(ref _generation);
            return Error.OK;
        }

        /// <summary>Ends the stream and waits for its live thread to end.</summary>
        public void Dispose()
        {
            Stop();
            _requests.CompleteAdding();
            if (_live != null && _live != Thread.CurrentThread)
                _live.Join();
        }

        List<RecordingRange> Recordings()
        {
            return _source.Data.Elements("recording").Select(r => new RecordingRange
            {
                From = TimeConversion.DateTimeToLong((DateTime)r.Attribute("from")),
                To = TimeConversion.DateTimeToLong((DateTime)r.Attribute("to")),
                Mode = (int?)r.Attribute("mode") ?? 0,
                Fps = (int?)r.Attribute("fps") ?? 4
            }).OrderBy(r => r.From).ToList();
        }

        /// <summary>The recorded spans that overlap from..to.</summary>
        public List<RecordingRange> GetRecordings(long from, long to)
        {
            return Recordings().Where(r => r.To > from && r.From < to).ToList();
        }

        /// <summary>Sends the group of pictures that holds the time (or the next one after a gap),
        /// then a group marker stamped with the next group's start (-1 for none). Past the last
        /// recording it sends the end-of-data frame.</summary>
        public void ReadGroupOfPictures(long time)
        {
            int gen = _generation;
            Post(() =>
            {
                Thread.Sleep(LatencyMs);
                RecordingRange r = Recordings().FirstOrDefault(x => x.To > time);
                if (r == null)
                {
                    MediaFrame end = Video(time, 0, false, 0);
                    end.Result = new Error(ErrorCode.GOP_NO_MORE_FRAMES, "No more frames");
                    end.LastFrame = true;
                    Raise(end, gen);
                    return;
                }
                long start = time < r.From ? r.From : r.From + (time - r.From) / GopMs * GopMs;
                int interval = 1000 / r.Fps;
                for (long t = start; t < Math.Min(start + GopMs, r.To); t += interval)
                    Raise(Video(t, interval, t == start, 0), gen);
                RecordingRange following = Recordings().FirstOrDefault(x => x.From >= start + GopMs);
                long next = start + GopMs < r.To ? start + GopMs : following != null ? following.From : -1;
                Raise(new MediaFrame { FrameType = FrameType.MEDIA_PICTURE_GOP, TimeStamp = next, Duration = -1, Result = Error.OK }, gen);
            });
        }

        /// <summary>Sends the recorded frames of the given types between from and to, then a frame
        /// that marks the end of the data.</summary>
        public MediaRequestResult StartBuffered(List<FrameType> types, int count, long from, long to, int bufferSize)
        {
            if (!_initialised || _mode == StreamMode.LIVE)
                return new MediaRequestResult { Error = new Error(ErrorCode.WrongStreamMode, "Not initialised for playback") };
            int gen = _generation, id = Interlocked.Increment(ref _transactions);
            Post(() =>
            {
                Thread.Sleep(LatencyMs);
                var frames = new List<MediaFrame>();
                foreach (RecordingRange r in GetRecordings(from, to))
                {
                    if (types.Contains(FrameType.MEDIA_AUDIO) && VideoSourceEntity.HasAudio)
                        for (long t = Math.Max(r.From, (from + AudioMs - 1) / AudioMs * AudioMs); t < Math.Min(r.To, to); t += AudioMs)
                            frames.Add(Audio(t, id));
                }
                MediaFrame end = new MediaFrame { FrameData = MediaFrameParser.Build(MediaCodec.G711µLaw, to), FrameType = FrameType.PT_AudioData, TimeStamp = to, TransactionID = id, LastFrame = true };
                end.Result = new Error(ErrorCode.EndOfMediaData, "End of media data");
                frames.Add(end);
                foreach (MediaFrame f in frames)
                {
                    if (_speed < 1000)
                        Thread.Sleep((int)(f.Duration / _speed));
                    Raise(f, gen);
                }
            });
            return new MediaRequestResult { Error = Error.OK, TransactionID = id };
        }

        void Post(Action a)
        {
            if (!_initialised || _requests.IsAddingCompleted)
                throw new InvalidOperationException("The camera agent is not initialised");
            _requests.Add(a);
        }

        MediaFrame Video(long t, int duration, bool key, int transaction)
        {
            byte[] picture = Encoding.ASCII.GetBytes(CamName + " " + t + (key ? " I" : " P"));
            byte[][] records = key ? new[] { Encoding.ASCII.GetBytes("param " + Codec), picture } : new[] { picture };
            return new MediaFrame { FrameData = MediaFrameParser.Build(Codec, t, records), FrameType = FrameType.MEDIA_PICTURE, IsVideoFrame = true, TimeStamp = t, Duration = duration, TransactionID = transaction, Result = Error.OK };
        }

        MediaFrame Audio(long t, int transaction)
        {
            byte[] samples = Enumerable.Range(0, 8 * AudioMs).Select(i => (byte)(t / AudioMs + i)).ToArray();
            return new MediaFrame { FrameData = MediaFrameParser.Build(MediaCodec.G711µLaw, t, samples), FrameType = FrameType.MEDIA_AUDIO, TimeStamp = t, Duration = AudioMs, TransactionID = transaction, Result = Error.OK };
        }

        void Raise(MediaFrame f, int gen = -1)
        {
            Action<MediaFrame> h = NewMediaFrameEvent;
            if (h != null && (gen < 0 || gen == _generation))
                h(f);
        }
    }
}

namespace SeeTec.BusinessLogic
{
    using SeeTec.BusinessLogic.Camera;

    /// <summary>Moves the camera that was registered last.</summary>
    public class PTZManager
    {
        CameraAgent _active;

        public void RegisterActiveCamera(CameraAgent agent) { _active = agent; }

        /// <summary>Moves the active camera to one of its presets.</summary>
        public Error MoveToPreset(long presetID)
        {
            if (_active == null)
                return new Error(ErrorCode.NotConnected, "No active PTZ camera");
            Station st = InstallationManager.GetStation();
            lock (st)
            {
                Node preset;
                if (!st.Nodes.TryGetValue(presetID, out preset) || preset.Type != EntityType.PTZPreset || preset.LogicalParent != st.Nodes[_active.VideoSourceID].LogicalParent)
                    return new Error(ErrorCode.EntityNotFound, "No preset " + presetID + " on this camera");
                st.PresetPositions[_active.VideoSourceID] = presetID;
            }
            return Error.OK;
        }
    }

    public static class PTZManagerFactory
    {
        static readonly PTZManager _manager = new PTZManager();
        public static PTZManager GetInstance() { return _manager; }
    }
}

namespace SeeTec.BusinessLogic.VWall
{
    // The adapter imports this namespace but calls nothing in it.
    internal static class NamespaceAnchor { }
}
