/*
 * Connects the application's recorder-adapter interfaces to a video installation reached through
 * the SeeTec business-logic library, and exposes its cameras, microphones, buttons and layouts.
 * Login parses an ip:port string and initialises or reuses an installation GUID through a
 * process-wide login cache. It then fetches the installation facade, decides on NAT, loads video
 * classes, and walks the entity tree to fill the camera, trigger and microphone maps before
 * subscribing to events. Every ID built by the Create methods embeds the installation GUID, so
 * those IDs only make sense after Login has set it. Logout releases the installation unless
 * another login with the same host, user and password still holds it, and then lowers the shared
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Veldezo;
using SeeTec.BusinessLogic;
using SeeTec.Base;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SeeTec.BusinessLogic.HeavyweightEntities;

namespace CayugaAdapter
{
    public class CayugaAdapter : INVRAdapter, INVRAdapter4,INATProvider,ILayoutServer
    {
        /// <summary>
        /// Static, so one cache serves every adapter instance in the process, and logins with the
        /// same key reuse one installation GUID instead of calling Init again.
        /// </summary>
        private static LoginCache _loginCache = new LoginCache();

        /// <summary>
        /// One cached login, counted per active adapter login; installguid is the value Init
        /// returned for the first of them.
        /// </summary>
        private class LoginEntry : IEquatable<LoginEntry>
        {
            internal string host;
            internal string username;
            internal string password;
            internal int count;
            internal Guid installguid;

            public bool Equals(LoginEntry other)
            {
                // Equality covers only the key fields, so count and installguid play no part when
                // the cache searches for an entry.
                return host == other.host && username == other.username && password == other.password;
            }
        }

        private class LoginCache 
        {
            private List<LoginEntry> _entries = new List<LoginEntry>();
            internal LoginCache()
            {
                Trace.WriteLine("Creating Logincache");
            }

            /// <summary>
            /// Builds a probe entry from the key and returns the first stored entry equal to it, or
            /// null when there is none.
            /// </summary>
            private LoginEntry Find(string host, string user, string password)
            {
                return _entries.Find(delegate (LoginEntry x)
                                         {
                                             return x.Equals(new LoginEntry{host=host, username=user, password=password});
                                         }
                                         );

            }

            /// <summary>
            /// Returns Guid.Empty on a miss, which Login takes as the signal to run a fresh Init.
            /// </summary>
            internal Guid GetCachedGuid(string host, string user, string password)
            {
                LoginEntry le = Find(host, user, password);
                if (le != null)
                {
                    return le.installguid;
                }
                return Guid.Empty;
            }
            /// <summary>
            /// A repeated key only raises the count and keeps the GUID stored first; the
            /// installGuid passed in is then ignored. For example, two logins with the same key
            /// give count 2 and one entry.
            /// </summary>
            internal void RegisterLogin(string host, string user, string password, Guid installGuid )
            {
                LoginEntry le = Find(host, user, password);

                if (le != null)
                {
                    le.count++;
                    return;
                }

                LoginEntry newentry = new LoginEntry{ host=host, username=user, password=password, installguid=installGuid, count=1} ;

                _entries.Add(newentry);
            }
            /// <summary>
            /// An unknown key is ignored. The entry is dropped once its count reaches zero, so the
            /// next login with that key initialises again.
            /// </summary>
            internal void RegisterLogout(string host, string user, string password)
            {
                LoginEntry le = Find(host, user, password);
                if (le == null)
                {
                    return;
                }

                le.count--;
                if (le.count == 0)
                {
                    _entries.Remove(le);
                }
            }
            /// <summary>
            /// True while another login with the same key still uses the installation.
            /// </summary>
            internal bool IsShared(string host, string user, string password)
            {
                LoginEntry le = Find(host, user, password);
                return le != null && le.count > 1;
            }
        }

        public CayugaAdapter()
        {
            // Login reads this to choose between the monitor and event product modes before it
            // connects.
            EventMode = false;
        }
        string _lastError = "";
        string _host = "";
        /// <summary>
        /// Default port, used whenever the host string carries no port part.
        /// </summary>
        int _port = 60000;

        Guid _installationGuid = Guid.Empty;
        /// <summary>
        /// Video servers keyed by their device ID; camera discovery looks up each camera's physical
        /// parent here.
        /// </summary>
        Dictionary<string, LightweightEntity> _deviceMap = new Dictionary<string, LightweightEntity>();

        /// <summary>
        /// Cameras keyed by the ID each camera reports; Login later removes entries that have no
        /// video entity.
        /// </summary>
        Dictionary<string, ICamera> _cameraMap = new Dictionary<string, ICamera>();

        /// <summary>
        /// Only buttons not tied to a camera end up here; tied buttons go to their camera instead.
        /// </summary>
        Dictionary<string, ITrigger> _triggers = new Dictionary<string, ITrigger>();
        /// <summary>
        /// Buttons tied to a camera that the entity walk had not reached when it met them.
        /// </summary>
        List<CayugaTrigger> _buttonsBeforeCamera = new List<CayugaTrigger>();

        Dictionary<string, IMicrophone> _mics = new Dictionary<string, IMicrophone>();

        string _productName = "";

        string _protocol = "";

        /// <summary>
        /// Kept after MustUseNAT reads it, so other adapter code can reach the NAT list.
        /// </summary>
        internal MethodResult<HeavyweightEntity> _natlist;
        CayugaLayoutGroup m_rootLayout;


        Dictionary<int,VideoClassification> _videoClasses = new Dictionary<int, VideoClassification>();

        CayugaUserRights _userRights;

        public string Protocol()
        {
            return _protocol;
        }

        public string ServerProductName()
        {
            return _productName;
        }

        ClientLoginInfo _clientInfo;

        InstallationFacade _install;
        bool _bUsingNAT = false;

        CayugaCamera _activePTZCamera;

        public void UseNAT( bool bUseNat )
        {
            _bUsingNAT = bUseNat;
        }

        /// <summary>
        /// Checks reachability with blank credentials. It reports success only when Init answers
        /// with LME_StationDiscovered, and any other code or an exception gives false. Errors are
        /// kept for GetErrorString.
        /// </summary>
        public bool Detect(string host, TimeSpan timeout)
        {

            if (!GetHostAndPort(host))
            {
                return false;
            }

            _clientInfo = new ClientLoginInfo();
            _clientInfo.User = "";
            _clientInfo.Password = "";
            _clientInfo.Host = _host;
            _clientInfo.Port = _port;

            try
            {
                MethodResult<Guid> ret = InstallationManager.GetInstance().Init(_clientInfo);

                return (ret.Result.Code == ErrorCode.LME_StationDiscovered);

            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                return false;
            }
        }
        public bool EventMode
        {
            get;
            set;
        }

        private bool GetHostAndPort(string host)
        {
            _host = host;
            _port = 60000;
            try
            {
                string[] args = host.Split( new string[]{":"}, StringSplitOptions.RemoveEmptyEntries);


                if (args.Length > 1)
                {
                    _host = args[0];
                    _port = int.Parse(args[1]);
                }
                else if( args.Length==1)
                {
                    _host = args[0];
                }

                IPAddress addr;
                // Only a literal IP address passes; the exception thrown here is caught just below
                // and turned into the format message.
                if (!IPAddress.TryParse(_host, out addr))
                {
                    throw new Exception("Failed to parse dotted IP");
                }
            }
            catch (Exception)
            {
                _lastError = "host is not in correct format (ip:port)";
                return false;
            }

            return true;
        }

        /// <summary>
        /// The checks run in order and the first substring found in the product package decides the
        /// name and protocol. The last package branch also looks at the options package to pick
        /// between its two variants. A package matching none falls back to the same values as the
        /// second branch.
        /// </summary>
        private void SetProductType(License license)
        {

            string prodpackage = license.ProductPackage;
            string optPackage = license.OptionsPackage;
            if (prodpackage.Contains("Ocularis Professional"))
            {
                _productName = "Ocularis Professional Recorder";
                _protocol = "OCProfessional";
            }
            else if (prodpackage.Contains("Ocularis Ultimate"))
            {
                _productName = "Ocularis Ultimate Recorder";
                _protocol = "OCUltimate";
            }
            else if (prodpackage.Contains("Ocularis Enterprise"))
            {
                _productName = "Ocularis Enterprise Recorder";
                _protocol = "OCEnterprise";
            }
            else if (prodpackage.Contains("S100"))
            {
                _productName = "Cayuga S100";
                _protocol = "CayugaS100";
            }
            else if (prodpackage.Contains("S50"))
            {
                _productName = "Cayuga S50";
                _protocol = "CayugaS50";
            }
            else if (prodpackage.Contains("Cayuga Infinity"))
            {
                if (optPackage.Contains("Cayuga Infinity X"))
                {
                    _productName = "Cayuga Infinity X";
                    _protocol = "CayugaInfinityX";
                }
                else
                {
                    _productName = "Cayuga Infinity";
                    _protocol = "CayugaInfinityReg";
                }
            }
            else
            {
                _productName = "Ocularis Ultimate Recorder";
                _protocol = "OCUltimate";
            }
        }
        /// <summary>
        /// Needs _installationGuid from Login. Any failure, including a missing license, is stored
        /// as the last error and reported as false.
        /// </summary>
        private bool GetInstallObject() 
        {
            try
            {
                _install = InstallationManager.GetInstance().GetInstallation(_installationGuid);
                SetProductType(_install.LicenseAgent.CurrentLicense);
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// The steps run in a fixed order: parse the host, set the product mode, resolve the
        /// installation GUID, fetch the installation, settle NAT, load class names, discover
        /// entities, prune cameras, load mics and subscribe to events. Each later step uses the
        /// facade or maps filled by an earlier one. Any exception returns LOGIN_FAILED with its
        /// message stored.
        /// </summary>
        public LoginResult Login(string host, string user, string pass, Authentication auth, TimeSpan timeout)
        {
            if (!GetHostAndPort(host))
            {
                return LoginResult.LOGIN_FAILED;
            }
            if (!EventMode)
            {
                ProductInfo.SetCurrentProduct(Product.MobileMonitor);
            }
            else
            {
                ProductInfo.SetCurrentProduct(Product.MobileEvent);
            }
            _clientInfo = new ClientLoginInfo();
            _clientInfo.User = user;
            _clientInfo.Password = pass;
            _clientInfo.Host = _host;
            _clientInfo.Port = _port;

            try
            {
                _lastError = "";

                Guid cachedGuid = _loginCache.GetCachedGuid(_clientInfo.Host + ":" + _clientInfo.Port, user, pass);
                if (cachedGuid == Guid.Empty)
                {

                    MethodResult<Guid> ret = InstallationManager.GetInstance().Init(_clientInfo);

                    if (ret.Result.Code != ErrorCode.OK)
                    {
                        _lastError = ret.Result.ToString();
                        if (_OnNVRStatusChanged != null)
                        {
                            _OnNVRStatusChanged(this, _lastError, NVRStatusMessageType.NVRST_STATUS);
                        }
                        return LoginResult.LOGIN_FAILED;
                    }

                    _installationGuid = ret.ReturnValue;
                }
                else
                {
                    _installationGuid = cachedGuid;
                }

                // From here the shared count includes this login even if a later step fails; only
                // Logout lowers it again.
                _loginCache.RegisterLogin(_clientInfo.Host + ":" + _clientInfo.Port, user, pass, _installationGuid);

                if (_OnNVRStatusChanged != null)
                {
                    // Subscribers are told "Logged in" before the installation object, NAT and
                    // entity steps have run, so a later step can still turn this call into
                    // LOGIN_FAILED.
                    _OnNVRStatusChanged(this, "Logged in", NVRStatusMessageType.NVRST_CONNECTED);
                }

                if (!GetInstallObject())
                {
                    return LoginResult.LOGIN_FAILED;
                }

                // When NAT is needed the client info is switched to NAT and the installation
                // reconnects before any entities are read.
                if (MustUseNAT())
                {
                    _clientInfo.UseNat = true;
                    _install.ReconnectHandler.Reconnect();
                }

                if (!GetClassNames())
                {
                    return LoginResult.LOGIN_FAILED;
                }

                if (!DiscoverEntities())
                {
                    return LoginResult.LOGIN_FAILED;
                }


                // Cameras without a video entity are collected first and removed in a second pass,
                // because removing from the dictionary while enumerating it would throw.
                List<ICamera> deleteMe = new List<ICamera>();

                foreach (var cam in _cameraMap)
                {
                    if ((cam.Value as CayugaCamera)._lwVideoEntity == null)
                    {
                        deleteMe.Add(cam.Value);
                    }
                }

                foreach (var d in deleteMe)
                {
                    _cameraMap.Remove(d.GetID());
                }

                // Runs after the pruning, so only microphones of cameras that kept a video entity
                // are collected.
                if (!LoadMics())
                {
                    return LoginResult.LOGIN_FAILED;
                }
                if (!SubscribeEvents())
                {
                    return LoginResult.LOGIN_FAILED;
                }

                return LoginResult.AUTH_OK;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error loggin into cayuga system : " + ex.StackTrace);
                _lastError = ex.Message;
                return LoginResult.LOGIN_FAILED;
            }
        }
        /// <summary>
        /// The last login through the installation disconnects and disposes it, before the cache
        /// count goes down. The cache key is rebuilt from the client info that was kept at login.
        /// </summary>
        public void Logout()
        {

            // uninstall instance, unless another adapter still uses it
            if (_install != null)
            {
                // With no client info there is no cache key to check, so the installation is
                // always disconnected and disposed.
                if (_clientInfo == null || !_loginCache.IsShared(_clientInfo.Host + ":" + _clientInfo.Port, _clientInfo.User, _clientInfo.Password))
                {
                    _install.Disconnect();
                    _install.Dispose();
                }
                _install = null;
            }

            // IDs built after this point no longer carry the GUID of the installation just left.
            _installationGuid = Guid.Empty;

            if (_clientInfo != null)
            {
                _loginCache.RegisterLogout(_clientInfo.Host + ":" + _clientInfo.Port, _clientInfo.User, _clientInfo.Password);
            }
            _clientInfo = null;
        }
        public void Shutdown()
        {
        }

        public string GetErrorString()
        {
            return _lastError;
        }

        /// <summary>
        /// Created on first use and kept for the life of the adapter; the parent link gives it
        /// access back to this adapter.
        /// </summary>
        public IUserRights UserRights()
        {
            if (_userRights == null)
            {
                _userRights = new CayugaUserRights();
                _userRights._parent = this;
            }
            return _userRights;
        }

        public SeeTec.BusinessLogic.InstallationFacade Install
        {
            get { return _install; }
        }

        /// <summary>
        /// Reads the current user profile from the installation, so it needs a completed login; the
        /// profile ID is narrowed to int by the cast.
        /// </summary>
        public int UserID
        {
            get {
                return (int)_install.CurrentUserProfile.ID;
            }
        }
        public bool GetClientLogOffPrivilege(string username, string password, byte type)
        {
            return true;
        }

        /// <summary>
        /// Attaches the handler to the installation facade; Login needs this call to report true
        /// before it succeeds.
        /// </summary>
        bool SubscribeEvents()
        {
            _install.HeavyweightEventReceived += new Action<HeavyweightEvent>(_install_HeavyweightEventReceived);
            return true;
        }

        void _install_HeavyweightEventReceived(HeavyweightEvent obj)
        {

        }

        /// <summary>
        /// Only IDs loaded by GetClassNames are known; any other ID makes the dictionary indexer
        /// throw KeyNotFoundException.
        /// </summary>
        internal string GetClassName(int classId)
        {
            return _videoClasses[classId].ToString();
        }

        /// <summary>
        /// Reads the classification entity by a fixed ID and rebuilds the class map from it. A
        /// non-OK result, a return value of another type or a duplicate class ID (the Add throws)
        /// all end in false, which makes Login fail.
        /// </summary>
        bool GetClassNames()
        {
            try
            {
                MethodResult<HeavyweightEntity> m = _install.EntityAgent.GetHeavyweightEntityByID<HeavyweightEntity>(112);
                if (m.Result == Error.OK)
                {

                    VideoClassifications classifications = m.ReturnValue as VideoClassifications;
                    _videoClasses.Clear();
                    foreach (VideoClassification t in classifications.Classifications)
                    {
                        Trace.WriteLine(t.ToString());
                        _videoClasses.Add(t.ID, t);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Failure getting class names " + ex.Message);
            }
            return false;
        }


        bool MustUseNAT()
        {
            _natlist = _install.EntityAgent.GetHeavyweightEntityByID<HeavyweightEntity>(0x430); // NATList

            List<NatListEntry> natlist = (_natlist.ReturnValue as NatList).Entries;
            if (natlist.Count > 0)
            {
                NatListEntry natEntry = natlist.ElementAt(0);
                string origHost = natEntry.OriginalAddress.Host;
                if (origHost != String.Empty)
                {
                    _bUsingNAT = !natEntry.OriginalAddress.Host.Equals(_host);
                }
            }
            return _bUsingNAT;
        }


        /// <summary>
        /// Returns a copy of the values, so callers can hold it while the maps are rebuilt.
        /// </summary>
        public IEnumerable<ICamera> Cameras()
        {
            return _cameraMap.Values.ToList();
        }

        public ICamera GetCameraById(string id)
        {
            if (!_cameraMap.ContainsKey(id))
            {
                return null;
            }
            return _cameraMap[id];
        }

        public IEnumerable<IAlert> Alerts()
        {
            return new List<IAlert>();
        }

        public IEnumerable<IInput> Inputs()
        {
            return new List<IInput>();
        }

        /// <summary>
        /// Returns the live values view of the map, not a copy; a later LoadMics changes what
        /// callers see.
        /// </summary>
        public IEnumerable<IMicrophone> Mics()
        {
            return _mics.Values;
        }
        public IEnumerable<IRelay> Relays()
        {
            return new List<IRelay>();
        }

        public IEnumerable<ISpeaker> Speakers()
        {
            return new List<ISpeaker>();
        }

        public IEnumerable<ITrigger> Triggers()
        {
            return _triggers.Values;
        }

        /// <summary>
        /// The camera, trigger and pending-button lists start empty on each run, but the device map
        /// keeps servers from earlier runs. Servers must come first, because the entity walk finds
        /// a camera's server in the device map. Sequences need the cameras to mark patrols, and
        /// layouts run last. Any exception except one from layouts, which handle their own, fails
        /// discovery.
        /// </summary>
        bool DiscoverEntities()
        {
            _cameraMap.Clear();
            _triggers.Clear();
            _buttonsBeforeCamera.Clear();
            try
            {
                DiscoverVideoServers();
                DumpEntity(_install.EntityAgent.GetRootEntity(), "  ", _install.EntityAgent);
                DiscoverSequences();
                DiscoverLayouts();
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                return false;
            }

            return true;
        }

        void DiscoverVideoServers( LightweightEntity en )
        {
            foreach (LightweightEntity child in _install.EntityAgent.GetLightweightEntitiesByType(EntityType.VideoServer))
            {
                AddDevice(child);
            }
        }

        /// <summary>
        /// AddDevice keeps only enabled servers and skips ones already mapped.
        /// </summary>
        void DiscoverVideoServers()
        {
            foreach (LightweightEntity child in _install.EntityAgent.GetLightweightEntitiesByType(EntityType.VideoServer))
            {
                AddDevice(child);
            }
        }
        /// <summary>
        /// Layout errors are only traced, so a bad layout never fails the login. The root group is
        /// assigned before Discover, so after an error RootGroup returns the partly filled group.
        /// </summary>
        void DiscoverLayouts()
        {
            try
            {

                m_rootLayout = new CayugaLayoutGroup();
                m_rootLayout.Discover(this, _install);

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Failed to parse layouts : " + ex.Message);
            }
        }

        /// <summary>
        /// A linear scan that matches on the video entity ID, not on the camera's own ID. Cameras
        /// without a video entity are skipped, and null means no match.
        /// </summary>
        internal CayugaCamera GetCameraByCameraID(long cameraID)
        {
            foreach (var k in _cameraMap.Values)
            {
                CayugaCamera cam = k as CayugaCamera;
                if (cam._lwVideoEntity != null && cam._lwVideoEntity.ID == cameraID)
                {
                    return cam;
                }
            }

            return null;
        }

        /// <summary>
        /// Marks every camera that some tour action entry refers to by its service ID as having a
        /// patrol. A non-OK result leaves every flag untouched.
        /// </summary>
        void DiscoverSequences()
        {
            MethodResult<List<SeeTec.BusinessLogic.HeavyweightEntities.Tour>> msg = _install.EntityAgent.GetHeavyweightEntitiesByType<Tour>(SeeTec.Base.EntityType.Tour);

            if (msg.Result != SeeTec.Base.Error.OK)
            {
                return;
            }

            foreach (var el in msg.ReturnValue)
            {
                
                foreach (TourGroup grp in el.TourGroups)
                {
                    foreach (var entry in grp.TourEntries)
                    {
                        if (entry is TourActionEntry)
                        {
                            TourActionEntry ae = entry as TourActionEntry;
                            CayugaCamera cc = GetCameraByCameraID(ae.ServiceID);
                            if (cc != null)
                            {
                                Trace.WriteLine("cam : " + cc.GetDisplayName() + " has patrol");
                                cc._hasPatrol = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Device IDs follow the shared scheme: installation GUID, entity ID and "device" joined by
        /// underscores, for example the GUID followed by "_7_device" for entity 7.
        /// </summary>
        void AddDevice(LightweightEntity en)
        {
            if (en.IsEqualOrSubtypeOf(EntityType.VideoServer) && en.Enabled)
            {
                string id = CreateDeviceID(en.ID);
                if( !_deviceMap.ContainsKey(id ))
                {
                    _deviceMap.Add(id, en);
                }
            }
        }
        /// <summary>
        /// Same match as GetCameraByCameraID; used while buttons are being linked during the walk.
        /// </summary>
        CayugaCamera FindCameraByVideoEntityID(Int64 id)
        {
            foreach (var k in _cameraMap.Values)
            {
                CayugaCamera cc = k as CayugaCamera;
                if (cc._lwVideoEntity != null && cc._lwVideoEntity.ID == id)
                {
                    return cc;
                }
            }
            return null;

        }
        /// <summary>
        /// Recursive walk of the logical entity tree. Cameras and buttons are leaves; every other
        /// entity has its children walked. The indent string is only extended and passed down.
        /// </summary>
        void DumpEntity(LightweightEntity en, string indent, EntityAgent agent)
        {
            if (en.IsEqualOrSubtypeOf(EntityType.Camera))
            {
                // A camera is only built when its physical parent is a mapped video server, so
                // cameras under disabled or unknown servers are silently skipped.
                string serveridstring = CreateDeviceID(en.PhysicalParentID);
                if (_deviceMap.ContainsKey(serveridstring))
                {
                    if (en.Enabled)
                    {
                        CayugaCamera cam = new CayugaCamera();
                        cam.Load(_deviceMap[serveridstring], this);
                        cam.SetVideoSourceID(en);
                        cam.LoadAlerts(en);
                        // Add throws on a repeated camera ID, and that exception fails the whole
                        // discovery.
                        _cameraMap.Add(cam.GetID(), cam);
                        // Attaches any buttons met earlier in the walk whose assigned camera is
                        // this camera's video entity.
                        foreach (CayugaTrigger trg in _buttonsBeforeCamera.Where(t => cam._lwVideoEntity != null && t._hwEntity.AssignedCam == cam._lwVideoEntity.ID))
                        {
                            cam.LoadTrigger(trg);
                        }
                    }
                    else
                    {
                        Trace.WriteLine(en.Name + " is not enabled");
                    }
                }
            }
            else if (en.Type == EntityType.Button)
            {
                MethodResult<SeeTec.BusinessLogic.HeavyweightEntities.Button> btnmsg =
                    agent.GetHeavyweightEntityByID<SeeTec.BusinessLogic.HeavyweightEntities.Button>(en.ID);
                // Buttons whose heavyweight entity cannot be read are skipped without a trace.
                if (btnmsg.Result.Code == ErrorCode.OK)
                {
                    Button btn = btnmsg.ReturnValue;
                    CayugaTrigger trg = new CayugaTrigger();
                    trg.Load(en, this, btn);
                    // A button tied to a camera is attached to that camera and is not listed in
                    // the adapter's triggers. If that camera is not found yet, the button waits
                    // until the walk creates the camera.
                    if (btn.AssignCam)
                    {
                        try
                        {
                            CayugaCamera cc = FindCameraByVideoEntityID(btn.AssignedCam);
                            if (cc != null)
                            {
                                cc.LoadTrigger(trg);
                            }
                            else
                            {
                                // The button waits here until a camera with that video entity is
                                // created later in the walk.
                                _buttonsBeforeCamera.Add(trg);
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Error linking button to camera " + ex.Message);
                        }
                    }
                    else
                    {
                        // A second button with the same trigger ID would make Add throw and fail
                        // discovery.
                        _triggers.Add(trg.GetID(), trg);
                    }

                }
            }
            else
            {
                List<LightweightEntity> children = en.GetLogicalChildren().ToList<LightweightEntity>();
                foreach (LightweightEntity child in children)
                {
                    DumpEntity(child, indent + "  ", agent);
                }
            }
        }

        /// <summary>
        /// Gathers each remaining camera's microphones into one map keyed by microphone ID. A
        /// repeated ID throws and reaches Login's catch, which returns LOGIN_FAILED.
        /// </summary>
        bool LoadMics()
        {
            _mics.Clear();
            foreach (ICamera cam in _cameraMap.Values)
            {
                List<IMicrophone> mics = cam.Mics().ToList<IMicrophone>();
                if (mics.Count > 0)
                {
                    foreach (IMicrophone mic in mics)
                    {
                        _mics.Add(mic.GetID(), mic);
                    }
                }
            }

            return true;
        }

        internal string CreateDeviceID(long id)
        {
            return CreateDeviceID(id.ToString(), "device");
        }
        /// <summary>
        /// The device and camera IDs are joined before the shared suffix; for example, device 3 and
        /// camera 9 give the GUID followed by "_3_9_camera".
        /// </summary>
        internal string CreateCameraID(long deviceid, long cameraid)
        {
            return CreateDeviceID(deviceid.ToString() + "_" + cameraid.ToString(), "camera");
        }

        /// <summary>
        /// Built from the parent camera's camera and video entity IDs, so the parent must have both
        /// loaded.
        /// </summary>
        internal string CreateMicrophoneID(CayugaMicrophone mic)
        {
            CayugaCamera cam = mic._parentCamera;
            return CreateDeviceID(cam._lwCameraEntity.ID.ToString() + "_" + cam._lwVideoEntity.ID.ToString(), "mic");
        }

        internal string CreateOutputID(string id)
        {
            return CreateDeviceID(id, "output");
        }

        internal string CreateTriggerID(long id)
        {
            return CreateDeviceID(id.ToString(), "trigger");
        }

        internal string CreatePTZPresetID(long id )
        {
            return CreateDeviceID(id.ToString(), "ptz_preset");
        }
        /// <summary>
        /// Every ID form ends up here, so each depends on _installationGuid at the time of the
        /// call.
        /// </summary>
        internal string CreateDeviceID(string id, string typepostfix)
        {
            return _installationGuid + "_" + id + "_" + typepostfix;
        }


        public Guid GetGUID()
        {
            return _installationGuid;
        }

        public void SetUIDispatch(object dispatch)
        {
            DelegateUtils.SetDispatcherThread();
        }

        internal void ClearActivePTZCamera()
        {
            _activePTZCamera = null;
        }

        /// <summary>
        /// The setter does nothing when the same camera is set again. For a new camera it registers
        /// that camera's agent with the shared PTZ manager before storing it. ClearActivePTZCamera
        /// clears the field without telling the manager.
        /// </summary>
        internal CayugaCamera ActivePTZCamera
        {
            get {return _activePTZCamera;}

            set 
            { 
                if( _activePTZCamera != value )
                {
                    PTZManager ptzm = PTZManagerFactory.GetInstance();
                    ptzm.RegisterActiveCamera(value.CamAgent);
                    _activePTZCamera = value;
                }
            }
        }


        #region INVRAdapter4 Members


        /// <summary>
        /// Private backing event so the class can raise it directly; Login raises it on an Init
        /// failure and after a successful cache registration.
        /// </summary>
        private event NVRStatusMessage _OnNVRStatusChanged;
        public event NVRStatusMessage OnNVRStatusChanged
        {
            add { _OnNVRStatusChanged += value; }
            remove { _OnNVRStatusChanged -= value; }
        }

        #endregion

        #region ILayoutServer Members

        /// <summary>
        /// Null until DiscoverLayouts has run during a login.
        /// </summary>
        public Veldezo.ILayoutGroup RootGroup()
        {
            return m_rootLayout;
        }

        public Veldezo.LayoutDescription[] GetLayoutTypes()
        {
            return CayugaLayoutTemplate.GetLayoutTemplates();
        }

        public Veldezo.ContentDescription[] GetContentTypes()
        {
            return CayugaViewPort.GetContentTypes();
        }

        /// <summary>
        /// Always reports no pending changes, whatever Save would write.
        /// </summary>
        public bool HasChanges()
        {
            return false;
        }

        /// <summary>
        /// Errors while saving, including a root that is still null, are only traced and never
        /// reach the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                m_rootLayout.Save();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception while adding the layer to the server: " + ex.Message);
            }
        }
        #endregion
    }

    /// <summary>
    /// Playback URL holder whose string is set through the internal URL property and returned
    /// unchanged by GetUrlString.
    /// </summary>
    class CayugaDynamicPlaybackURL : Veldezo.DynamicPlaybackURL
    {
        internal string URL
        {
            get;
            set;
        }
        public override string GetUrlString()
        {
            return URL;
        }
    }


}
