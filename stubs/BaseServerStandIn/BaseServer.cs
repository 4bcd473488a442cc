// Stand-in for the base server: the operations of IOcularisService that OCAdapter calls, on the
// state of the data file. The contract's name and namespace give the proxy's Actions
// (http://tempuri.org/IOcularisService/<Op> and <Op>Response) and parameter names are the proxy's.
// Every call is authenticated from an HTTP "Authorization: Basic" header against the users of the
// state (Mono's basicHttpBinding carries no message credentials).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using OCAdapter.OCService;

namespace BaseServerStandIn
{
    [ServiceContract(Name = "IOcularisService", Namespace = "http://tempuri.org/")]
    public interface IOcularisService
    {
        [OperationContract] DateTime Ping();
        [OperationContract] string GetSessionID();
        [OperationContract] UserInfo GetCurrentUser();
        [OperationContract] int GetUserID();
        [OperationContract] int GetUserGroupID();
        [OperationContract] bool IsGroupAdmin();
        [OperationContract] bool ValidateUserLogoff(string userName, string userPassword, UserInfo.UserTypes userType);
        [OperationContract] UserGroupInfo[] GetUserGroups();
        [OperationContract] ServerInfo[] GetServers();
        [OperationContract] SourceInfo GetSourceByID(int sourceID);
        [OperationContract] SourceInfo GetSourceByGUID(string sourceGUID);
        [OperationContract] CameraGroupInfo[] GetCameraGroups();
        [OperationContract] SourceToCameraGroupInfo[] GetSourceToCameraGroups();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class BaseServer : IOcularisService
    {
        public readonly State S;

        public BaseServer(State state) { S = state; }

        public static BaseServer Load(string file)
        {
            State s;
            using (var f = File.OpenRead(file))
                s = (State)new DataContractJsonSerializer(typeof(State)).ReadObject(f);
            foreach (var g in s.UserGroups)
                foreach (var u in g.Users ?? new UserInfo[0])
                {
                    u.UserGroupID = g.ID;
                    u.GroupPrivileges = g.GroupPrivileges;
                }
            foreach (var sv in s.Servers)
                foreach (var so in sv.Sources ?? new SourceInfo[0])
                    so.ServerID = sv.ID;
            return new BaseServer(s);
        }

        // Runs an operation under the state's lock for the user the request names.
        private T Do<T>(Func<UserInfo, T> f)
        {
            lock (S)
                return f(Caller());
        }

        private UserInfo Caller()
        {
            var req = OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            string auth = req == null ? null : req.Headers[HttpRequestHeader.Authorization];
            if (auth != null && auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] up = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim())).Split(new[] { ':' }, 2);
                UserInfo u = FindUser(up[0], up.Length > 1 ? up[1] : "");
                if (u != null)
                    return u;
            }
            throw new FaultException("Invalid user name or password");
        }

        private UserInfo FindUser(string name, string password)
        {
            return S.UserGroups.SelectMany(g => g.Users ?? new UserInfo[0])
                .FirstOrDefault(u => string.Equals(u.UserName, name, StringComparison.OrdinalIgnoreCase) && u.Password == password);
        }

        private IEnumerable<SourceInfo> Sources()
        {
            return S.Servers.SelectMany(s => s.Sources ?? new SourceInfo[0]);
        }

        public DateTime Ping() { return Do(u => DateTime.Now); }
        public string GetSessionID() { return Do(u => OperationContext.Current.SessionId ?? Guid.NewGuid().ToString()); }
        public UserInfo GetCurrentUser() { return Do(u => u); }
        public int GetUserID() { return Do(u => u.UserID); }
        public int GetUserGroupID() { return Do(u => u.UserGroupID); }
        public bool IsGroupAdmin() { return Do(u => u.UserIsGroupAdmin); }
        public bool ValidateUserLogoff(string userName, string userPassword, UserInfo.UserTypes userType) { return Do(u => FindUser(userName, userPassword) != null); }
        public UserGroupInfo[] GetUserGroups() { return Do(u => S.UserGroups.ToArray()); }
        public ServerInfo[] GetServers() { return Do(u => S.Servers.ToArray()); }
        public SourceInfo GetSourceByID(int sourceID) { return Do(u => Sources().FirstOrDefault(s => s.SourceID == sourceID)); }
        public SourceInfo GetSourceByGUID(string sourceGUID) { return Do(u => Sources().FirstOrDefault(s => string.Equals(s.GUID, sourceGUID, StringComparison.OrdinalIgnoreCase))); }
        public CameraGroupInfo[] GetCameraGroups() { return Do(u => S.CameraGroups.ToArray()); }
        public SourceToCameraGroupInfo[] GetSourceToCameraGroups() { return Do(u => S.SourceToCameraGroups.ToArray()); }
    }
}
