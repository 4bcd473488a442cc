using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using Veldezo;
using ZaldaliaLogger;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// The adapter the client loads. It logs in to the base server through its WCF service, loads
    /// the driver plug-ins, creates and logs in one recorder adapter per server of the base server
    /// and presents their cameras, alerts and camera groups under the names the base server gives
    /// them, together with the layouts, bookmarks and rights the base server keeps.
    /// </summary>
    public class OCAdapter : INVRAdapter, IDriverProvider, ILayoutServer, IInfoDispatcher
    {
        private const int CameraSourceType = 1;
        private const int AlertSourceType = 2;

        /// <summary>
        /// The base server's service, shared by every part of the adapter. Built in code, as a
        /// plug-in's own configuration file is never read.
        /// </summary>
        internal static OcularisServiceClient _server;
        internal static OCBookmarkHandler _bookmarkhandler;
        private static OCCameraSnapshotCache _snapshotCache = new OCCameraSnapshotCache();
        private static Dictionary<int, OCCamera> _camerasByOcsID = new Dictionary<int, OCCamera>();
        private static UserGroupInfo[] _userGroups = new UserGroupInfo[0];
        /// <summary>
        /// Source IDs each user group may see, by group ID; null when the group has no privilege
        /// groups, so that every camera is allowed.
        /// </summary>
        private static Dictionary<int, HashSet<int>> _groupSources = new Dictionary<int, HashSet<int>>();

        private LoggerWrapper Logger = LoggerWrapper.GetInstance("OCAdapter", false);
        private string _error = "";
        private OCUserRights _rights;
        private OCLayoutGroup _rootGroup;
        private List<OCNVRWrapper> _nvrs = new List<OCNVRWrapper>();
        private List<OCCamera> _cameras = new List<OCCamera>();
        private List<OCAlert> _alerts = new List<OCAlert>();
        private List<OCCameraGroup> _cameraGroups = new List<OCCameraGroup>();
        private OCAuditor _auditor;

        /// <summary>
        /// The base server as given to Login, "host" or "host:port".
        /// </summary>
        public string Host { get; private set; }
        /// <summary>
        /// The base server's host name without the port.
        /// </summary>
        public string Hostname { get; private set; }
        internal string _user;

        /// <summary>
        /// Folder of the driver plug-ins; by default the folder this adapter was loaded from.
        /// </summary>
        public string DriverPath { get; set; }

        public OCAdapter()
        {
            DriverPath = Path.GetDirectoryName(typeof(OCAdapter).Assembly.Location);
        }

        #region static helpers of the parts

        public class ServerCamera
        {
            internal OCCamera _cam;
            internal bool _privilegesOK;
        }

        /// <summary>
        /// Finds a camera by the base server's source ID and tells whether the user group may see
        /// it. Null when no recorder presents that source.
        /// </summary>
        internal static ServerCamera GetCameraFromOcsID(int groupID, int ocsID)
        {
            OCCamera cam;
            if (!_camerasByOcsID.TryGetValue(ocsID, out cam))
                return null;

            HashSet<int> allowed;
            lock (_groupSources)
            {
                if (!_groupSources.TryGetValue(groupID, out allowed))
                {
                    UserGroupInfo ug = _userGroups.FirstOrDefault(g => g.ID == groupID);
                    PrivilegeGroupInfo[] pgs = ug == null ? null : _server.GetPrivilegeGroups(ug);
                    if (pgs != null && pgs.Length > 0)
                        allowed = new HashSet<int>(pgs.Where(pg => pg.Sources != null).SelectMany(pg => pg.Sources).Select(s => s.SourceID));
                    _groupSources[groupID] = allowed;
                }
            }
            return new ServerCamera() { _cam = cam, _privilegesOK = allowed == null || allowed.Contains(ocsID) };
        }

        internal static System.Drawing.Image GetSnapshot(ICamera camera)
        {
            return _snapshotCache.GetSnapshot(camera);
        }

        #endregion

        #region INVRAdapter

        public bool Detect(string host, TimeSpan timeout)
        {
            try
            {
                CreateClient(host, "", "", timeout).Ping();
                return true;
            }
            catch (FaultException)
            {
                // The server answered, and only refused the empty login.
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLine(e);
                return false;
            }
        }

        private static OcularisServiceClient CreateClient(string host, string user, string pass, TimeSpan timeout)
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            binding.OpenTimeout = binding.SendTimeout = binding.ReceiveTimeout = timeout;
            OcularisServiceClient client = new OcularisServiceClient(binding, new EndpointAddress("http://" + host + "/OcularisService"));
            client.ClientCredentials.UserName.UserName = user;
            client.ClientCredentials.UserName.Password = pass;
            client.Endpoint.Behaviors.Add(new BasicAuthentication(user, pass));
            return client;
        }

        /// <summary>
        /// Sends the user and password as HTTP basic authentication with every call, since the
        /// binding carries no message credentials.
        /// </summary>
        private class BasicAuthentication : IEndpointBehavior, IClientMessageInspector
        {
            private string _header;

            internal BasicAuthentication(string user, string pass)
            {
                _header = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + pass));
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                object prop;
                HttpRequestMessageProperty http = request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out prop) ? (HttpRequestMessageProperty)prop : null;
                if (http == null)
                {
                    http = new HttpRequestMessageProperty();
                    request.Properties.Add(HttpRequestMessageProperty.Name, http);
                }
                http.Headers[HttpRequestHeader.Authorization] = _header;
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) { }
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }
            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
            public void Validate(ServiceEndpoint endpoint) { }
        }

        public LoginResult Login(string host, string user, string pass, Authentication auth, TimeSpan timeout)
        {
            Host = host;
            Hostname = host.Split(':')[0];
            _user = user;
            _server = CreateClient(host, user, pass, timeout);

            UserInfo me;
            try
            {
                me = _server.GetCurrentUser();
                _userGroups = _server.GetUserGroups() ?? new UserGroupInfo[0];
                _rights = new OCUserRights(me.UserID, me.UserGroupID, _userGroups);
                _rights.IsAdminUser = _server.IsGroupAdmin();
            }
            catch (FaultException e)
            {
                _error = "Login to " + host + " failed: " + e.Message;
                Logger.WriteLine(_error, LogLevels.WARN);
                return LoginResult.ERROR_INVALID;
            }
            catch (Exception e)
            {
                _error = "The base server " + host + " cannot be reached: " + e.Message;
                Logger.WriteLine(_error, LogLevels.WARN);
                return LoginResult.ServerUnreachable;
            }
            lock (_groupSources)
                _groupSources.Clear();
            lock (_camerasByOcsID)
                _camerasByOcsID.Clear();

            OCDriverManager.LoadDrivers(DriverPath);
            LoadServers(timeout);
            LoadCameraGroups();
            _bookmarkhandler = new OCBookmarkHandler();
            _bookmarkhandler.Load();
            _auditor = new OCAuditor();
            _auditor.Start(this);
            return LoginResult.Success;
        }

        /// <summary>
        /// One recorder adapter per server, through the cache, logged in with the server's details.
        /// A server whose driver is missing or whose login fails is reported and skipped.
        /// </summary>
        private void LoadServers(TimeSpan timeout)
        {
            foreach (ServerInfo si in _server.GetServers() ?? new ServerInfo[0])
            {
                if (!si.Active)
                    continue;
                OCNVRWrapper nvr = new OCNVRWrapper(si, OCAdapterCache.FindCachedAdapter(new OCAdapterCache.AdapterCredentials(si), this));
                _nvrs.Add(nvr);
                if (nvr.Login(timeout) != LoginResult.Success)
                {
                    Logger.WriteLine("server " + si.Label + ": " + nvr.Error, LogLevels.WARN);
                    Trace.TraceWarning("server " + si.Label + ": " + nvr.Error);
                    continue;
                }

                foreach (SourceInfo src in si.Sources ?? new SourceInfo[0])
                {
                    if (src.SourceTypeID == CameraSourceType)
                    {
                        OCCamera cam = new OCCamera(src, nvr);
                        if (cam.Load())
                        {
                            _cameras.Add(cam);
                            lock (_camerasByOcsID)
                                _camerasByOcsID[src.SourceID] = cam;
                        }
                    }
                    else if (src.SourceTypeID == AlertSourceType)
                    {
                        OCAlert alert = new OCAlert();
                        if (alert.Load(src, this, nvr))
                            _alerts.Add(alert);
                    }
                }
            }
        }

        private void LoadCameraGroups()
        {
            SourceToCameraGroupInfo[] links = _server.GetSourceToCameraGroups() ?? new SourceToCameraGroupInfo[0];
            foreach (CameraGroupInfo cgi in _server.GetCameraGroups() ?? new CameraGroupInfo[0])
            {
                OCCameraGroup group = new OCCameraGroup() { _name = cgi.Name };
                foreach (SourceToCameraGroupInfo link in links.Where(l => l.CameraGroupID == cgi.ID))
                {
                    OCCamera cam = _cameras.FirstOrDefault(c => c.GetOCID() == link.SourceID);
                    if (cam != null)
                        group._devices.Add(cam);
                }
                _cameraGroups.Add(group);
            }
        }

        public void Logout()
        {
            foreach (OCNVRWrapper nvr in _nvrs)
                nvr.Logout();
            _nvrs.Clear();
            _cameras.Clear();
            _alerts.Clear();
            _cameraGroups.Clear();
            _rootGroup = null;
            if (_auditor != null)
                _auditor.Stop();
            if (_server != null)
            {
                try
                {
                    _server.Close();
                }
                catch (Exception)
                {
                    _server.Abort();
                }
            }
        }

        public string Protocol()
        {
            return "OCService";
        }

        public string ServerProductName()
        {
            return Protocol();
        }

        public string GetErrorString()
        {
            return _error;
        }

        public IUserRights UserRights()
        {
            return _rights;
        }

        public bool GetClientLogOffPrivilege(string username, string password, byte type)
        {
            return _server.ValidateUserLogoff(username, password, (UserInfo.UserTypes)type);
        }

        public IEnumerable<ICamera> Cameras()
        {
            return _cameras.Cast<ICamera>();
        }

        public ICamera GetCameraById(string id)
        {
            return _cameras.FirstOrDefault(c => string.Equals(c.GetID(), id, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<ICameraGroup> CameraGroups()
        {
            return _cameraGroups.Cast<ICameraGroup>();
        }

        /// <summary>
        /// The recorder servers of the base server, with the adapter and login result of each.
        /// </summary>
        public IEnumerable<OCNVRWrapper> Recorders()
        {
            return _nvrs;
        }

        public IEnumerable<IMicrophone> Mics()
        {
            return LoggedInAdapters().SelectMany(a => a.Mics());
        }

        public IEnumerable<ISpeaker> Speakers()
        {
            return LoggedInAdapters().SelectMany(a => a.Speakers());
        }

        public IEnumerable<ITrigger> Triggers()
        {
            return LoggedInAdapters().SelectMany(a => a.Triggers());
        }

        public IEnumerable<IInput> Inputs()
        {
            return LoggedInAdapters().SelectMany(a => a.Inputs());
        }

        public IEnumerable<IRelay> Relays()
        {
            return LoggedInAdapters().SelectMany(a => a.Relays());
        }

        private IEnumerable<INVRAdapter> LoggedInAdapters()
        {
            return _nvrs.Where(n => n.IsLoggedIn).Select(n => n.Adapter);
        }

        public IEnumerable<IAlert> Alerts()
        {
            return _alerts.Cast<IAlert>();
        }

        #endregion

        #region IDriverProvider

        public INVRAdapter GetAdapter(string type)
        {
            return OCDriverManager.Create(type);
        }

        #endregion

        #region ILayoutServer

        public ILayoutGroup RootGroup()
        {
            if (_rootGroup == null)
            {
                OCLayout.ClearLayouts();
                _rootGroup = new OCLayoutGroup(null);
                _rootGroup._isRoot = true;
                _rootGroup.WireSharedGroups(this);
            }
            return _rootGroup;
        }

        internal OCLayoutGroup GetLayoutGroupFromId(int id)
        {
            List<OCLayoutGroup> groups = new List<OCLayoutGroup>();
            _rootGroup.GetAllGroups(_rootGroup, groups);
            return groups.FirstOrDefault(g => g.ID == id);
        }

        internal OCLayout GetLayoutFromId(int id)
        {
            OCLayout layout;
            return OCLayout._allLayouts.TryGetValue(id, out layout) ? layout : null;
        }

        public LayoutDescription[] GetLayoutTypes()
        {
            return (_server.GetViewTypes() ?? new ViewTypeInfo[0])
                .Select(vt => new LayoutDescription() { m_strGuid = vt.ViewTypeID.ToString(), m_strDisplayName = vt.ViewTypeName, Tag = vt })
                .ToArray();
        }

        public ContentDescription[] GetContentTypes()
        {
            return OCContentFactory.GetContentTypes();
        }

        /// <summary>
        /// Every change is written to the base server when it is made, so nothing waits for Save.
        /// </summary>
        public bool HasChanges()
        {
            return false;
        }

        public void Save()
        {
        }

        #endregion

        #region bookmarks, maps, events, system status and audit

        /// <summary>
        /// The audit log, started at login and stopped at logout.
        /// </summary>
        public IOCAuditor2 Auditor
        {
            get { return _auditor; }
        }

        public IList<BookmarkCaseInfo> GetCases()
        {
            return _bookmarkhandler.GetCases();
        }

        public IList<string> GetClassifications()
        {
            return _bookmarkhandler.GetClassifications();
        }

        public CaseInfo AddCase(string caseName, string caseDescription)
        {
            return _bookmarkhandler.AddCase(caseName, caseDescription);
        }

        public TagInfo AddTag(string tagName)
        {
            return _bookmarkhandler.AddTag(tagName);
        }

        public TagInfo TagByName(string name)
        {
            return _bookmarkhandler.TagByName(name);
        }

        /// <summary>
        /// The bookmarks of a case (-2 for all, -1 for those without a case) with their files,
        /// case, classification and tags.
        /// </summary>
        public BookmarkList GetBookmarks(int caseID)
        {
            BookmarkList list = new BookmarkList();
            foreach (BookmarkInfo b in _bookmarkhandler.GetBookmarksForCase(caseID))
                list.Add(new OCBookmark(this, b, b.BookmarkFiles ?? new BookmarkFileInfo[0], b.BookmarkCaseID.HasValue ? _bookmarkhandler.GetCaseByID(b.BookmarkCaseID.Value) : null,
                    b.Classification, b.BookmarkTags == null ? null : b.BookmarkTags.Select(t => t.Tag)));
            return list;
        }

        /// <summary>
        /// A new bookmark for the user to fill in, in the given case (or none).
        /// </summary>
        public IBookmark NewBookmark(BookmarkCaseInfo bookmarkCase)
        {
            OCBookmark bookmark = new OCBookmark();
            if (bookmarkCase != null)
                bookmark.Case = bookmarkCase;
            return bookmark;
        }

        public void DeleteBookmark(int bookmarkID)
        {
            _bookmarkhandler.DeleteBookmarkById(bookmarkID);
        }

        /// <summary>
        /// The map designs that a user group sees, each with the group's map shortcuts as pins.
        /// </summary>
        public IEnumerable<IMapDesign> MapDesigns(int userGroupID)
        {
            OCGroupShortcutCache shortcuts = new OCGroupShortcutCache();
            return (_server.GetMapLayoutsByUserGroupID(userGroupID) ?? new MapLayoutInfo[0]).Select(m => (IMapDesign)new OCMapDesign(m, shortcuts)).ToList();
        }

        /// <summary>
        /// The maps, media files and icons of the base server.
        /// </summary>
        public IEnumerable<IAsset> Assets()
        {
            AssetInfo[] assets = _server.GetAssets() ?? new AssetInfo[0];
            return (_server.GetMaps() ?? new MapInfo[0]).Select(m => (IAsset)new OCMapAsset(this, m))
                .Concat(assets.Where(a => a.AssetAssetTypeID == (int)AssetTypes.MediaFile).Select(a => new OCAudioAsset(this, a)))
                .Concat(assets.Where(a => a.AssetAssetTypeID == (int)AssetTypes.Icon).Select(a => new OCIconAsset(this, a.AssetID)))
                .ToList();
        }

        /// <summary>
        /// Handled events from the given row on, newest first.
        /// </summary>
        public IEnumerable<IEvent> HandledEvents(int rowIndex)
        {
            Dictionary<int, SourceInfo> sources = (_server.GetServers() ?? new ServerInfo[0]).SelectMany(s => s.Sources ?? new SourceInfo[0]).ToDictionary(s => s.SourceID);
            return (_server.GetHandledEvents(rowIndex) ?? new EventInfo[0])
                .Select(e => (IEvent)new Events.Event(Host, sources, e, e.EventTags == null ? null : e.EventTags.Select(t => t.EventTag))).ToList();
        }

        public IEnumerable<ISystemStatus> SystemStatus()
        {
            return (_server.GetSystemStatusInfos() ?? new SystemStatusInfo[0]).Select(i => (ISystemStatus)new OCSystemStatus(i)).ToList();
        }

        #endregion

        #region IInfoDispatcher

        public event InfoDispatchEvent OnMessageForRecipient;
        public event EventHandler<RecipientsEventArgs> RecipientsChanged;

        /// <summary>
        /// The recipients of the recorders' drivers (such as matrix monitors). Nothing here finds
        /// other clients to push to.
        /// </summary>
        public IEnumerable<IRecipient> Recipients()
        {
            return Dispatchers().SelectMany(d => d.Recipients());
        }

        private IEnumerable<IInfoDispatcher> Dispatchers()
        {
            return LoggedInAdapters().OfType<IInfoDispatcher>();
        }

        /// <summary>
        /// Hands the camera on to the driver whose recipient it is, as the driver's own camera.
        /// </summary>
        public void SendCamera(ICamera cam, IRecipient recipient)
        {
            IInfoDispatcher driver = Dispatchers().FirstOrDefault(d => d.Recipients().Contains(recipient));
            if (driver != null)
                driver.SendCamera(cam is OCCamera ? ((OCCamera)cam).Peer : cam, recipient);
        }

        public void StartPushVideo(int port)
        {
        }

        public void StopPushVideo()
        {
        }

        #endregion
    }
}
