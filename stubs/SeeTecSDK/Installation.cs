// Stand-in for the vendor SDK's installation manager and for the management server behind it: an
// in-memory installation read from installation.xml (beside this assembly). There is no network:
// a "connection" succeeds when host and port are those of the installation in the file. Writes
// (entity add/delete, actions, PTZ presets) change the in-memory state. Not the vendor's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SeeTec.Base;
using SeeTec.BusinessLogic.HeavyweightEntities;

namespace SeeTec.BusinessLogic
{
    /// <summary>One entity of the installation as the file or a write left it.</summary>
    internal class Node
    {
        internal long ID, LogicalParent = -1, PhysicalParent = -1;
        internal string Name;
        internal EntityType Type;
        internal bool Enabled = true;
        internal XElement Data;
        internal HeavyweightEntity Heavy;
    }

    /// <summary>The server side: entities, accounts, licence, NAT list and output states.</summary>
    internal class Station
    {
        internal Guid ID;
        internal string Host;
        internal int Port;
        internal License License;
        internal List<Product> LicensedProducts = new List<Product>();
        internal Dictionary<string, KeyValuePair<string, long>> Accounts = new Dictionary<string, KeyValuePair<string, long>>();
        internal Dictionary<long, Node> Nodes = new Dictionary<long, Node>();
        internal Dictionary<string, int> Outputs = new Dictionary<string, int>();
        internal Dictionary<long, long> PresetPositions = new Dictionary<long, long>();
        internal List<long> ActionLog = new List<long>();
        internal long NextID;

        internal static Station Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            var st = new Station
            {
                ID = new Guid((string)root.Attribute("id")),
                Host = (string)root.Attribute("host"),
                Port = (int)root.Attribute("port")
            };
            XElement lic = root.Element("licence");
            st.License = new License((string)lic.Attribute("product"), (string)lic.Attribute("options"));
            foreach (string p in ((string)lic.Attribute("clients")).Split(','))
                st.LicensedProducts.Add((Product)Enum.Parse(typeof(Product), p.Trim()));
            foreach (XElement a in root.Elements("account"))
                st.Accounts[(string)a.Attribute("user")] = new KeyValuePair<string, long>((string)a.Attribute("password"), (long)a.Attribute("profile"));
            foreach (XElement e in root.Elements("entity"))
                st.AddTree(e, -1);
            st.NextID = st.Nodes.Keys.Max() + 1;
            return st;
        }

        void AddTree(XElement e, long parent)
        {
            var n = new Node
            {
                ID = (long)e.Attribute("id"),
                Name = (string)e.Attribute("name") ?? "",
                Type = (EntityType)Enum.Parse(typeof(EntityType), (string)e.Attribute("type")),
                Enabled = (string)e.Attribute("enabled") != "false",
                LogicalParent = parent,
                Data = e
            };
            n.PhysicalParent = (long?)e.Attribute("physical") ?? parent;
            n.Heavy = HeavyweightEntity.FromData(this, n);
            Nodes[n.ID] = n;
            foreach (XElement c in e.Elements("entity"))
                AddTree(c, n.ID);
        }

        internal IEnumerable<Node> Children(long id)
        {
            return Nodes.Values.Where(n => n.LogicalParent == id).OrderBy(n => n.ID);
        }

        internal Error TriggerAction(long actionID)
        {
            lock (this)
            {
                Node n;
                if (!Nodes.TryGetValue(actionID, out n) || n.Type != EntityType.Action)
                    return new Error(ErrorCode.EntityNotFound, "No action with ID " + actionID);
                ActionLog.Add(actionID);
                string output = (string)n.Data.Attribute("output");
                if (output != null)
                    Outputs[output] = (int)n.Data.Attribute("value");
                return Error.OK;
            }
        }
    }

    public class ClientLoginInfo
    {
        public string User { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public bool UseNat { get; set; }
    }

    public class MethodResult<T>
    {
        public Error Result { get; internal set; }
        public T ReturnValue { get; internal set; }

        internal MethodResult(Error result, T value)
        {
            Result = result;
            ReturnValue = value;
        }
    }

    public class License
    {
        public string ProductPackage { get; private set; }
        public string OptionsPackage { get; private set; }

        internal License(string product, string options)
        {
            ProductPackage = product;
            OptionsPackage = options ?? "";
        }
    }

    public class LicenseAgent
    {
        public License CurrentLicense { get; internal set; }
    }

    /// <summary>Logs in to an installation and keeps one open installation per GUID; every
    /// GetInstallation of the GUID hands out that one until it is disposed.</summary>
    public class InstallationManager
    {
        static readonly InstallationManager _instance = new InstallationManager();
        internal static Station Station;
        readonly Dictionary<Guid, InstallationFacade> _open = new Dictionary<Guid, InstallationFacade>();

        public static InstallationManager GetInstance() { return _instance; }

        internal static Station GetStation()
        {
            lock (_instance)
            {
                if (Station == null)
                    Station = Station.Load(Path.Combine(Path.GetDirectoryName(new Uri(typeof(InstallationManager).Assembly.CodeBase).LocalPath), "installation.xml"));
                return Station;
            }
        }

        /// <summary>Empty credentials only discover the station; a login needs a known account and a
        /// licence package for the current product.</summary>
        public MethodResult<Guid> Init(ClientLoginInfo info)
        {
            Station st = GetStation();
            if (info.Host != st.Host || info.Port != st.Port)
                return new MethodResult<Guid>(new Error(ErrorCode.LME_ConnectionFailed, "No station answers at " + info.Host + ":" + info.Port), Guid.Empty);
            if (string.IsNullOrEmpty(info.User) && string.IsNullOrEmpty(info.Password))
                return new MethodResult<Guid>(new Error(ErrorCode.LME_StationDiscovered, "Station discovered"), st.ID);
            KeyValuePair<string, long> account;
            if (info.User == null || !st.Accounts.TryGetValue(info.User, out account) || account.Key != info.Password)
                return new MethodResult<Guid>(new Error(ErrorCode.LME_WrongCredentials, "Login failed: wrong user name or password"), Guid.Empty);
            if (!st.LicensedProducts.Contains(ProductInfo.CurrentProduct))
                return new MethodResult<Guid>(new Error(ErrorCode.LME_NoLicence, "The licence has no package for " + ProductInfo.CurrentProduct), Guid.Empty);
            lock (_open)
                _open[st.ID] = new InstallationFacade(st, info, account.Value);
            return new MethodResult<Guid>(Error.OK, st.ID);
        }

        public InstallationFacade GetInstallation(Guid id)
        {
            lock (_open)
            {
                InstallationFacade f;
                if (!_open.TryGetValue(id, out f))
                    throw new InvalidOperationException("Installation " + id + " is not initialised");
                return f;
            }
        }

        internal void Close(InstallationFacade f)
        {
            lock (_open)
            {
                InstallationFacade cur;
                if (_open.TryGetValue(f.InstallationID, out cur) && cur == f)
                    _open.Remove(f.InstallationID);
            }
        }

        /// <summary>A fresh entity ID of the installation.</summary>
        public static long GetNextId(Guid installationID)
        {
            Station st = GetStation();
            lock (st)
                return st.NextID++;
        }
    }

    public class ReconnectHandler
    {
        readonly InstallationFacade _facade;
        internal ReconnectHandler(InstallationFacade facade) { _facade = facade; }

        /// <summary>Connects again with the login's current settings (UseNat among them).</summary>
        public void Reconnect() { _facade.UsingNat = _facade.Login.UseNat; }
    }

    public class HeavyweightEvent
    {
        public long EntityID { get; internal set; }
    }

    /// <summary>One open connection to the installation.</summary>
    public class InstallationFacade : IDisposable
    {
        internal readonly Station Station;
        internal readonly ClientLoginInfo Login;
        internal bool Connected = true;

        /// <summary>Whether the connection goes through the NAT list's translated addresses.</summary>
        internal bool UsingNat;
        public Guid InstallationID { get { return Station.ID; } }
        public LicenseAgent LicenseAgent { get; private set; }
        public ReconnectHandler ReconnectHandler { get; private set; }
        public EntityAgent EntityAgent { get; private set; }
        public UserProfile CurrentUserProfile { get; private set; }
        public event Action<HeavyweightEvent> HeavyweightEventReceived;

        internal InstallationFacade(Station st, ClientLoginInfo login, long profileID)
        {
            Station = st;
            Login = login;
            LicenseAgent = new LicenseAgent { CurrentLicense = st.License };
            ReconnectHandler = new ReconnectHandler(this);
            EntityAgent = new EntityAgent(this);
            CurrentUserProfile = (UserProfile)st.Nodes[profileID].Heavy;
        }

        internal void RaiseChanged(long id)
        {
            Action<HeavyweightEvent> h = HeavyweightEventReceived;
            if (h != null)
                h(new HeavyweightEvent { EntityID = id });
        }

        public void Disconnect() { Connected = false; }

        public void Dispose()
        {
            Connected = false;
            InstallationManager.GetInstance().Close(this);
        }

        /// <summary>The address the client reaches a server's "host:port" at; null when it cannot.</summary>
        internal string Resolve(string address)
        {
            if (UsingNat)
            {
                Node nat = Station.Nodes.Values.FirstOrDefault(n => n.Type == EntityType.NatList);
                NatListEntry e = nat == null ? null : ((NatList)nat.Heavy).Entries.FirstOrDefault(x => x.OriginalAddress.Host + ":" + x.OriginalAddress.Port == address);
                if (e != null)
                    address = e.TranslatedAddress.Host + ":" + e.TranslatedAddress.Port;
            }
            return address.Split(':')[0] == Login.Host ? address : null;
        }
    }

    public class LightweightEntity
    {
        readonly Station _station;

        internal LightweightEntity(Station st, Node n)
        {
            _station = st;
            ID = n.ID;
            Name = n.Name;
            Type = n.Type;
            Enabled = n.Enabled;
            PhysicalParentID = n.PhysicalParent;
        }

        public long ID { get; private set; }
        public string Name { get; private set; }
        public string LocalizedName { get { return Name; } }
        public EntityType Type { get; private set; }
        public bool Enabled { get; private set; }
        public long PhysicalParentID { get; private set; }

        public bool IsEqualOrSubtypeOf(EntityType type)
        {
            return Type == type || (Type == EntityType.PTZCamera && type == EntityType.Camera);
        }

        public IEnumerable<LightweightEntity> GetLogicalChildren()
        {
            lock (_station)
                return _station.Children(ID).Select(n => new LightweightEntity(_station, n)).ToList();
        }
    }

    /// <summary>Reads and writes the installation's entities.</summary>
    public class EntityAgent
    {
        readonly InstallationFacade _facade;
        Station St { get { return _facade.Station; } }

        internal EntityAgent(InstallationFacade facade) { _facade = facade; }

        void CheckConnected()
        {
            if (!_facade.Connected)
                throw new InvalidOperationException("Not connected");
        }

        public LightweightEntity GetRootEntity()
        {
            CheckConnected();
            lock (St)
                return new LightweightEntity(St, St.Nodes.Values.First(n => n.Type == EntityType.Root));
        }

        public LightweightEntity GetLightweightEntity(long id)
        {
            CheckConnected();
            lock (St)
            {
                Node n;
                return St.Nodes.TryGetValue(id, out n) ? new LightweightEntity(St, n) : null;
            }
        }

        public List<LightweightEntity> GetLightweightEntitiesByType(EntityType type)
        {
            CheckConnected();
            lock (St)
                return St.Nodes.Values.Select(n => new LightweightEntity(St, n)).Where(l => l.IsEqualOrSubtypeOf(type)).OrderBy(l => l.ID).ToList();
        }

        public MethodResult<T> GetHeavyweightEntityByID<T>(long id) where T : HeavyweightEntity
        {
            CheckConnected();
            lock (St)
            {
                Node n;
                if (St.Nodes.TryGetValue(id, out n) && n.Heavy is T)
                    return new MethodResult<T>(Error.OK, (T)n.Heavy);
                return new MethodResult<T>(new Error(ErrorCode.EntityNotFound, "No " + typeof(T).Name + " with ID " + id), null);
            }
        }

        public MethodResult<List<T>> GetHeavyweightEntitiesByType<T>(EntityType type) where T : HeavyweightEntity
        {
            CheckConnected();
            lock (St)
                return new MethodResult<List<T>>(Error.OK, St.Nodes.Values.Where(n => n.Type == type).Select(n => n.Heavy).OfType<T>().ToList());
        }

        /// <summary>Adds the entity under a logical parent, or replaces the one with its ID.</summary>
        public Error AddEntityWithoutPhysicalParent(HeavyweightEntity entity, long logicalParentID, int position)
        {
            CheckConnected();
            lock (St)
            {
                if (!St.Nodes.ContainsKey(logicalParentID))
                    return new Error(ErrorCode.EntityNotFound, "No parent with ID " + logicalParentID);
                St.Nodes[entity.ID] = new Node { ID = entity.ID, Name = entity.Name, Type = entity.Type, LogicalParent = logicalParentID, Heavy = entity };
                St.NextID = Math.Max(St.NextID, entity.ID + 1);
            }
            _facade.RaiseChanged(entity.ID);
            return Error.OK;
        }

        /// <summary>Deletes the entity and its logical children.</summary>
        public Error DeleteEntity(long id)
        {
            CheckConnected();
            lock (St)
            {
                if (!St.Nodes.ContainsKey(id))
                    return new Error(ErrorCode.EntityNotFound, "No entity with ID " + id);
                foreach (Node c in St.Children(id).ToList())
                    DeleteEntity(c.ID);
                St.Nodes.Remove(id);
            }
            _facade.RaiseChanged(id);
            return Error.OK;
        }

        public Error TriggerAction(long actionID)
        {
            CheckConnected();
            return St.TriggerAction(actionID);
        }
    }
}
