using System.Net;

namespace Veldezo
{
    /// <summary>
    /// The proxy every request to a recorder goes through. The host program sets
    /// m_httpWebRequest.Proxy once; until then it is the system's default proxy.
    /// </summary>
    public static class GlobalProxySetting
    {
        public static readonly HttpWebRequest m_httpWebRequest = (HttpWebRequest)WebRequest.Create("http://localhost/");
    }
}
