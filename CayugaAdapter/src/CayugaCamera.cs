/*
 * Adapts one camera entity to the client's camera, PTZ, multistream and timeline interfaces. Load
 * stores the device and adapter, then SetVideoSourceID takes the camera entity, picks its video
 * entity and presets, and builds one stream per classification plus an optional microphone;
 * LoadAlerts and LoadTrigger add alerts, outputs and buttons afterwards. Load must run before
 * SetVideoSourceID, because stream URLs are built from GetID, which reads both the device and the
 * camera entity. PTZ commands use a CameraAgent borrowed from a running live frame provider when
 * one exists, and the locked list of live providers decides when the camera stops being the
 * adapter's active PTZ camera.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Veldezo;

using SeeTec.Base;
using SeeTec.BusinessLogic;
using SeeTec.BusinessLogic.Camera;
using SeeTec.BusinessLogic.HeavyweightEntities;

namespace CayugaAdapter
{
    /// <summary>
    /// One camera entity of the installation with the video entity that carries its video. The
    /// camera's own children give its presets, alerts and outputs; the video entity gives its
    /// streams (one per classification) and its microphone.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CayugaCamera : ICamera, IPTZDevice, IMultiStreamCamera, ITimelineInfoProvider
    {
        /// <summary>
        /// Set by Load; gives access to the installation, ID building, class names and the active
        /// PTZ camera.
        /// </summary>
        internal CayugaAdapter _adapter;
        /// <summary>
        /// The device entity; its ID is the first half of GetID, so it must be set before any ID or
        /// URL is built.
        /// </summary>
        internal LightweightEntity _lwDevice;
        /// <summary>
        /// Set by SetVideoSourceID; its name, enabled flag and type answer GetDisplayName,
        /// IsEnabled and CanPTZ.
        /// </summary>
        internal LightweightEntity _lwCameraEntity;
        /// <summary>
        /// The first video source child of the camera entity, or null when there is none or its
        /// heavyweight entity could not be loaded; null makes HasLive false and CreateCamAgent
        /// return null.
        /// </summary>
        internal LightweightEntity _lwVideoEntity;
        /// <summary>
        /// Heavyweight form of the video entity, holding the classifications and the audio flag
        /// read in SetVideoSourceID.
        /// </summary>
        internal VideoSourceEntity _vsEntity;
        /// <summary>
        /// Returned as is by HasPTZPatrol; this class never assigns it, so it stays false unless
        /// set from outside.
        /// </summary>
        internal bool _hasPatrol;
        /// <summary>
        /// The stream whose URLs GetLiveUrl and GetPlaybackUrl return: the first stream built, or
        /// null when the video entity has no classifications.
        /// </summary>
        internal CayugaMultiStream _activeStream;

        /// <summary>
        /// One entry per classification of the video entity, in enumeration order; GetStream
        /// indexes this list by position.
        /// </summary>
        private List<CayugaMultiStream> _streams = new List<CayugaMultiStream>();
        /// <summary>
        /// Filled from the camera's preset children; offsets in GetPTZPresetName and InvokePreset
        /// are positions in this list.
        /// </summary>
        private List<IPTZPreset> _presets = new List<IPTZPreset>();
        /// <summary>
        /// Alarm alerts as met among the children, then one alert per output mode for each output,
        /// as built by LoadAlerts.
        /// </summary>
        private List<IAlert> _alerts = new List<IAlert>();
        private List<IRelay> _outputs = new List<IRelay>();
        private List<ITrigger> _triggers = new List<ITrigger>();
        private List<IMicrophone> _mics = new List<IMicrophone>();
        /// <summary>
        /// Frame providers currently running live video, guarded by locking the list itself; when
        /// it becomes empty the camera can drop out as active PTZ camera.
        /// </summary>
        private List<CayugaFrameProvider> _liveProviders = new List<CayugaFrameProvider>();
        /// <summary>
        /// Agent made on demand by CamAgent when no live provider has one, and kept for later PTZ
        /// calls.
        /// </summary>
        private CameraAgent _ptzAgent;

        public event CameraStatusChange OnCameraStatusChanged;

        /// <summary>
        /// First step of set-up: only stores the device and adapter, both of which SetVideoSourceID
        /// and GetID depend on.
        /// </summary>
        internal void Load(LightweightEntity device, CayugaAdapter adapter)
        {
            _lwDevice = device;
            _adapter = adapter;
        }

        /// <summary>
        /// Takes the camera entity, finds its video entity and presets among its children, and
        /// builds the streams and the microphone from the video entity.
        /// </summary>
        internal void SetVideoSourceID(LightweightEntity en)
        {
            _lwCameraEntity = en;
            foreach (LightweightEntity child in en.GetLogicalChildren())
            {
                // Only the first video source child is kept; later ones fail the null check and,
                // not being presets, are skipped entirely.
                if (child.Type == EntityType.VideoSource && _lwVideoEntity == null)
                {
                    _lwVideoEntity = child;
                }
                else if (child.Type == EntityType.PTZPreset)
                {
                    // Presets are collected even when the camera turns out to have no usable video
                    // entity.
                    _presets.Add(new CayugaPTZPreset(child, this));
                }
            }

            // Without a video entity the camera keeps its presets but gets no streams, no
            // microphone and no active stream.
            if (_lwVideoEntity == null)
            {
                return;
            }

            // Classifications and the audio flag are read from the heavyweight entity, fetched by
            // the child's ID.
            MethodResult<VideoSourceEntity> vs = _adapter.Install.EntityAgent.GetHeavyweightEntityByID<VideoSourceEntity>(_lwVideoEntity.ID);
            if (vs.Result != Error.OK)
            {
                Trace.WriteLine("No video entity for " + en.Name + " : " + vs.Result.ToString());
                // Clearing the video entity makes the camera report no live video and refuse to
                // create agents, as if it had no video child.
                _lwVideoEntity = null;
                return;
            }
            _vsEntity = vs.ReturnValue;

            foreach (KeyValuePair<int, int> cls in _vsEntity.Classifications)
            {
                CayugaMultiStream stream = new CayugaMultiStream();
                stream.ParentCam = this;
                stream.Name = _adapter.GetClassName(cls.Key);
                // Combining the video entity ID with the classification key gives each stream of
                // the same entity a distinct ID.
                stream.ID = _adapter.CreateDeviceID(_lwVideoEntity.ID.ToString() + "_" + cls.Key.ToString(), "stream");
                stream.LiveUrl = "cayuga://" + GetID() + "?stream=" + cls.Key.ToString();
                stream.PlaybackUrl = "cayuga://" + GetID() + "/playback?stream=" + cls.Key.ToString();
                stream.TimelineUrl = "";
                stream.Framerate = cls.Value;
                // Each stream matches exactly its own classification.
                stream.ClassificationMatches.Add(cls.Key);
                _streams.Add(stream);
            }
            // FirstOrDefault leaves the active stream null when there were no classifications, and
            // the URL getters then return empty strings.
            _activeStream = _streams.FirstOrDefault();

            // The microphone reuses the video entity rather than an entity of its own; CanAudio
            // and GetMicrophoneGuid depend on it being added.
            if (_vsEntity.HasAudio)
            {
                CayugaMicrophone mic = new CayugaMicrophone();
                mic._lwEntity = _lwVideoEntity;
                mic._parentCamera = this;
                _mics.Add(mic);
            }
        }

        /// <summary>
        /// Alarms among the camera's children become alerts. Actions named "OPEN: x" and
        /// "CLOSE: x" become one output x, offered as three manual alerts (on, off, pulse).
        /// </summary>
        internal void LoadAlerts(LightweightEntity en)
        {
            // Outputs are keyed by sanitized action name, so actions whose sanitized names are
            // equal share one output.
            Dictionary<string, CayugaOutput> outputs = new Dictionary<string, CayugaOutput>();
            foreach (LightweightEntity child in en.GetLogicalChildren())
            {
                if (child.Type == EntityType.Alarm)
                {
                    CayugaAlert alert = new CayugaAlert();
                    alert.Load(child);
                    _alerts.Add(alert);
                }
                else if (child.Type == EntityType.Action)
                {
                    // A new output is built for every action, since Sanitize is called on an
                    // instance, but it is only kept when its name is new.
                    CayugaOutput output = new CayugaOutput();
                    string name = output.Sanitize(child.Name);
                    if (!outputs.ContainsKey(name))
                    {
                        output._adapter = _adapter;
                        outputs.Add(name, output);
                    }
                    // An action whose name starts with "CLOSE: " sets the output's low side and
                    // every other action the high side; a later action of the same kind replaces
                    // an earlier one.
                    if (child.Name.StartsWith("CLOSE: "))
                    {
                        outputs[name]._low = child;
                    }
                    else
                    {
                        outputs[name]._high = child;
                    }
                }
            }

            // Each output is offered once as a relay and once per value of the Mode enum as an
            // alert, all sharing the same output object.
            foreach (CayugaOutput output in outputs.Values)
            {
                _outputs.Add(output);
                foreach (CayugaOutputAlert.Mode mode in Enum.GetValues(typeof(CayugaOutputAlert.Mode)))
                {
                    _alerts.Add(new CayugaOutputAlert { _output = output, _adapter = _adapter, _mode = mode });
                }
            }
        }

        internal void LoadTrigger(CayugaTrigger trigger)
        {
            _triggers.Add(trigger);
        }

        /// <summary>
        /// The buttons that belong to this camera.
        /// </summary>
        public IEnumerable<ITrigger> Triggers()
        {
            // Returns the live list, so triggers added later by LoadTrigger show up to callers
            // that kept it.
            return _triggers;
        }

        /// <summary>
        /// A new, not yet initialised agent for the camera's video entity, or null when there is
        /// none or the adapter is logged out.
        /// </summary>
        internal CameraAgent CreateCamAgent()
        {
            // A null Install is taken as logged out; callers must handle the null result.
            if (_lwVideoEntity == null || _adapter.Install == null)
            {
                return null;
            }
            return new CameraAgent(_adapter.Install, _lwVideoEntity.ID);
        }

        /// <summary>
        /// A new frame provider for the camera's active stream: live video and audio, and
        /// recorded video.
        /// </summary>
        public IFrameProvider CreateFrameProvider()
        {
            // Each call gives a separate provider; the camera only tracks those passed to
            // StartLive.
            return new CayugaFrameProvider(this);
        }

        internal void StartLive(CayugaFrameProvider provider)
        {
            // Locking the list itself serializes this with StopLive and the CamAgent getter.
            lock (_liveProviders)
            {
                // A provider that starts again after a failed start is listed once.
                if (!_liveProviders.Contains(provider))
                    _liveProviders.Add(provider);
            }
        }

        /// <summary>
        /// When the last live provider stops, the camera stops being the adapter's PTZ camera,
        /// because the agent it was registered with goes away.
        /// </summary>
        internal void StopLive(CayugaFrameProvider provider)
        {
            lock (_liveProviders)
            {
                _liveProviders.Remove(provider);
                // The active PTZ camera is cleared only when it is this camera and no live
                // provider remains.
                if (_liveProviders.Count == 0 && _adapter.ActivePTZCamera == this)
                {
                    _adapter.ClearActivePTZCamera();
                }
            }
        }

        /// <summary>
        /// The agent PTZ commands go through: that of a running live view, else one of its own.
        /// </summary>
        internal CameraAgent CamAgent
        {
            get
            {
                lock (_liveProviders)
                {
                    // A live provider that already has an agent is reused, so PTZ moves go through
                    // the same agent as the video being watched.
                    CayugaFrameProvider live = _liveProviders.FirstOrDefault(p => p._camAgent != null);
                    if (live != null)
                    {
                        return live._camAgent;
                    }
                }
                // A null result from CreateCamAgent leaves the field null, so the next call tries
                // again.
                if (_ptzAgent == null)
                {
                    _ptzAgent = CreateCamAgent();
                }
                return _ptzAgent;
            }
        }

        internal void SelectPTZPreset(CayugaPTZPreset preset)
        {
            // The camera becomes the adapter's active PTZ camera before the move; StopLive clears
            // it again once no live provider remains.
            _adapter.ActivePTZCamera = this;
            // The move goes through the manager from PTZManagerFactory.GetInstance() by the preset
            // entity's ID, and a failure is only traced, not thrown.
            Error er = PTZManagerFactory.GetInstance().MoveToPreset(preset._preset.ID);
            if (er != Error.OK)
            {
                Trace.WriteLine("Failed to select preset " + preset.GetDisplayName() + " : " + er.ToString());
            }
        }

        #region ICamera Members

        public string GetID()
        {
            // Needs both Load and SetVideoSourceID to have run; stream URLs built in
            // SetVideoSourceID embed this value.
            return _adapter.CreateCameraID(_lwDevice.ID, _lwCameraEntity.ID);
        }

        public string GetDisplayName()
        {
            return _lwCameraEntity.Name;
        }

        public string GetLiveUrl()
        {
            return _activeStream != null ? _activeStream.LiveUrl : "";
        }

        public string GetPlaybackUrl()
        {
            return _activeStream != null ? _activeStream.PlaybackUrl : "";
        }

        public string GetTimelineUrl()
        {
            return "";
        }

        public bool IsEnabled()
        {
            return _lwCameraEntity.Enabled;
        }

        public bool HasLive()
        {
            // False when the camera has no video child or its heavyweight entity failed to load.
            return _lwVideoEntity != null;
        }

        public bool HasMulticastEnabled()
        {
            return false;
        }

        public int PlaybackLimit()
        {
            return -1;
        }

        public bool CanAudio()
        {
            return _mics.Count > 0;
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
            // PTZ support follows the camera entity's type, whether or not any presets exist.
            return _lwCameraEntity.Type == EntityType.PTZCamera;
        }

        public bool CanPTZPresets()
        {
            return _presets.Count > 0;
        }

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

        public void ForceTokenUpdate()
        {
        }

        public IEnumerable<IPTZPreset> PTZPresets()
        {
            return _presets;
        }

        public IEnumerable<IRelay> Relays()
        {
            return _outputs;
        }

        public IEnumerable<IInput> Inputs()
        {
            return new List<IInput>();
        }

        public IEnumerable<IAlert> Alerts()
        {
            return _alerts;
        }

        public IEnumerable<IMicrophone> Mics()
        {
            return _mics;
        }

        public IEnumerable<ISpeaker> Speakers()
        {
            return new List<ISpeaker>();
        }

        public string GetSpeakerGuid()
        {
            return "";
        }

        public string GetMicrophoneGuid()
        {
            // Only the first microphone's ID is reported; SetVideoSourceID adds at most one.
            return _mics.Count > 0 ? _mics[0].GetID() : "";
        }

        #endregion

        #region IPTZDevice Members

        public bool HasPTZPatrol()
        {
            return _hasPatrol;
        }

        public void TogglePTZPatrol(bool bOnOff)
        {
            // Only traces; the patrol state is not changed.
            Trace.WriteLine("Patrols run from the server's tours and cannot be switched here");
        }

        public int GetPTZPresetCount()
        {
            return _presets.Count;
        }

        public string GetPTZPresetName(int offset)
        {
            // The offset is a list position; values outside 0 to GetPTZPresetCount() - 1 throw
            // ArgumentOutOfRangeException.
            return _presets[offset].GetDisplayName();
        }

        public void InvokePreset(int offset)
        {
            _presets[offset].Select();
        }

        public bool HasPanTiltRelative()
        {
            return false;
        }

        public void SetPanTiltRelative(PTZRelativeDirection dir)
        {
            throw new NotImplementedException();
        }

        public bool HasPanTiltZoomBox()
        {
            return false;
        }

        public void SetPanTiltZoomBox(float x, float y, float x2, float y2)
        {
            throw new NotImplementedException();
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
            return false;
        }

        public void SetZoomDirect(int zoom)
        {
            throw new NotImplementedException();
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
            return new List<ShutterSpeed>();
        }

        public void SetShutterSpeed(ShutterSpeed shutterspeed)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IMultiStreamCamera Members

        public int StreamCount
        {
            get { return _streams.Count; }
        }

        public IMultistream GetStream(int streamID)
        {
            // streamID is a position in the stream list, not a stream's ID; out of range throws
            // ArgumentOutOfRangeException.
            return _streams[streamID];
        }

        public List<IMultistream> Streams
        {
            // A new list each time, so callers cannot change the camera's streams through it.
            get { return _streams.ToList<IMultistream>(); }
        }

        #endregion

        #region Timeline and playback URL

        /// <summary>
        /// hourID counts hours from 1970-01-01 UTC. The clips are the recorded spans within that
        /// hour, cut to it; all times are file times.
        /// </summary>
        public ITimelineInfo GetTimelineInfo(long hourID)
        {
            // from and to bound the hour in milliseconds: hourID 2 gives 7,200,000 to 10,800,000.
            long from = hourID * 3600000;
            long to = from + 3600000;
            // A separate agent is made for this query and disposed in the finally block, leaving
            // any live view's agent untouched.
            CameraAgent agent = CreateCamAgent();
            if (agent == null)
            {
                return null;
            }

            CayugaTimelineInfo info = new CayugaTimelineInfo();
            info._validStart = TimeConversion.LongToDateTime(from).ToFileTime();
            info._validEnd = TimeConversion.LongToDateTime(to).ToFileTime();
            try
            {
                // Ranges reaching past the hour are clipped: with hourID 2, a range from 6,000,000
                // to 8,000,000 becomes a clip from 7,200,000 to 8,000,000 before conversion.
                foreach (RecordingRange range in agent.GetRecordings(from, to))
                {
                    CayugaTimelineClip clip = new CayugaTimelineClip();
                    clip._start = TimeConversion.LongToDateTime(Math.Max(range.From, from)).ToFileTime();
                    clip._stop = TimeConversion.LongToDateTime(Math.Min(range.To, to)).ToFileTime();
                    clip._mode = range.Mode;
                    // Clips are numbered 0, 1, 2 in the order the agent returns them, because the
                    // count is read before each add.
                    clip._indexID = info.ClipCount();
                    info.AddClip(clip);
                }
            }
            finally
            {
                agent.Dispose();
            }
            return info;
        }

        public string GetDynamicLiveURL()
        {
            return GetLiveUrl();
        }

        /// <summary>
        /// The playback URL of the active stream at the given time (SDK milliseconds).
        /// </summary>
        public Veldezo.DynamicPlaybackURL GetDynamicPlaybackURL(DateTime dtWhenInUTC, int millisecond)
        {
            // The ticks are rewrapped as UTC whatever Kind the argument has, then the separate
            // millisecond part is added: 12:00:00 with millisecond 250 gives 12:00:00.250.
            DateTime dt = new DateTime(dtWhenInUTC.Ticks, DateTimeKind.Utc).AddMilliseconds(millisecond);
            CayugaDynamicPlaybackURL url = new CayugaDynamicPlaybackURL();
            // The time is appended with "&" because the playback URL already carries the stream
            // query.
            url.URL = GetPlaybackUrl() + "&time=" + TimeConversion.DateTimeToLong(dt).ToString();
            return url;
        }

        #endregion

        public override string ToString()
        {
            return GetDisplayName();
        }
    }
}
