/*
 * Models one recording server from its configuration XML. Parse reads the server's address, name
 * and ID, builds its relays, microphones, speakers, hardware devices and cameras, and puts each
 * camera under a hardware device. It also runs a SOAP status session. SignupForEvents starts the
 * session, its callbacks subscribe to the cameras' device status and mark the connection
 * CONNECTED, and after that each CheckStatus call makes one asynchronous GetStatus request whose
 * results go to the matching cameras. Any failure in that chain goes through WentOffline, which
 * resets the connection so the next SignupForEvents starts again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.ServiceModel;
using ZaldaliaLogger;
using Veldezo.EVSStatus;

namespace Veldezo
{
    public class NetEVSRecorder
    {
        string m_strName = "";
        string m_strGuid = "";
        string m_strAddress;
        string _loginToken = string.Empty;
        Guid _statusSessionID = System.Guid.Empty;
        /// <summary>
        /// Keyed by camera ID string; OnGotStatus looks cameras up here by the status DeviceId.
        /// </summary>
        Dictionary<string, ICamera> m_cameras = new Dictionary<string, ICamera>();
        /// <summary>
        /// Keyed by hardware ID for devices read from XML, or by camera ID for devices made by
        /// AddHardwareDevice.
        /// </summary>
        Dictionary<string, IHardwareDevice> m_hardwareDevices = new Dictionary<string, IHardwareDevice>();
        List<IRelay> m_relays = new List<IRelay>();
        List<IAlert> m_alerts = new List<IAlert>();
        List<IMicrophone> m_mics = new List<IMicrophone>();
        List<ISpeaker> m_speakers = new List<ISpeaker>();
        public XmlNode m_node;

        internal NetEVSAdapter ParentAdapter { get { return m_parentAdapter; } }
        
        public void StopPTZPatrol(string CameraGuid)
        {
            m_parentAdapter.StopPTZPatrol(this, CameraGuid);
        }

        public string GetAddress()
        {
            return m_strAddress.Substring(7);
        }

        public string GetGuid()
        {
            return m_strGuid;
        }

        /// <summary>
        /// Replaces the address that GetAddress, GetEndpoint and the speaker URLs are built from,
        /// so the same prefix rule applies to this value.
        /// </summary>
        public void SetFailoverHost(string strFailoverHost) {
            m_strAddress = strFailoverHost;
        }

        public string Name { get { return m_strName; } set { m_strName = value; } }
        public string Guid { get { return m_strGuid; } set { m_strGuid = value; } }

        public bool Parse(NetEVSAdapter parentAdapter, XmlNode node, XmlNamespaceManager nsMgr)
        {
            m_parentAdapter = parentAdapter;
            m_node = node;

            m_strAddress = XmlUtil.GetStringValue(node, "server:WebServerUri", nsMgr);
            m_strAddress = m_strAddress.Substring(0, m_strAddress.Length - 1);

            m_strName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
            m_strGuid = XmlUtil.GetStringValue(node, "server:RecorderId", nsMgr);

            // In each device loop, only entries whose own Parse returned true are kept; the others
            // are dropped without notice.
            foreach (XmlNode relayNode in m_node.SelectNodes("server:Outputs/server:OutputInfo", nsMgr))
            {
                NetEVSRelay relay = new NetEVSRelay();
                if (relay.Parse(this, relayNode, nsMgr))
                {
                    m_relays.Add(relay);
                }
            }

            foreach (XmlNode micNode in m_node.SelectNodes("server:Microphones/server:MicrophoneInfo", nsMgr)) 
            {
                NetEVSMicrophone mic = new NetEVSMicrophone();
                if (mic.Parse(this, micNode, nsMgr))
                {
                    m_mics.Add(mic);
                }
            }

            foreach (XmlNode speakNode in m_node.SelectNodes("server:Speakers/server:SpeakerInfo", nsMgr)) 
            {
                NetEVSSpeaker speaker = new NetEVSSpeaker();
                if (speaker.Parse(this, speakNode, nsMgr))
                {
                    m_speakers.Add(speaker);
                }
            }

            // Hardware is parsed before cameras so the camera loop can find each camera's device.
            // Dictionary.Add throws on a repeated hardware ID (and on a repeated camera ID below),
            // and that exception leaves Parse.
            foreach (XmlNode hardwareNode in m_node.SelectNodes("server:Hardware/server:HardwareInfo", nsMgr))
            {
                NetEVSHardwareDevice hardwareDevice = new NetEVSHardwareDevice();
                if (hardwareDevice.Parse(hardwareNode, nsMgr))
                {
                    m_hardwareDevices.Add(hardwareDevice.GetID(), hardwareDevice); // Dictionary with 0 or more cameras associated.
                }
            }

            // Parse Cameras.
            foreach (XmlNode camNode in m_node.SelectNodes("server:Cameras/server:CameraInfo", nsMgr))
            {
                // This element is optional. When it is missing, or names a device not in
                // m_hardwareDevices, the camera gets a device of its own.
                XmlNode hardwareNode  = camNode.SelectSingleNode("server:HardwareId", nsMgr);
                NetEVSCamera camera = new NetEVSCamera();

                if (camera.Parse(camNode, this, nsMgr))
                {
                    m_cameras.Add(camera.GetID(), camera);
                    if (hardwareNode == null)
                    {
                        // No known Hardware device to put this camera into. Fake the 1 to 1 by putting it into its own 'fake Hardeware Device'
                        if (!m_hardwareDevices.ContainsKey(camera.GetID()))
                        {
                            AddHardwareDevice(camera);
                        }
                    }
                    else
                    {
                        string hardwareId = hardwareNode.InnerText;
                        if (!m_hardwareDevices.ContainsKey(hardwareId))
                        {
                            // The new device is keyed by the camera ID, not by hardwareId, so two
                            // cameras naming the same unknown hardwareId each get a separate
                            // device.
                            AddHardwareDevice(camera);
                        }
                        else
                        {
                            m_hardwareDevices[hardwareId].AddCamera(camera);
                        }
                    }
                    
                }
            }
            
            return true;
        }

        /// <summary>
        /// Wraps one camera in a made-up hardware device whose ID and name are the camera's, stored
        /// under the camera ID.
        /// </summary>
        private void AddHardwareDevice(NetEVSCamera camera)
        {
            NetEVSHardwareDevice hd = new NetEVSHardwareDevice();
            hd.InitHardwareDevice(camera.GetID(), camera.GetDisplayName());
            m_hardwareDevices.Add(camera.GetID(), hd);
            m_hardwareDevices[camera.GetID()].AddCamera(camera);
        }

        /// <summary>
        /// HardwareDevices and Cameras return new lists. Relays, Microphones, Speakers and Alerts
        /// hand out the recorder's own lists, so a caller's changes to those affect the recorder.
        /// </summary>
        public List<IHardwareDevice> HardwareDevices()
        {
            return m_hardwareDevices.Values.ToList();
        }

        public List<ICamera> Cameras()
        {
            return m_cameras.Values.ToList();
        }

        public List<IRelay> Relays()
        {
            return m_relays;
        }

        public List<IMicrophone> Microphones()
        {
            return m_mics;
        }

        public List<ISpeaker> Speakers()
        {
            return m_speakers;
        }

        public List<IAlert> Alerts()
        {
            return m_alerts;
        }

        internal void InvokePTZPreset(NetEVSPreset preset)
        {
            m_parentAdapter.InvokePTZPreset(this, preset);
        }

        /// <summary>
        /// Sets up the status-service binding with 60-second timeouts, buffered UTF-8 text, and
        /// message size and string/array quotas at Int32.MaxValue. Security mode None matches the
        /// plain http endpoint. Returns null if building it throws.
        /// </summary>
        internal BasicHttpBinding GetEventBinding()
        {
            try
            {
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding()
                {
                    Name = "ServerCommandServiceSoap",
                    CloseTimeout = TimeSpan.FromSeconds(60.0),
                    OpenTimeout = TimeSpan.FromSeconds(60.0),
                    ReceiveTimeout = TimeSpan.FromSeconds(60.0),
                    SendTimeout = TimeSpan.FromSeconds(60.0),
                    AllowCookies = false,
                    BypassProxyOnLocal = false,
                    HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                    MaxBufferPoolSize = 524288,
                    MaxReceivedMessageSize = System.Int32.MaxValue,
                    MessageEncoding = WSMessageEncoding.Text,
                    TextEncoding = System.Text.Encoding.UTF8,
                    TransferMode = TransferMode.Buffered,
                    UseDefaultWebProxy = true,
                    ReaderQuotas = new XmlDictionaryReaderQuotas()
                    {
                        MaxDepth = 200,
                        MaxStringContentLength = System.Int32.MaxValue,
                        MaxArrayLength = System.Int32.MaxValue,
                        MaxBytesPerRead = 4096,
                        MaxNameTableCharCount = 16384
                    }
                };
                basicHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
                basicHttpBinding.Security.Transport.Realm = "";
                basicHttpBinding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;
                basicHttpBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
                basicHttpBinding.Security.Message.ClientCredentialType = System.ServiceModel.BasicHttpMessageCredentialType.UserName;
                basicHttpBinding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;

                return basicHttpBinding;
            }
            catch (Exception)
            {
            }
            return null;
        }

        private EndpointAddress GetEndpoint() {
            return new EndpointAddress("http://" + GetAddress() + "/recorderstatusservice/recorderstatusservice.asmx");
        }

        #region Status
        public enum StatusConnection
        {
            NOT_CONNECTED,
            IN_PROGRESS,
            CONNECTED
        }

        /// <summary>
        /// Camera GUIDs sent with the subscription; the list is built from m_cameras on the first
        /// SignupForEvents that reaches the connect step, then reused.
        /// </summary>
        ArrayOfGuid _statusGuids;
        /// <summary>
        /// Makes SignupForEvents create each camera's status alerts once, however often it is
        /// called.
        /// </summary>
        bool _statusAlertsCreated;
        internal NetEVSAlert OnlineAlert;
        internal NetEVSAlert OfflineAlert;
        /// <summary>
        /// Set once OfflineAlert has fired for the current outage. Only a successful subscription
        /// clears it, so repeated failures fire the alert once.
        /// </summary>
        private bool _offlineSent;
        /// <summary>
        /// Goes NOT_CONNECTED to IN_PROGRESS in SignupForEvents, IN_PROGRESS to CONNECTED in
        /// OnSubscribed, and back to NOT_CONNECTED in WentOffline.
        /// </summary>
        public StatusConnection _statusConnection = StatusConnection.NOT_CONNECTED;

        private NetEVSAdapter m_parentAdapter;

        /// <summary>
        /// Second step of the chain. It finishes StartStatusSession on the client passed as
        /// AsyncState and keeps the session ID. It then subscribes that session to _statusGuids on
        /// the same client, with OnSubscribed as the next callback. On any exception the client is
        /// aborted and the recorder goes offline.
        /// </summary>
        internal void OnStatusSessionStarted(IAsyncResult res)
        {
            try
            {
                RecorderStatusServiceSoapClient client = res.AsyncState as RecorderStatusServiceSoapClient;
                _statusSessionID = client.EndStartStatusSession(res);
                client.BeginSubscribeDeviceStatus(_loginToken, _statusSessionID, _statusGuids, new AsyncCallback(OnSubscribed), client);
            }
            catch (Exception)
            {
                ((RecorderStatusServiceSoapClient)res.AsyncState).Abort();
                WentOffline();
            }
        }

        /// <summary>
        /// Final step. Only here does the connection become CONNECTED, so CheckStatus starts
        /// polling only after the subscription completes.
        /// </summary>
        internal void OnSubscribed(IAsyncResult res)
        {
            try
            {
                RecorderStatusServiceSoapClient client = res.AsyncState as RecorderStatusServiceSoapClient;
                client.EndSubscribeDeviceStatus(res);
                _statusConnection = StatusConnection.CONNECTED;
                _offlineSent = false;
                if (OnlineAlert != null)
                    OnlineAlert.FireAlert();
                // The client is closed on success; a failing callback aborts it and goes to
                // WentOffline.
                client.Close();
            }
            catch (Exception)
            {
                ((RecorderStatusServiceSoapClient)res.AsyncState).Abort();
                WentOffline();
            }
        }

        /// <summary>
        /// Fires OfflineAlert at most once per outage, then clears the connection state and session
        /// ID so the next SignupForEvents opens a new session.
        /// </summary>
        private void WentOffline()
        {
            if (!_offlineSent)
            {
                if (OfflineAlert != null)
                    OfflineAlert.FireAlert();

                _offlineSent = true;
            }

            _statusConnection = StatusConnection.NOT_CONNECTED;
            _statusSessionID = System.Guid.Empty;
        }

        internal void LostToken()
        {
            _loginToken = string.Empty;
        }

        /// <summary>
        /// Starts the status chain. It stores the token that later CheckStatus polls send and
        /// creates the per-camera alerts once. It starts a session only when NOT_CONNECTED; a call
        /// made while IN_PROGRESS or CONNECTED just replaces the token.
        /// </summary>
        internal void SignupForEvents(string loginToken)
        {
            _loginToken = loginToken;

            if (!_statusAlertsCreated)
            {
                foreach (NetEVSCamera cam in m_cameras.Values)
                {
                    NetEVSAlert errorAlert = new NetEVSAlert();
                    errorAlert.Category = AlertCategory.Status;
                    errorAlert.Fires = true;
                    errorAlert.History = false;
                    // For a camera with ID "C1", the alert IDs are "C1_Error" and
                    // "C1_ErrorCleared".
                    errorAlert.Guid = cam.GetID() + "_Error";
                    errorAlert.DisplayName = "Error Detected on " + cam.GetDisplayName();
                    cam.AddAlert(errorAlert);

                    NetEVSAlert errorClearedAlert = new NetEVSAlert();
                    errorClearedAlert.Category = AlertCategory.Status;
                    errorClearedAlert.Fires = true;
                    errorClearedAlert.History = false;
                    errorClearedAlert.Guid = cam.GetID() + "_ErrorCleared";
                    errorClearedAlert.DisplayName = cam.GetDisplayName() + " Error Cleared";
                    cam.AddAlert(errorClearedAlert);

                    cam._errorAlert = errorAlert;
                    cam._errorClearedAlert = errorClearedAlert;
                }

                _statusAlertsCreated = true;
            }

            if (_statusConnection == StatusConnection.NOT_CONNECTED)
            {
                // Set before any network call, so a repeated SignupForEvents made before the
                // callbacks finish does not start a second session.
                _statusConnection = StatusConnection.IN_PROGRESS;
                try
                {
                    if (_statusGuids == null)
                    {
                        _statusGuids = new ArrayOfGuid();
                        foreach (ICamera cam in m_cameras.Values)
                        {
                            // new Guid throws FormatException for a camera ID that is not a GUID
                            // string, and the catch below then marks the recorder offline.
                            _statusGuids.Add(new Guid(cam.GetID()));
                        }
                    }

                    // Opened synchronously. The session request passes the client itself as
                    // AsyncState, and each callback casts it back to finish, close or abort it.
                    RecorderStatusServiceSoapClient statusClient = new RecorderStatusServiceSoapClient(GetEventBinding(), GetEndpoint());
                    statusClient.Open();

                    statusClient.BeginStartStatusSession(loginToken, new AsyncCallback(OnStatusSessionStarted), statusClient);
                }
                catch (Exception)
                {
                    WentOffline();
                }
            }
        }

        /// <summary>
        /// Finishes one GetStatus poll. Each CameraDeviceStatus goes to the camera whose key equals
        /// DeviceId.ToString(), the lowercase hyphenated GUID form; other status kinds are ignored.
        /// A DeviceId with no matching key throws, so the client is aborted and the recorder goes
        /// offline.
        /// </summary>
        internal void OnGotStatus(IAsyncResult res)
        {
            try
            {
                RecorderStatusServiceSoapClient client = res.AsyncState as RecorderStatusServiceSoapClient;
                StatusBase[] status = client.EndGetStatus(res);

                foreach (StatusBase s in status)
                {
                    if (s is CameraDeviceStatus)
                    {
                        CameraDeviceStatus cameraStatus = s as CameraDeviceStatus;
                        NetEVSCamera cam = m_cameras[cameraStatus.DeviceId.ToString()] as NetEVSCamera;
                        cam.SetStatus(cameraStatus);
                    }
                }
                client.Close();
            }
            catch (Exception)
            {
                ((RecorderStatusServiceSoapClient)res.AsyncState).Abort();
                WentOffline();
            }
        }

        /// <summary>
        /// When CONNECTED, starts one asynchronous status poll on a new client and returns true.
        /// While IN_PROGRESS it returns true without polling. It returns false when NOT_CONNECTED
        /// or when starting the poll fails. The timeout is passed on to GetStatus unchanged.
        /// </summary>
        internal bool CheckStatus(int timeout)
        {
            if (_statusConnection == StatusConnection.CONNECTED)
            {
                try
                {
                    RecorderStatusServiceSoapClient client = new RecorderStatusServiceSoapClient(GetEventBinding(), GetEndpoint());
                    client.Open();
                    
                    client.BeginGetStatus(_loginToken, _statusSessionID, timeout, new AsyncCallback(OnGotStatus), client);
                    return true;
                }
                catch (Exception)
                {
                    WentOffline();
                    return false;
                }
            }
            else if (_statusConnection == StatusConnection.IN_PROGRESS)
                return true;

            return false;
        }
        #endregion
    }
}
