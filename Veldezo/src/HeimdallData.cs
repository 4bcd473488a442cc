using System.Collections.Generic;

namespace Veldezo
{
    /// <summary>
    /// The login of one management server as handed to other components: who is logged in, where,
    /// with which token, and the recorder hosts behind it.
    /// </summary>
    public class HeimdallData
    {
        public string UserName { get; set; }
        public string MasterServer { get; set; }
        public IList<string> AllServers { get; set; }
        public string Token { get; set; }
    }
}
