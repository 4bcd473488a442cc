/*
 * Joins a camera record from the base server (SourceInfo) with the matching camera on a recorder,
 * so callers see one ICamera. The constructor only stores the record and the recorder. Load must
 * run before any forwarding member, because it fetches the peer and builds the stream list, and
 * both stay null until then. Identity, label and the active flag come from the record, while URLs,
 * abilities and devices are forwarded to the peer. Each stream in the record becomes an
 * OCCameraStream whose URLs lead back through this camera.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// A camera as the base server names it, shown through the camera of the recorder's driver
    /// (the peer), which gives its URLs, abilities and devices.
    /// </summary>
    public class OCCamera : ICamera, IMultiStreamCamera
    {
        private SourceInfo _info;
        private OCNVRWrapper _nvr;
        private ICamera _peer;
        private List<IMultistream> _streams;

        internal OCCamera(SourceInfo info, OCNVRWrapper nvr)
        {
            _info = info;
            _nvr = nvr;
        }

        /// <summary>
        /// Finds the recorder's camera by the source's GUID; false when the recorder has none.
        /// </summary>
        internal bool Load()
        {
            // The lookup uses the GUID, not the SourceID; when it finds nothing, Load returns
            // false and leaves the stream list null.
            _peer = _nvr.GetCamera(_info.GUID);
            if (_peer == null)
                return false;
            // The handler re-raises the peer's status change with this wrapper as the camera, so
            // subscribers never see the peer object; it checks for subscribers on every raise.
            _peer.OnCameraStatusChanged += delegate(ICamera c) { if (OnCameraStatusChanged != null) OnCameraStatusChanged(this); };
            _streams = new List<IMultistream>();
            // With no Camera or no AvailableStreams the list stays empty and StreamCount is 0.
            // Only the first stream added is marked default, since _streams.Count is 0 only before
            // the first Add; three streams get the flags true, false, false.
            if (_info.Camera != null && _info.Camera.AvailableStreams != null)
                foreach (CameraStreamInfo csi in _info.Camera.AvailableStreams)
                    _streams.Add(new OCCameraStream(this, csi, _streams.Count == 0));
            return true;
        }

        internal int GetOCID()
        {
            // The base server's integer id for the source, unlike GetID, which returns the GUID.
            return _info.SourceID;
        }

        internal ICamera Peer { get { return _peer; } }

        /// <summary>
        /// Read from the recorder's info, not from the peer camera.
        /// </summary>
        public string AdapterDriverName { get { return _nvr.Info.AdapterType; } }

        /// <summary>
        /// The snapshot of this camera that the base server serves over HTTP.
        /// </summary>
        internal string GetBitmapUrl()
        {
            // Trailing slashes are trimmed from the service endpoint so that exactly one slash
            // comes before "Snapshots"; for GUID g the path ends in "/Snapshots/g.jpg".
            return OCAdapter._server.Endpoint.Address.Uri.ToString().TrimEnd('/') + "/Snapshots/" + GetID() + ".jpg";
        }

        public event CameraStatusChange OnCameraStatusChanged;

        public string GetID() { return _info.GUID; }
        public string GetDisplayName() { return _info.Label; }
        public string GetLiveUrl() { return _peer.GetLiveUrl(); }
        public string GetPlaybackUrl() { return _peer.GetPlaybackUrl(); }
        public string GetTimelineUrl() { return _peer.GetTimelineUrl(); }
        /// <summary>
        /// True only when the base server marks the source active and the peer also reports itself
        /// enabled.
        /// </summary>
        public bool IsEnabled() { return _info.Active && _peer.IsEnabled(); }
        public bool HasLive() { return _peer.HasLive(); }
        public bool HasMulticastEnabled() { return _peer.HasMulticastEnabled(); }
        public int PlaybackLimit() { return _peer.PlaybackLimit(); }
        public bool CanAudio() { return _peer.CanAudio(); }
        public bool CanExportFrames() { return _peer.CanExportFrames(); }
        public bool CanExportVideo() { return _peer.CanExportVideo(); }
        public bool CanExportBookmarks() { return _peer.CanExportBookmarks(); }
        public bool CanPTZ() { return _peer.CanPTZ(); }
        public bool CanPTZPresets() { return _peer.CanPTZPresets(); }
        public bool CanStartRecording() { return _peer.CanStartRecording(); }
        public void StartRecording(TimeSpan ts) { _peer.StartRecording(ts); }
        public void StartRecordingSimple(int seconds) { _peer.StartRecordingSimple(seconds); }
        public void ForceTokenUpdate() { _peer.ForceTokenUpdate(); }
        public IEnumerable<IPTZPreset> PTZPresets() { return _peer.PTZPresets(); }
        public IEnumerable<IRelay> Relays() { return _peer.Relays(); }
        public IEnumerable<IInput> Inputs() { return _peer.Inputs(); }
        public IEnumerable<IAlert> Alerts() { return _peer.Alerts(); }
        public IEnumerable<IMicrophone> Mics() { return _peer.Mics(); }
        public IEnumerable<ISpeaker> Speakers() { return _peer.Speakers(); }
        public string GetSpeakerGuid() { return _peer.GetSpeakerGuid(); }
        public string GetMicrophoneGuid() { return _peer.GetMicrophoneGuid(); }

        public int StreamCount { get { return _streams.Count; } }
        /// <summary>
        /// streamID is a zero-based index into the list, not a stream GUID; an index outside
        /// 0..StreamCount-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public IMultistream GetStream(int streamID) { return _streams[streamID]; }
        /// <summary>
        /// Returns the list itself, so a caller's changes show up in StreamCount and GetStream.
        /// </summary>
        public List<IMultistream> Streams { get { return _streams; } }

        public override string ToString()
        {
            return GetDisplayName();
        }
    }

    /// <summary>
    /// One stream of a camera as the base server lists it, with its stream classifications. The
    /// first stream is the default one.
    /// </summary>
    internal class OCCameraStream : IMultistream3, IStreamFormatDescription
    {
        private OCCamera _camera;
        private CameraStreamInfo _info;
        private bool _isDefault;

        internal OCCameraStream(OCCamera camera, CameraStreamInfo info, bool isDefault)
        {
            _camera = camera;
            _info = info;
            _isDefault = isDefault;
        }

        public bool IsDefault { get { return _isDefault; } }
        public string GetID() { return _info.GUID; }
        public string GetDisplayName() { return _info.Name; }
        /// <summary>
        /// Every stream of a camera returns the camera's URLs; the stream's own GUID plays no part
        /// in them.
        /// </summary>
        public string GetLiveUrl() { return _camera.GetLiveUrl(); }
        public string GetPlaybackUrl() { return _camera.GetPlaybackUrl(); }
        public string GetTimelineUrl() { return _camera.GetTimelineUrl(); }

        public object GetClassifications()
        {
            if (_info.Classifications == null)
                return null;
            // Returns null when the record has no classifications; otherwise it builds a new list
            // on every call, one OCStreamClassification per entry, in the same order.
            return _info.Classifications.Select(c => new OCStreamClassification(c)).ToList();
        }
    }
}
