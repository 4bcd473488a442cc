/*
 * Represents one camera from a recorder's configuration XML and answers device, PTZ, stream and
 * URL queries for it. Parse keeps the camera node and namespace manager, reads the name, ID and
 * PTZ privileges, then builds presets and streams. Most capability methods re-run XPath against
 * that stored node on every call. Commands such as preset selection, patrol stop and failover
 * checks are forwarded to the parent recorder and its adapter. SetStatus turns status updates into
 * error and error-cleared alert firings, and the owner attaches microphones, speakers and alerts
 * through the internal Add methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Diagnostics;
using ZaldaliaLogger;
using System.Runtime.InteropServices;

namespace Veldezo
{
    /// <summary>
    /// This class defines a single EVS Camera
    /// </summary>
    [ComVisible(true)]
    public class NetEVSCamera : Veldezo.ICamera,
                                Veldezo.IStreamer,
                                Veldezo.IPTZDevice,
                                IFailOverURLProvider,
                                IVideoMask,
                                IMultiStreamCamera
    {
        private static ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter", false);

        private List<IMicrophone> m_mics = new List<IMicrophone>();
        private List<ISpeaker> m_speakers = new List<ISpeaker>();
        /// <summary>
        /// Alerts are keyed by their ID with a case-insensitive comparer, so IDs that differ only
        /// in letter case collide.
        /// </summary>
        private Dictionary<string, IAlert> m_alerts = new Dictionary<string, IAlert>(StringComparer.CurrentCultureIgnoreCase);
        private List<ITrigger> m_triggers = new List<ITrigger>();
        private List<IInput> m_inputs = new List<IInput>();
        private List<IRelay> m_relays = new List<IRelay>();
        private List<IPTZPreset> m_presets = new List<IPTZPreset>();
        private List<EVSStream> _streams = new List<EVSStream>();  

        /// <summary>
        /// These capability IDs are matched against CapabilityId inside XPath predicates to pick
        /// the pan, tilt or zoom CapabilityInfo entry.
        /// </summary>
        const string m_strPanCapId = "a7c77dac-a453-49b9-8b5b-f62032f68889";
        const string m_strTiltCapId = "3df02e10-0e76-4861-bcb2-bf6e4a9852d0";
        const string m_strZoomCapId = "c8dba1db-f29b-414e-b4ca-b0d24b63e17e";

        /// <summary>
        /// Remembers whether the last status was an error, so SetStatus fires alerts only on
        /// changes rather than on every update.
        /// </summary>
        internal bool _statusInErrorState = false;

        internal NetEVSAlert _errorAlert;
        internal NetEVSAlert _errorClearedAlert;

        private XmlNode m_camNode;
        private string m_strGuid;
        private string m_strDisplayName;
        private System.Timers.Timer m_StopPatrollingTimer;

        private NetEVSRecorder m_parentRecorder;

        private bool m_bAllowPTZManual;
        private bool m_bAllowPTZPresets;

        private XmlNamespaceManager m_nsMgr;

        #region Veldezo.ICamera Members
        public event CameraStatusChange OnCameraStatusChanged;
        #endregion

        /// <summary>
        /// Fires only on transitions. For updates Error, Error, OK, OK, the error alert fires once
        /// on the first update and the cleared alert once on the third, and the repeats fire
        /// nothing. Either alert may be null; the transition is still recorded, but nothing fires.
        /// </summary>
        internal void SetStatus(Veldezo.EVSStatus.CameraDeviceStatus camStatus)
        {
            if (camStatus.Error) {
                if (!_statusInErrorState) {
                    if(_errorAlert!=null) {
                        _errorAlert.FireAlert();
                    }
                }
                _statusInErrorState = true;
            }
            else {
                if (_statusInErrorState) {
                    if (_errorClearedAlert != null) {
                        _errorClearedAlert.FireAlert();
                    }
                    _statusInErrorState = false;
                }
            }
            return;
        }

        private void ParsePresets()
        {
            // Only PresetInfo entries whose Parse succeeds are kept. The list positions used by
            // GetPTZPresetName and InvokePreset therefore follow the XML order of the successful
            // ones, and can differ from XML positions when some fail.
            XmlNodeList presetNodes = m_camNode.SelectNodes("server:PtzSettings/server:Presets/server:PresetInfo", m_nsMgr);
            foreach (XmlNode preset in presetNodes)
            {
                NetEVSPreset newPreset = new NetEVSPreset();
                if (newPreset.Parse(preset, this, m_nsMgr))
                {
                    this.m_presets.Add(newPreset);
                }
            }
        }
        
        internal bool Parse(XmlNode node, NetEVSRecorder recorder, XmlNamespaceManager nsMgr)
        {
            try
            {
                // The namespace manager and node must be stored before the reads below, because
                // GetStringValue and GetBoolCap read these fields.
                m_nsMgr = nsMgr;
                m_parentRecorder = recorder;
                m_camNode = node;
                m_strDisplayName = GetStringValue("server:Name");
                m_strGuid = GetStringValue("server:DeviceId");
                
                m_bAllowPTZManual = GetBoolCap("server:CameraSecurity/server:PtzSecurity/server:ManualControl");
                m_bAllowPTZPresets = GetBoolCap("server:CameraSecurity/server:PtzSecurity/server:PresetControl");
                // Presets are parsed only when preset control is allowed; otherwise the preset
                // list stays empty.
                if (m_bAllowPTZPresets)
                {
                    ParsePresets();
                }

                // ParseStreams catches its own exceptions, so a stream parse failure does not make
                // Parse return false.
                this.ParseStreams();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLine(ex);
                return false;
            }
        }
        internal void AddMic(IMicrophone mic)
        {
            m_mics.Add(mic);
        }

        internal void AddSpeaker(ISpeaker speaker)
        {
            m_speakers.Add(speaker);
        }
        internal void AddAlert(IAlert alert)
        {
            // Dictionary.Add throws ArgumentException if an alert with the same ID, ignoring case,
            // is already present.
            m_alerts.Add(alert.GetID(), alert);
        }

        private string GetStringValue(string strNode)
        {
            return XmlUtil.GetStringValue(m_camNode, strNode, m_nsMgr);
        }


        private bool GetBoolCap(string strCap)
        {
            return XmlUtil.GetBoolCap(m_camNode, strCap, m_nsMgr);
        }



        #region ICamera Members



        public bool CanStartRecording()
        {

            return false;
        }

        public void StartRecordingSimple(int seconds)
        {
            return;
        }

        [ComVisible(false)]
        public void StartRecording(TimeSpan ts)
        {
        }
        #endregion



        #region IPTZCamera Methods
        #region IPanTiltRelative Members

        public bool HasPanTiltRelative()
        {
            // Each Has method for manual PTZ combines the privilege read at parse time with a
            // device flag re-read from the stored node, and both must be true.
            return m_bAllowPTZManual && GetBoolCap("server:PtzSettings/server:PtzEnabled");
        }


        #endregion

        #region IPanTiltDirect Members
        public bool HasPanTiltZoomBox()
        {
            return m_bAllowPTZManual && GetBoolCap("server:PtzSettings/server:IsPtzCenterAndZoomToRectangleSupported");
        }

        public void SetPanTiltZoomBox(float x, float y, float x2, float y2)
        {
            throw new NotImplementedException();
        }
        public bool HasPanTiltDirect()
        {
            try
            {
                // The predicate selects the CapabilityInfo whose CapabilityId equals the pan or
                // tilt constant and reads its Absolute flag. Absolute positioning needs both axes.
                bool bPan = GetBoolCap("server:PtzSettings/server:Capabilities/server:CapabilityInfo[server:CapabilityId='" + m_strPanCapId + "']/server:Absolute");
                bool bTilt = GetBoolCap("server:PtzSettings/server:Capabilities/server:CapabilityInfo[server:CapabilityId='" + m_strTiltCapId + "']/server:Absolute");
                return (m_bAllowPTZManual && bPan && bTilt);
            }
            catch(Exception ex)
            {
                Logger.WriteLine(ex);
                return false;
            }

        }

        public void SetPanTiltDirect(int x, int y)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IPanTiltCenter Members

        public bool HasPanTiltCenter()
        {
            return (m_bAllowPTZManual && GetBoolCap("server:PtzSettings/server:IsCenterOnPositionInViewSupported"));
        }

        public void SetPanTiltCenter(float x, float y)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IZoomDirect Members

        public bool HasZoomDirect()
        {
            // Zoom support needs the Absolute flag of the zoom capability entry as well as the
            // manual PTZ privilege.
            return (m_bAllowPTZManual && GetBoolCap("server:PtzSettings/server:Capabilities/server:CapabilityInfo[server:CapabilityId='" + m_strZoomCapId + "']/server:Absolute"));
        }

        public bool HasMulticastEnabled()
        {
            return (GetBoolCap("server:MulticastEnabled"));

        }

        public void SetZoomDirect(int zoom)
        {
            throw new NotImplementedException();
        }

        #endregion
        #region IPTZPatrolControl Members

        public bool HasPTZPatrol()
        {
            return m_bAllowPTZPresets;
        }
        /// <summary>
        /// Raised on a timer thread every five seconds while a patrol stop is active, and re-sends
        /// the stop request for this camera.
        /// </summary>
        private void Patrolling_Tick(object sender, EventArgs e)
        {
            m_parentRecorder.StopPTZPatrol(m_strGuid);
        }

        /// <summary>
        /// The stop request goes out immediately, then the auto-resetting timer repeats it every
        /// five seconds until ResumePatrol disposes the timer. Calling ResumePatrol first keeps at
        /// most one timer alive.
        /// </summary>
        private void StopPatrol()
        {
            ResumePatrol();       //Resume and stop were requested in the wrong order somehow, Resume might still be running, stop it before starting to stop
            m_parentRecorder.StopPTZPatrol(m_strGuid);

            m_StopPatrollingTimer = new System.Timers.Timer();
            m_StopPatrollingTimer.AutoReset = true;
            m_StopPatrollingTimer.Interval = 5000;          //(5000 milliseconds  = 5 seconds)
            m_StopPatrollingTimer.Elapsed += new System.Timers.ElapsedEventHandler(Patrolling_Tick);

            m_StopPatrollingTimer.Start();
        }

        private void ResumePatrol()
        {
            //if the stop patrol timer is running then stop / dispose it to resume patrol
            if (m_StopPatrollingTimer != null)
            {
                m_StopPatrollingTimer.Stop();
                m_StopPatrollingTimer.Dispose();
                m_StopPatrollingTimer = null;
            }
        }

        /// <summary>
        /// Turning patrol on sends nothing to the recorder; it only ends the repeated stop requests
        /// started by turning patrol off.
        /// </summary>
        public void TogglePTZPatrol(bool bOnOff)
        {
            if (bOnOff)
            {
                ResumePatrol();
            }
            else
            {
                StopPatrol();
            }

        }

        #endregion

        #region IIrisControl Members

        public bool HasIrisAdjust()
        {
            return false;
        }

        public void SetIris(int iris)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IFocusControl Members

        public bool HasFocusAdjust()
        {
            return false;
        }

        public void SetFocus(int focus)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IShutterControl Members

        public bool HasShutterAdjust()
        {
            return false;
        }

        public IEnumerable<ShutterSpeed> GetShutterSpeeds()
        {
            return null;
        }

        public void SetShutterSpeed(ShutterSpeed shutterspeed)
        {
            throw new NotImplementedException();
        }
        #endregion
        #endregion

        #region IDevice Members

        public bool HasLive()
        {
            return (GetBoolCap("server:CameraSecurity/server:Live"));

        }

        public int PlaybackLimit()
        {
            bool bPlaybackAllowed = GetBoolCap("server:CameraSecurity/server:Browse");
            if (bPlaybackAllowed)
            {
                return -1;      //unlimited
            }
            return 0;           //not allowed
        }

        public bool CanAudio()
        {
            return true;
        }

        public bool CanExportFrames()
        {
            return true;
        }

        public bool CanExportVideo()
        {
            return true;
        }

        public bool CanExportBookmarks()
        {
            return true;
        }
        public bool CanPTZ()
        {
            return m_bAllowPTZManual;
        }

        public bool CanPTZPresets()
        {
            return m_bAllowPTZPresets;
        }

        #endregion

        #region INamedIOProvider Members

        public IEnumerable<IRelay> Relays()
        {
            return m_relays;
        }

        public IEnumerable<IInput> Inputs()
        {
            return m_inputs;
        }

        #endregion

        internal IAlert FindAlert(string id)
        {
            // The indexer throws KeyNotFoundException when no alert has this ID, compared without
            // regard to case.
            return m_alerts[id];
        }
        #region IAlertProvider Members

        public IEnumerable<IAlert> Alerts()
        {
            return m_alerts.Values;
        }

        #endregion

        #region IMicContainer Members

        public IEnumerable<IMicrophone> Mics()
        {
            return m_mics;
        }

        #endregion

        #region ISpeakerContainer Members

        public IEnumerable<ISpeaker> Speakers()
        {
            return m_speakers;
        }

        #endregion

        #region IPTZPresetProvider Members

        public IEnumerable<IPTZPreset> PTZPresets()
        {
            return m_presets;
        }

        public bool HasPanTiltJoystick()
        {
            // Joystick control needs the Speed flag, rather than Absolute, on both the pan and
            // tilt capability entries.
            bool bPan = GetBoolCap("server:PtzSettings/server:Capabilities/server:CapabilityInfo[server:CapabilityId='" + m_strPanCapId + "']/server:Speed");
            bool bTilt = GetBoolCap("server:PtzSettings/server:Capabilities/server:CapabilityInfo[server:CapabilityId='" + m_strTiltCapId + "']/server:Speed");
            return (m_bAllowPTZManual && bPan && bTilt);
        }

        public void SetPanTiltJoystick(float x, float y, float z)
        {
            throw new NotImplementedException();
        }

        public void SetPanTiltRelative(PTZRelativeDirection dir)
        {
            throw new NotImplementedException();
        }

        public int GetPTZPresetCount()
        {
            return m_presets.Count;
        }

        /// <summary>
        /// The offset is a position in the preset list, and an offset outside 0 to count-1 throws
        /// ArgumentOutOfRangeException. InvokePreset indexes the same way.
        /// </summary>
        public string GetPTZPresetName(int offset)
        {
            return m_presets[offset].GetDisplayName();
        }

        public void InvokePreset(int offset)
        {
            m_presets[offset].Select();
        }

        #endregion

        #region IPrivilegeProvider Members

        public bool IsEnabled()
        {
            return true;
        }

        /// <summary>
        /// Returns the ID of the first speaker only, or the empty string when none have been added.
        /// GetMicrophoneGuid works the same way over microphones.
        /// </summary>
        public string GetSpeakerGuid()
        {
            foreach (ISpeaker s in m_speakers)
            {
                return s.GetID();
            }
            return "";
        }

        public string GetMicrophoneGuid()
        {
            foreach (IMicrophone s in m_mics)
            {
                return s.GetID();
            }
            return "";
        }
        #endregion

        #region IDynamicAccessPoint Members

        public void ForceTokenUpdate()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IDevice Members

        public string GetLiveUrl()
        {
            return ("NetEVSCam://$user$@" + m_parentRecorder.GetAddress() + "/guid=" + m_strGuid + "&label=" + m_strDisplayName);
        }

        public string GetPlaybackUrl()
        {
            return ("NetEVSCam://$user$@" + m_parentRecorder.GetAddress() + "/guid=" + m_strGuid + "&label=" + m_strDisplayName);
        }

        public string GetOcsUrl()
        {
            return "ocsguid://" + m_strGuid;
        }

        public string GetTimelineUrl()
        {
            return GetPlaybackUrl();
        }

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }

        public string GetString(string key)
        {
            string val = null;
            // Only the AuthTokens key is recognised. Any other key, or a camera with no recorder,
            // yields null.
            if (key == "AuthTokens")
            {
                if (m_parentRecorder != null)
                {
                    val = m_parentRecorder.ParentAdapter.GetTokenString();
                }
            }
            return val;
        }

        public int GetValue(string key)
        {
            // Reports 1 for the anyPTZ key and 0 for any other key.
            if (key == "anyPTZ")
            {
                return 1;
            }
            return 0;
        }
        #endregion

        internal void InvokePTZPreset(NetEVSPreset preset)
        {
            m_parentRecorder.InvokePTZPreset(preset);
        }

        public override string ToString()
        {
            return GetDisplayName();
        }

        public string GetDynamicLiveURL()
        {
            return (GetLiveUrl());
        }
        public Veldezo.DynamicPlaybackURL GetDynamicPlaybackURL(DateTime dtWhenInUTC, int millisecond)
        {
            return null;
        }
        public void CheckFailoverHost()
        {
            // Forwards the check to the adapter that owns the parent recorder.
            this.m_parentRecorder.ParentAdapter.CheckEVSFailoverHost();
        }

        public string GetPrivacyMask()
        {
            // Unable to generate a privacy mask for EVS
            return "";
        }

        private void ParseStreams() {
            try {
                // Each StreamInfo becomes one EVSStream holding its StreamId and Name text. A
                // missing child element throws, is caught below, and leaves the streams added
                // before it in place.
                var streamNodes = m_camNode.SelectNodes("server:Streams/server:StreamInfo", m_nsMgr);
                if (streamNodes == null) return;
                _streamCount = streamNodes.Count;

                foreach (XmlNode streamNode in streamNodes) {
                    var id = streamNode.SelectSingleNode("server:StreamId", m_nsMgr).InnerText;
                    var name = streamNode.SelectSingleNode("server:Name", m_nsMgr).InnerText;
                    var stream = new EVSStream() {ID = id, Name = name};
                    _streams.Add(stream);
                }
            }
            catch (Exception) {
                Trace.WriteLine("Failed to parse streams");
            }
        }

        /// <summary>
        /// The argument is a position in the parsed stream list, not a StreamId value, and a
        /// position out of range throws ArgumentOutOfRangeException.
        /// </summary>
        public IMultistream GetStream(int streamID) {
            return _streams[streamID];
        }

        private int _streamCount = 0;

        public int StreamCount {
            get { return _streams.Count; }
        }

        public List<IMultistream> Streams
        {
            // Builds a new list on each read, so adding to or removing from the returned list does
            // not change the camera's streams.
            get { return _streams.ToList<IMultistream>(); }
        }
    }
}
