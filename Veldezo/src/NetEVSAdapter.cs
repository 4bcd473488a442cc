/*
 * Connects the host application to a SOAP management server and its recorders. Login builds
 * credentials, gets a session token with GetToken, then fetches product info and configuration and
 * parses them into cameras, devices, relays, inputs, alerts, triggers and matrix recipients. Every
 * request is hand-built between m_soapStart and m_soapEnd and sent through PostRequest, and
 * callers treat a reply as good only when it starts with "<?xml". A 100-second timer renews the
 * token, and a 30-second timer checks recorder status when events were enabled before Login.
 * m_strToken and m_nsManager are shared by all calls and replaced as replies arrive.
 */
using OcularisGuids = Ocularis.ItemGuids;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Xml;
using System.IO;
using System.Timers;
using NetDVMSLayoutParser;
using ZaldaliaLogger;
//////////////////////////////////////////////////////////////////
// Class:   NetEVSAdapter
//
// Description: This is the main class in the plug in. 
// 
//////////////////////////////////////////////////////////////////
/// <summary>
/// Summary description for NetEVSAdapter.
/// </summary>
#pragma warning disable 0693
namespace Veldezo
{
	// Summary:
	//     Ocularis NVR adapter for RC-E/NetEVS/Corporate/Expert.
	public class NetEVSAdapter : INVRAdapter, ILayoutServer, ISoapHandler, INetMatrixHandler, Veldezo.IInfoDispatcher, Veldezo.IHeimdallProvider, Veldezo.IFailOverHostInfo, Veldezo.ISimpleNVRInterface, Veldezo.IStatusEventSource, Veldezo.IErrorNotify, Veldezo.INVRAdapter2
	{
		/// <summary>
		/// Opening of every hand-built SOAP envelope; the command element is concatenated after it
		/// and m_soapEnd closes it.
		/// </summary>
		private const string m_soapStart = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>";
		/// <summary>
		/// Closes the Body and Envelope, followed by two CRLF pairs.
		/// </summary>
		private const string m_soapEnd = "</soap:Body></soap:Envelope>\r\n\r\n";
		/// <summary>
		/// Namespace of management-server commands; used as the SOAPAction prefix and bound to the
		/// "server" prefix for XPath queries on replies.
		/// </summary>
		private const string m_videoOS = "http://videoos.net/2/XProtectCSServerCommand";
		/// <summary>
		/// Namespace of recorder commands; used only as the SOAPAction prefix in
		/// PostRecorderRequest.
		/// </summary>
		private const string m_recorderService = "http://videoos.net/2/XProtectCSRecorderCommand";
		/// <summary>
		/// Path appended to the master server host for all server commands.
		/// </summary>
		private const string m_serverObject = "/ServerAPI/ServerCommandService.asmx";
		/// <summary>
		/// Path appended to a recorder's address for recorder commands.
		/// </summary>
		private const string m_recorderObject = "/recordercommandservice/recordercommandservice.asmx";
		/// <summary>
		/// Last error text, returned by GetErrorString; keeps this default until a failure
		/// overwrites it.
		/// </summary>
		private string m_strError = "The system has encountered an unknown error.\r\nIf the problem persists please contact tech support.";
		
		/// <summary>
		/// Session token embedded in every request; GetToken empties it once each Login reply
		/// arrives, and ProcessLoginReply refills it only when the reply holds a token.
		/// </summary>
		private string m_strToken = "";
		/// <summary>
		/// Copy of the token handed out by GetTokenString; set only on a successful parse, so it
		/// keeps the last good token while m_strToken is empty.
		/// </summary>
		private string _currentValidToken = "";
		/// <summary>
		/// Held by GetToken for the whole Login exchange and by GetTokenString, so readers wait for
		/// a renewal in progress.
		/// </summary>
		private object _tokenLock = new Object();
		/// <summary>
		/// Id from the configuration reply, or empty when the reply has no ServerId; prefixes the
		/// guids of the server Online/Offline alerts.
		/// </summary>
		private string _serverID;
		private string m_strMasterServer;
		/// <summary>
		/// Port the matrix listener is running on, or -1 when it is stopped.
		/// </summary>
		private int m_iLastNetMatrixPort = -1;
		private string m_strMatrixPassword = "";
		private string m_strUsername;
		private string m_strInstanceGuid;
		
		/// <summary>
		/// Raises OnNetMatrixCommand for each command received while started by ActivateView.
		/// </summary>
		private NetMatrixImpl m_matrixListener = new NetMatrixImpl();
		/// <summary>
		/// Recorder addresses in the order recorders were accepted; indexed by x in
		/// ProcessConfigReply and handed out as AllServers.
		/// </summary>
		private List<string> m_strHosts = new List<string>();
		private SortedDictionary<string, string> m_strFailoverHosts = new SortedDictionary<string, string>();
		/// <summary>
		/// Recorder address to recorder id; an address seen twice makes the configuration parse
		/// fail.
		/// </summary>
		private SortedDictionary<string, string> m_strPrimaryHosts = new SortedDictionary<string, string>();
		private List<NetEVSRecorder> m_recorders = new List<NetEVSRecorder>();
		/// <summary>
		/// Cameras of all recorders keyed by lower-cased id, with a case-insensitive comparer.
		/// </summary>
		private Dictionary<string, ICamera> m_cameras = new Dictionary<string, ICamera>(StringComparer.CurrentCultureIgnoreCase);
		private List<IHardwareDevice> m_hardwareDevices = new List<IHardwareDevice>();
		private List<IMicrophone> m_mics = new List<IMicrophone>();
		private List<ISpeaker> m_speakers = new List<ISpeaker>();
		
		private List<IAlert> m_alerts = new List<IAlert>();
		private List<ITrigger> m_triggers = new List<ITrigger>();
		private List<IInput> m_inputs = new List<IInput>();
		private List<IRelay> m_relays = new List<IRelay>();
		/// <summary>
		/// True when the configuration reply holds no ServerId; then no server-level status alerts
		/// are built and Protocol returns its legacy label.
		/// </summary>
		private bool m_bIsOldVersion;
		/// <summary>
		/// Set to 1 by PostRequest on a WebException; no shown code sets it back.
		/// </summary>
		private int m_iErrorCode;
		private ICredentials m_credentials = null;
		private IUserRights m_userRights = null;
		/// <summary>
		/// Rebuilt from the NameTable of each parsed reply with the "soap" and "server" prefixes;
		/// null until the first Login reply is parsed, and shared with recorders and layouts
		/// through GetNamespaceManager.
		/// </summary>
		XmlNamespaceManager m_nsManager = null;
		
		/// <summary>
		/// Renews the token every 100 seconds after a successful Login.
		/// </summary>
		private Timer m_timer = null;
		/// <summary>
		/// Counts token-renewal ticks so the log is flushed on every second tick.
		/// </summary>
		private int iFlushCounter;
		/// <summary>
		/// Layout tree loaded by Login; null before it.
		/// </summary>
		private NetDVMSLayoutGroup m_rootGroup;
		
		private LoggerWrapper Logger = LoggerWrapper.GetInstance("NetEVSAdapter", false);
		private string m_strProductName = String.Empty;
		/// <summary>
		/// Matrix recipients by id, case-insensitive; a repeated id makes Dictionary.Add throw.
		/// </summary>
		private Dictionary<string, IRecipient> m_recipients = new Dictionary<string, IRecipient>(StringComparer.CurrentCultureIgnoreCase);
		
        #region Incidents

        /// <summary>
        /// Must be called before Login, which reads the flag once to decide whether to subscribe
        /// and start the status timer.
        /// </summary>
        public void EnableEvents() { _EventsEnabled = true; }
        /// <summary>
        /// Sets the same flag as the parameterless overload.
        /// </summary>
        public void EnableEvents(int iNetcentralPort, string sNetcentralUser, string sNetcentralPassword) { _EventsEnabled = true; }


        /// <summary>
        /// Read only by Login.
        /// </summary>
        bool _EventsEnabled = false;
        /// <summary>
        /// Set after the first SignupForEvents so alert objects are created once, while later calls
        /// only re-subscribe.
        /// </summary>
        bool _statusAlertsMapped = false;
        /// <summary>
        /// Whether a token was held when the current GetToken began; lets ProcessLoginReply fire
        /// Online only when moving from no token to a token.
        /// </summary>
        bool _hadToken = false;
        /// <summary>
        /// Tells every recorder its token is gone; called when the periodic renewal fails.
        /// </summary>
        private void InvalidateRecorderTokens()
        {
            foreach (NetEVSRecorder recorder in m_recorders)
                recorder.LostToken();
        }
        /// <summary>
        /// Server-wide status alerts; they stay null for old servers or until SignupForEvents runs,
        /// so every firing checks for null.
        /// </summary>
        NetEVSAlert _recorderOnAlert;
        NetEVSAlert _recorderOffAlert;

        /// <summary>
        /// Subscribes every recorder to events with the current token and, on the first call only,
        /// adds Online/Offline alerts to m_alerts and hands each recorder its pair.
        /// </summary>
        internal void SignupForEvents()
        {
            // Server-level alerts need _serverID, which old servers lack; their guid is _serverID,
            // a colon and the status constant.
            if (!_statusAlertsMapped && !m_bIsOldVersion)
            {
                _recorderOnAlert = new NetEVSAlert();
                _recorderOnAlert.Guid = _serverID + ":" + OcularisGuids.GOT_STATUS_CONNECTION;
                _recorderOnAlert.History = false;
                _recorderOnAlert.Fires = true;
                _recorderOnAlert.Category = AlertCategory.CAT_SYSTEM;
                _recorderOnAlert.DisplayName = "Online";
                m_alerts.Add(_recorderOnAlert);

                _recorderOffAlert = new NetEVSAlert();
                _recorderOffAlert.Guid = _serverID + ":" + OcularisGuids.LOST_STATUS_CONNECTION;
                _recorderOffAlert.History = false;
                _recorderOffAlert.Fires = true;
                _recorderOffAlert.Category = AlertCategory.CAT_SYSTEM;
                _recorderOffAlert.DisplayName = "Offline";
                m_alerts.Add(_recorderOffAlert);

            }
            // Each call re-subscribes every recorder, but the per-recorder alerts below are
            // created only on the first call.
            foreach (NetEVSRecorder recorder in m_recorders)
            {
                recorder.SignupForEvents(m_strToken);
                if (!_statusAlertsMapped)
                {
                    NetEVSAlert onlineAlert = new NetEVSAlert();
                    // Guid is the recorder guid, a colon and the status constant, matching the
                    // server-level alerts' format.
                    onlineAlert.Guid = recorder.GetGuid() + ":" + OcularisGuids.GOT_STATUS_CONNECTION;
                    onlineAlert.History = false;
                    onlineAlert.Fires = true;
                    onlineAlert.Category = AlertCategory.CAT_SYSTEM;
                    onlineAlert.DisplayName = recorder.Name + " Online";
                    m_alerts.Add(onlineAlert);
        
                    NetEVSAlert offlineAlert = new NetEVSAlert();
                    offlineAlert.Guid = recorder.GetGuid() + ":" + OcularisGuids.LOST_STATUS_CONNECTION;
                    offlineAlert.History = false;
                    offlineAlert.Fires = true;
                    offlineAlert.Category = AlertCategory.CAT_SYSTEM;
                    offlineAlert.DisplayName = recorder.Name + " Offline";
                    m_alerts.Add(offlineAlert);

                    recorder.OnlineAlert = onlineAlert;
                    recorder.OfflineAlert = offlineAlert;
                }
            }
            _statusAlertsMapped = true;
        }

        Timer _checkConnectionTimer;
        /// <summary>
        /// Does nothing while no token is held; any recorder failing a 10-second status check is
        /// re-subscribed with the current token.
        /// </summary>
        internal void CheckRecorderStatus()
        {
            if (m_strToken == string.Empty) 
                return;
                
            foreach (NetEVSRecorder recorder in m_recorders)
            {
                if (!recorder.CheckStatus(10000))
                    recorder.SignupForEvents(m_strToken);
            }
        }

        /// <summary>
        /// Posts QueryChanges with a 10-second timeout and returns the Id of each Change in the
        /// reply; a non-XML reply gives an empty list and exceptions are logged and also give
        /// whatever ids were collected so far.
        /// </summary>
        private List<string> QueryChanges(DateTime dtLastCheckTime)
        {
            List<string> ret = new List<string>();
            try
            {
                TimeSpan timeSpan = new TimeSpan(0, 0, 10);
                // The start of the change window is two minutes before the current UTC time.
                DateTime dtLast = DateTime.UtcNow - TimeSpan.FromMinutes(2);
                string content = m_soapStart;
                content += "<QueryChanges xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
                content += "<token>" + m_strToken + "</token>";
                // Builds the timestamp as "s" format plus unpadded milliseconds, so 7 ms gives
                // "...:ss.7Z" and 123 ms gives "...:ss.123Z".
                content += "<changesFrom>" + dtLast.ToString("s") + "." + dtLast.Millisecond.ToString() + "Z" + "</changesFrom>";
                content += "</QueryChanges>";
                content += m_soapEnd;
                string result = PostServerRequest("QueryChanges", content, timeSpan);

                if (result.StartsWith("<?xml"))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(result);
                    // The "server" and "soap" prefixes resolve only if m_nsManager was already
                    // built by an earlier reply.
                    XmlNodeList nodelist = xmlDoc.SelectNodes("//soap:Envelope/soap:Body/server:QueryChangesResponse/server:QueryChangesResult/server:Change", m_nsManager);
                    foreach (XmlNode node in nodelist)
                    {
                        string strGuid = XmlUtil.GetStringValue(node, "server:Id", m_nsManager);
                        ret.Add(strGuid);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.WriteLine(e);
            }
            return ret;
        }
        #endregion
        //////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.CreateCredentialCache()
		//////////////////////////////////////////////////////////////////
		// Arguments:	host - Host name or IP Address of NetEVS Server
		//				user - User name for NetEVS
		//				pass - Password for user
		//				auth - Type of authentication (Basic, NTLM, Digest)
		// Description:	Creates the proper credentials based on the 
		//				authentication type to be used in subsequent requests.
		//////////////////////////////////////////////////////////////////
		private void CreateCredentialCache(string host, string user, string pass, Authentication auth)
		{
			CredentialCache crds = new CredentialCache();
			//password must be in plain text
			
			if (auth == Authentication.AUTH_BASIC)
			{
				NetworkCredential netCred = new NetworkCredential(user, pass);
				crds.Add(new Uri("http://" + host), "Basic", netCred);
				m_credentials = crds;
			}
			else if (auth == Authentication.AUTH_NTLM)
			{
				NetworkCredential netCred = new NetworkCredential(user, pass);
				crds.Add(new Uri("http://" + host), "NTLM", netCred);
				// The same credential is also offered for Negotiate on the same prefix.
				crds.Add(new Uri("http://" + host), "Negotiate", netCred);	//support windows 7/vista
				m_credentials = crds;
			}
			else
				m_credentials = CredentialCache.DefaultNetworkCredentials;
		}
		//////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.GetNamespaceManager()
		//////////////////////////////////////////////////////////////////
		// Description:	Returns the current namespace manager for XML parsing
		//////////////////////////////////////////////////////////////////
		public XmlNamespaceManager GetNamespaceManager()
		{
			return m_nsManager;
		}
		//////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.GetTokenString()
		//////////////////////////////////////////////////////////////////
		// Description:	Returns the current token from the NVR
		//////////////////////////////////////////////////////////////////
		public string GetTokenString()
		{
			// Takes the same lock as GetToken, so a caller blocks until a renewal in progress
			// finishes.
			lock(_tokenLock)
				return _currentValidToken;
		}
		//////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.GetServerNS()
		//////////////////////////////////////////////////////////////////
		// Description:	Returns the xmlns string used for soap formatting.
		//////////////////////////////////////////////////////////////////
		public string GetServerNS()
		{
			return m_videoOS;
		}

        /// <summary>
        /// Wraps a caller fragment in the envelope inside a command element in the server
        /// namespace, adding the current token first; the fragment is inserted unescaped, so it
        /// must already be valid XML.
        /// </summary>
        public string PostSoapRequest(string command, string request, TimeSpan timeout)
        {
            string strContent = m_soapStart;
            strContent += "<" + command + " xmlns=\"http://videoos.net/2/XProtectCSServerCommand\"><token>" + m_strToken + "</token>" + request + "</" + command + ">";
            strContent += "</soap:Body></soap:Envelope>\r\n\r\n";

            return PostRequest(m_strMasterServer, m_serverObject, m_videoOS, command, strContent, timeout);
        }

        /// <summary>
        /// The caller supplies the whole envelope; nothing is added.
        /// </summary>
        public string PostRawSoapRequest(string command, string request, TimeSpan timeout)
        {
            return PostRequest(m_strMasterServer, m_serverObject, m_videoOS, command, request, timeout);
        }

        /// <summary>
        /// Sends a complete envelope to the master server's command path.
        /// </summary>
        internal string PostServerRequest(string command, string request, TimeSpan timeout)
        {
            return PostRequest(m_strMasterServer, m_serverObject, m_videoOS, command, request, timeout);
        }

        /// <summary>
        /// Sends a complete envelope to the recorder's own address and command path, using the
        /// recorder SOAPAction namespace.
        /// </summary>
        internal string PostRecorderRequest(NetEVSRecorder recorder, string command, string request, TimeSpan timeout)
        {
            return PostRequest(recorder.GetAddress(), m_recorderObject, m_recorderService, command, request, timeout);
        }
        
		//////////////////////////////////////////////////////////////////
		// Method:		NetEVSAdapter.PostRequest()
		//////////////////////////////////////////////////////////////////
		// Argument:	command - soap command
		//				request - soap content to post
		//////////////////////////////////////////////////////////////////
		// Description:	Posts a constructed POST string via http.
		//////////////////////////////////////////////////////////////////
		private string PostRequest(string server, string strObject, string strService, string command, string request, TimeSpan timeout)
		{
			// Returns the reply body on success, the numeric HTTP status as a string when the
			// server answered with an error, null when a WebException came with no response, or
			// the exception message for other failures; callers tell them apart by the "<?xml"
			// prefix.
			string strResponse = "";
			try
            {
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create("http://" + server + strObject);
                webRequest.Proxy = GlobalProxySetting.m_httpWebRequest.Proxy;
                // Credentials come from the last CreateCredentialCache, or null after Detect.
                webRequest.Credentials = m_credentials;
				webRequest.AllowAutoRedirect = true;
				// Timeout is in whole milliseconds, cast from the TimeSpan.
				webRequest.Timeout = (int)timeout.TotalMilliseconds;
				webRequest.Method = "POST";
				// SOAPAction is quoted and formed as namespace, slash and command name.
				webRequest.Headers.Add("SOAPAction", "\""+ strService + "/" + command+"\"");
				webRequest.ContentType = "text/xml; charset=utf-8"; 
	
				// Content-Length is the UTF-8 byte count, not the character count, so non-ASCII
				// text in the request is measured correctly.
				byte[] data = Encoding.UTF8.GetBytes( request );
				webRequest.ContentLength = data.Length;
				// The request stream is closed before GetResponse so the body is fully sent.
				using (Stream reqPostStream = webRequest.GetRequestStream())
					reqPostStream.Write(data, 0, data.Length);


				using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
				using (StreamReader sr = new StreamReader( response.GetResponseStream() ))
					strResponse = sr.ReadToEnd();

				return strResponse;
			}
			catch (WebException e)
			{
				// A WebException from an HTTP error status still carries the response, which
				// supplies the code below.
				HttpWebResponse _response = e.Response as HttpWebResponse;
				if (_response != null)
				{
					m_strError = e.Message;
					m_iErrorCode = 1;
					if (e.Response != null)
					   Logger.WriteLine("WebException-status code: " + ((HttpWebResponse)e.Response).StatusCode + " Descrip: " + ((HttpWebResponse)e.Response).StatusDescription);
					Logger.WriteLine("WebException-response: " + strResponse);
					// Turns the status into its number, for example Unauthorized gives "401",
					// which Detect looks for.
					string strStatus = ((int)_response.StatusCode).ToString();
					_response.Close();
					return strStatus;
				}
				// No response, such as a timeout or refused connection, falls through to return
				// null; GetToken reports that as a timeout.
				m_strError = e.Message;
				m_iErrorCode = 1;
				Logger.WriteLine(e);
			}
			catch (Exception e)
			{
				m_strError = e.Message;
				Logger.WriteLine(e);
				// The message does not start with "<?xml", so callers treat it as a failure.
				return e.Message;
			}
			return null;
		}
		//////////////////////////////////////////////////////////////////
		// Method:		NetEVSAdapter.ProcessLoginReply()
		//////////////////////////////////////////////////////////////////
		// Argument:	strLoginReply - raw xml returned from Login call
		//////////////////////////////////////////////////////////////////
		// Description:	parses loginreply for token and stores token
		//////////////////////////////////////////////////////////////////
		private void ProcessLoginReply(string strLoginReply)
		{
			// Rebuilds m_nsManager from this reply, then reads the Token; a missing token node
			// throws, is only traced, and leaves m_strToken empty for GetToken to detect.
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(strLoginReply);
				m_nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
                m_nsManager.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
				m_nsManager.AddNamespace("server", m_videoOS);
                
				XmlNode tokenNode = xmlDoc.SelectSingleNode("//soap:Envelope/soap:Body/server:LoginResponse/server:LoginResult/server:Token", m_nsManager);
				m_strToken = tokenNode.InnerText;
				// The only place _currentValidToken changes.
				this._currentValidToken = this.m_strToken;
				// Fires Online when a token is obtained and none was held when GetToken started;
				// nothing fires if events were never signed up.
				if (!_hadToken && _recorderOnAlert != null)
				    _recorderOnAlert.FireAlert();
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
		}

        /// <summary>
        /// Fires the server Offline alert if it exists; called on every failed GetToken, so each
        /// failed renewal fires it again.
        /// </summary>
        private void WentOffline()
        {
            if (_recorderOffAlert != null)
                _recorderOffAlert.FireAlert();
        }
        //////////////////////////////////////////////////////////////////
		// Method:		NetEVSAdapter.GetToken()
		//////////////////////////////////////////////////////////////////
		// Description:	Retrieve new token or keep alive.
		//////////////////////////////////////////////////////////////////
		private bool GetToken(TimeSpan timeOut)
		{
			// Sends Login with this instance's guid and the current token (empty on first login)
			// to obtain a new or renewed token; returns true only when a token was parsed.
			try
			{
			    // The whole exchange runs under the lock, so timer renewals, GetLoginToken and
			    // GetTokenString calls are serialized.
			    lock(_tokenLock)
			    {
			        // Captured before the reply arrives so ProcessLoginReply can tell a fresh
			        // login from a renewal.
			        _hadToken = m_strToken != string.Empty;
				    string strTempToken = m_strToken;
				    string strRequest = m_soapStart;
				    strRequest += "<Login xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
				    strRequest += "<instanceId>" + m_strInstanceGuid + "</instanceId>";
                    strRequest += "<currentToken>" + strTempToken + "</currentToken>";
				    strRequest += "</Login>";
				    strRequest += m_soapEnd;
	                		
				    string strReply = PostServerRequest("Login", strRequest, timeOut);
				    // Cleared only once the reply is in, so other threads keep the current token meanwhile.
				    m_strToken = string.Empty;
				    // Null means no HTTP response came back at all.
				    if (strReply == null)
				    {
					    m_strError = "Connection Timed Out";
					    WentOffline();
					    return false;
				    }
				    // An HTTP status string or exception message from PostRequest.
				    if (!strReply.StartsWith("<?xml"))
				    {
				        WentOffline();
				        return false;
				    }
				    ProcessLoginReply(strReply);
				    // ProcessLoginReply swallows its own errors, so an empty token is the only
				    // sign the reply held none.
				    if (m_strToken == string.Empty)
				    {
				        WentOffline();
				        return false;
				    }
				}
			}
			catch (Exception e)
			{
				m_strError = e.Message;
				Logger.WriteLine(e);
			    WentOffline();
				return false;
			}
			return true;
		}

		//////////////////////////////////////////////////////////////////
		// Method:		NetEVSAdapter.ProcessConfigReply(string strReply)
		//////////////////////////////////////////////////////////////////
		// Argument:	strReply - raw xml returned from GetConfiguration call
		//////////////////////////////////////////////////////////////////
		// Description:	parses GetConfigurationResponse and fills out structures
		//////////////////////////////////////////////////////////////////
		private bool ProcessConfigReply(string strReply)
		{
			// Counts accepted recorders; it indexes m_strHosts at the address added for the
			// current recorder.
			int x = 0;
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(strReply);
				
				m_nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
                m_nsManager.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                m_nsManager.AddNamespace("server", m_videoOS);
				
				// The presence of any ServerId element marks a newer server; its absence sets the
				// old-version flag used by SignupForEvents and Protocol.
				XmlNodeList serverIDs = xmlDoc.GetElementsByTagName("ServerId");
				if (serverIDs.Count > 0)
				{
				    _serverID = xmlDoc.SelectSingleNode("//soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:ServerId", m_nsManager).InnerText;
				    m_bIsOldVersion = false;
				}
				else
				{
				    _serverID = "";
				    m_bIsOldVersion = true;
				}

				//do recorders first - cameras, mics, and speakers, triggers
				//are the only things we really care about
				foreach (XmlNode recorderNode in xmlDoc.SelectNodes("//soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:Recorders/server:RecorderInfo", m_nsManager))
				{
					// A recorder whose Parse returns false is skipped along with its cameras,
					// devices and inputs.
					NetEVSRecorder recorder = new NetEVSRecorder();
					
					if (recorder.Parse(this, recorderNode, m_nsManager))
					{
						m_recorders.Add(recorder);

						foreach (ICamera camera in recorder.Cameras())
							m_cameras.Add(camera.GetID().ToLower(), camera);
						m_hardwareDevices.AddRange(recorder.HardwareDevices());
						m_relays.AddRange(recorder.Relays());
						m_mics.AddRange(recorder.Microphones());
						m_speakers.AddRange(recorder.Speakers());
						string strRecorderGuid = XmlUtil.GetStringValue(recorderNode, "server:RecorderId", m_nsManager);
						
						// Added before the duplicate check so m_strHosts[x] is this recorder's
						// address.
						m_strHosts.Add(recorder.GetAddress());
						
						// A repeated address is recorded in m_strError and the throw makes the
						// whole parse return false, so Login fails.
						if (m_strPrimaryHosts.ContainsKey(m_strHosts[x]))
						{
							m_strError = "Two Recorders on the Management Server with the same IP Address exist: " + 
								m_strHosts[x];
							throw new Exception("Two Recorders on the Management Server with the same IP Address exist: " + 
								m_strHosts[x]);
						}
						
						m_strPrimaryHosts.Add(m_strHosts[x], strRecorderGuid);
						// Each recorder's inputs are appended to the shared list.
						ParseInputs(recorderNode.SelectSingleNode("./server:Inputs", m_nsManager));
						
						
						x++;
					}
				}
				//global entries
				ParseAlerts(xmlDoc.SelectSingleNode("/soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:AlertTypes", m_nsManager));
			    ParseRecipients(xmlDoc.SelectSingleNode("/soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult", m_nsManager));
			    ParseDeviceMappings(xmlDoc.SelectSingleNode("soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:DeviceMappings", m_nsManager));
				ParseTriggers(xmlDoc.SelectSingleNode("/soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:EventTypes", m_nsManager));
				// A failure parsing user rights falls back to restrictive rights instead of
				// failing the configuration.
				try
				{
					m_userRights = Veldezo.UserRights.Parse(xmlDoc.SelectSingleNode("/soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:ApplicationAccess/server:SmartClientSecurity", m_nsManager), m_nsManager);
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.WriteLine("Error parsing user rights: " + e.Message);
					m_userRights = Veldezo.UserRights.CreateRestrictive();
					Logger.WriteLine(e);
				}
			}
			catch (Exception e)
			{
				Logger.WriteLine(e);
				return false;
			}
			return true;
		}

        private void ParseDeviceMappings(XmlNode node)
        {
            // Builds id lookups of speakers, mics and alerts, then for each mapping whose DeviceA
            // is a known camera attaches DeviceB as a speaker, else a mic, else an alert; the
            // first match wins and the first item is taken when an id repeats.
            ILookup<string, ISpeaker> speakers = (from speaker in this.m_speakers
                                                  select speaker).ToLookup(s => s.GetID());
            ILookup<string, IMicrophone> mics = (from mic in this.m_mics
                                                 select mic).ToLookup(m => m.GetID());
            ILookup<string, IAlert> alerts = (from alert in this.m_alerts
                                              select alert).ToLookup(a => a.GetID());
            foreach (XmlNode mappingNode in node.SelectNodes("server:DeviceMappingInfo", m_nsManager))
            {
                ICamera camera;
                // this is inefficient for large deployments
                // it's n x (number of mapping x the number of cameras x 2)
                string strDeviceA = XmlUtil.GetStringValue(mappingNode, "server:DeviceA", m_nsManager);
                string strDeviceB = XmlUtil.GetStringValue(mappingNode, "server:DeviceB", m_nsManager);
                // The camera match is case-insensitive through m_cameras' comparer, while the
                // lookups on DeviceB compare ids exactly.
                if (m_cameras.TryGetValue(strDeviceA, out camera))
                {
                    // The cast requires every camera in m_cameras to be a NetEVSCamera, as
                    // ProcessConfigReply's recorders supply.
                    if (speakers.Contains(strDeviceB)) ((NetEVSCamera)camera).AddSpeaker(speakers[strDeviceB].First());
                    else if (mics.Contains(strDeviceB)) ((NetEVSCamera)camera).AddMic(mics[strDeviceB].First());
                    else if (alerts.Contains(strDeviceB)) ((NetEVSCamera)camera).AddAlert(alerts[strDeviceB].First());
                }
            }
        }
		private void ParseTriggers(XmlNode node)
		{
			// Each EventTypeInfo that parses becomes a trigger; a failed one is traced and
			// skipped.
			foreach (XmlNode triggerNode in node.SelectNodes("server:EventTypeInfo", m_nsManager))
			{
				NetEVSTrigger trigger = new NetEVSTrigger();
				if (trigger.Parse(this, triggerNode, m_nsManager))
					m_triggers.Add(trigger);
				else
					System.Diagnostics.Trace.WriteLine("Error parsing trigger: " + triggerNode.InnerXml);
			}
		}
		//////////////////////////////////////////////////////////////////
		// Method:		NetEVSAdapter.GetConfiguration()
		//////////////////////////////////////////////////////////////////
		// Description:	Gets the configuration from the e-vs system.
		//////////////////////////////////////////////////////////////////
		private bool GetConfiguration(TimeSpan timeOut)
		{
			// Requests the configuration with the current token, fetches product info, then parses
			// the reply; any exception is recorded in m_strError and gives false.
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<GetConfiguration xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
                strRequest += "<token>" + m_strToken + "</token>";
                strRequest += "</GetConfiguration>";
                strRequest += m_soapEnd;

				string strReply = PostServerRequest("GetConfiguration", strRequest, timeOut);
				if (!strReply.StartsWith("<?xml"))
					return false;

				// Runs before ProcessConfigReply, so it still uses the namespace manager built
				// from the Login reply; an exception here also makes GetConfiguration fail.
				ParseProductInfo(timeOut);

				return ProcessConfigReply(strReply);
			}
			catch (Exception e)
			{
				m_strError = e.Message;
				Logger.WriteLine(e);
				return false;
			}
		}
		
		/// <summary>
		/// Sends GetProductInfo and stores a short product label from ProductName; a non-XML reply
		/// leaves the label empty, and exceptions go to the caller.
		/// </summary>
		private void ParseProductInfo(TimeSpan timeOut)
		{
			string strRequest = m_soapStart;
			strRequest += "<GetProductInfo xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
			strRequest += "<token>" + m_strToken + "</token>";
			strRequest += "</GetProductInfo>";
			strRequest += m_soapEnd;
			
			
			string strReply = PostServerRequest("GetProductInfo", strRequest, timeOut);
			if (!strReply.StartsWith("<?xml"))
				return;
			
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(strReply);
			XmlNode nameNode = xmlDoc.SelectSingleNode("//soap:Envelope/soap:Body/server:GetProductInfoResponse/server:GetProductInfoResult/server:ProductName", m_nsManager);
			if (nameNode != null)
				ProcessProductName(nameNode.InnerText);
		}
		
		/// <summary>
		/// Checks the known labels in a fixed order and stores the first contained one, so a name
		/// holding two labels yields the earlier-checked one; an unmatched name is stored whole.
		/// </summary>
		private void ProcessProductName(string fullName)
		{
			if (fullName.Contains("RC-E"))
			{
				m_strProductName = "RC-E";
			}
			else if (fullName.Contains("RC-L"))
			{
				m_strProductName = "RC-L";
			}
			else if (fullName.Contains("Corporate"))
			{
				m_strProductName = "Corporate";
			}
			else if (fullName.Contains("Expert"))
			{
				m_strProductName = "Expert";
			}
			else
			{
				m_strProductName = fullName;
			}
		}
		
		//////////////////////////////////////////////////////////////////
		// Method:		NetEVSAdapter.InvokePTZPreset()
		//////////////////////////////////////////////////////////////////
		// Description:	Sets the specified preset as the current position for this camera.
		//////////////////////////////////////////////////////////////////
		internal void InvokePTZPreset(NetEVSRecorder recorder, NetEVSPreset preset)
		{
			// Sends PresetMoveTo to the owning recorder for the preset's parent camera, using the
			// preset id as its name; the reply is ignored and exceptions are logged.
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<PresetMoveTo xmlns=\"http://videoos.net/2/XProtectCSRecorderCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<deviceId>" + preset.m_parentCam.GetID() + "</deviceId>";
                strRequest += "<presetName>" + preset.GetID() + "</presetName>";
				strRequest += "</PresetMoveTo>";
				strRequest += m_soapEnd;
				
				PostRecorderRequest(recorder,"PresetMoveTo", strRequest, TimeSpan.FromSeconds(5));
			}
			catch (Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		
		/// <summary>
		/// Sends OutputTrigger to the relay's recorder with the duration in microseconds; for
		/// example 1.5 s gives 1500 ms times 1000, that is 1500000, and the reply is only traced.
		/// </summary>
		internal void PulseRelay(NetEVSRelay relay, TimeSpan timespan)
		{
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<OutputTrigger xmlns=\"http://videoos.net/2/XProtectCSRecorderCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<deviceId>" + relay.GetID() + "</deviceId>";
				strRequest += "<duration><MicroSeconds>" + (timespan.TotalMilliseconds * 1000) + "</MicroSeconds></duration>";
				strRequest += "</OutputTrigger>";
				strRequest += m_soapEnd;
	                
				string res = PostRecorderRequest(relay.ParentRecorder,"OutputTrigger", strRequest, TimeSpan.FromSeconds(5));
				System.Diagnostics.Trace.WriteLine(res);
			}
			catch (Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		/// <summary>
		/// Sends OutputActivate for the relay to its recorder; the reply is ignored and exceptions
		/// are logged.
		/// </summary>
		internal void ActivateRelay(NetEVSRelay relay)
		{
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<OutputActivate xmlns=\"http://videoos.net/2/XProtectCSRecorderCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<deviceId>" + relay.GetID() + "</deviceId>";
				strRequest += "</OutputActivate>";
				strRequest += m_soapEnd;
	                
				PostRecorderRequest(relay.ParentRecorder,"OutputActivate", strRequest, TimeSpan.FromSeconds(5));
			}
			catch(Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		/// <summary>
		/// Sends OutputDeactivate for the relay to its recorder; the reply is ignored and
		/// exceptions are logged.
		/// </summary>
		internal void DeactivateRelay(NetEVSRelay relay)
		{
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<OutputDeactivate xmlns=\"http://videoos.net/2/XProtectCSRecorderCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<deviceId>" + relay.GetID() + "</deviceId>";
				strRequest += "</OutputDeactivate>";
				strRequest += m_soapEnd;
	                
				PostRecorderRequest(relay.ParentRecorder,"OutputDeactivate", strRequest, TimeSpan.FromSeconds(5));
			}
			catch(Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		/// <summary>
		/// Sends EventTrigger to the management server with the trigger's id; the reply is ignored.
		/// </summary>
		internal void ActivateTrigger(NetEVSTrigger trigger)
		{
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<EventTrigger xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<eventId>" + trigger.GetID() + "</eventId>";
				strRequest += "</EventTrigger>";
				strRequest += m_soapEnd;
	                
				PostServerRequest("EventTrigger", strRequest, TimeSpan.FromSeconds(5));
			}
			catch(Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		
		/// <summary>
		/// Sends the same EventTrigger command with the alert's id as the event id.
		/// </summary>
		internal void ActivateTrigger(NetEVSAlert alert)
		{
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<EventTrigger xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<eventId>" + alert.GetID() + "</eventId>";
				strRequest += "</EventTrigger>";
				strRequest += m_soapEnd;
	                
				PostServerRequest("EventTrigger", strRequest, TimeSpan.FromSeconds(5));
			}
			catch (Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		
		/// <summary>
		/// Every AlertTypeInfo becomes a global alert in m_alerts; no parse result is checked.
		/// </summary>
		internal void ParseAlerts(XmlNode node)
		{
			foreach (XmlNode alertNode in node.SelectNodes("server:AlertTypeInfo", m_nsManager))
			{
				NetEVSAlert alert = new NetEVSAlert();
				alert.ParseGlobalEvent(alertNode, m_nsManager, this); 
				m_alerts.Add(alert);
			}
		}
		
		/// <summary>
		/// Every InputInfo becomes an input in m_inputs; no parse result is checked.
		/// </summary>
		internal void ParseInputs(XmlNode node)
		{
			foreach (XmlNode inputNode in node.SelectNodes("server:InputInfo", m_nsManager))
			{
				NetEVSInput input = new NetEVSInput();
				input.Parse(inputNode, m_nsManager); 
				m_inputs.Add(input);
			}
		}

		/// <summary>
		/// Grants log-off regardless of arguments.
		/// </summary>
		public bool GetClientLogOffPrivilege(string username, string password, byte type)
		{
			return true;
		}

		/// <summary>
		/// Order matters: credentials before the token, the token before the configuration because
		/// that request embeds it, and the configuration before the layout tree, which uses
		/// m_nsManager; any failed step returns ERROR_INVALID.
		/// </summary>
		public LoginResult Login(string host, string user, string pass, Authentication auth, TimeSpan timeout)
		{
			Logger.WriteLine("host: " + host + ", user: " + user + ", auth: " + auth);
			// A fresh instance guid per Login is sent with every token request.
			m_strInstanceGuid = Guid.NewGuid().ToString();
			m_strMasterServer = host;
			m_strUsername = user;
            
            CreateCredentialCache(host, user, pass, auth);

            DateTime beforeCall = DateTime.UtcNow;
			if (!GetToken(timeout))
			{
				Logger.WriteLine("error retrieving token");
			    return LoginResult.ERROR_INVALID;
			}

			// The configuration calls get what remains of the budget, for example a 30-second
			// timeout with a 4-second token call leaves 26 seconds.
			TimeSpan diff = DateTime.UtcNow - beforeCall;
			if (!GetConfiguration(TimeSpan.FromMilliseconds(timeout.TotalMilliseconds - diff.TotalMilliseconds)))
			{
				Logger.WriteLine("error retrieving configuration");
				return LoginResult.ERROR_INVALID;
			}

			m_rootGroup = new NetDVMSLayoutGroup();
			// Requires the namespace manager built by the configuration reply.
			m_rootGroup.Load(this, m_nsManager);

			m_matrixListener.OnNewCommand += new NetMatrixImpl.NewCommand(OnNetMatrixCommand);

			// Starts token renewal every 100 seconds.
			m_timer = new System.Timers.Timer(TimeSpan.FromSeconds(100).TotalMilliseconds);
			m_timer.AutoReset = true;
			m_timer.Elapsed += new ElapsedEventHandler(m_timer_Elapsed);
			m_timer.Start();

			Logger.WriteLine("success");
			
			if (_EventsEnabled)
			{
                SignupForEvents();
                // When events are enabled, recorder status is checked every 30 seconds.
                _checkConnectionTimer = new Timer(30000);
                _checkConnectionTimer.AutoReset = true;
                _checkConnectionTimer.Elapsed += new ElapsedEventHandler(_checkConnectionTimer_Elapsed);
                _checkConnectionTimer.Start();
			}
			return LoginResult.Success;
		}

        /// <summary>
        /// Runs on a timer thread; forwards to CheckRecorderStatus.
        /// </summary>
        void _checkConnectionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CheckRecorderStatus();
        }

		/// <summary>
		/// Runs on a timer thread every 100 seconds; the counter flushes the log on every second
		/// tick, and a failed renewal tells all recorders their token is gone.
		/// </summary>
		private void m_timer_Elapsed(object sender, ElapsedEventArgs e)
		{
		    // First tick: 0 is not above 0 and becomes 1; second tick: 1 is above 0, so the log
		    // flushes and the counter resets to 0.
		    if (iFlushCounter++ > 0)
		    {
				Logger.WriteLine("Flushing Log(" + m_strMasterServer + ") ", ZaldaliaLogger.LogLevels.L_DEBUG);
	            Logger.FlushToLog();
	            iFlushCounter = 0;
	        }
			if (!GetToken(TimeSpan.FromSeconds(10)))
			{
                InvalidateRecorderTokens();
			}
		}
		//////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.GetErrorString()
		//////////////////////////////////////////////////////////////////
		// Description:	Returns the string representation of the last error seen.
		//////////////////////////////////////////////////////////////////
		public string GetErrorString()
		{
			return m_strError;
		}
		//////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.GetErrorCode()
		//////////////////////////////////////////////////////////////////
		// Description:	Returns the error code associated with the last error.
		//////////////////////////////////////////////////////////////////
		public int GetErrorCode()
		{
			return m_iErrorCode;
		}

		public string Protocol()
		{
			return GetProtocolByVersion();
		}

		public IEnumerable<ICamera> Cameras()
		{
			return m_cameras.Values;
		}

        public IEnumerable<IHardwareDevice> HardwareDevices()
		{
			return m_hardwareDevices;
		}

		public IEnumerable<IMicrophone> Mics()
		{
			return m_mics;
		}

		public IEnumerable<ISpeaker> Speakers()
		{
			return m_speakers;
		}

		/// <summary>
		/// Old servers get a fixed legacy label; newer ones get the stored product label, or a
		/// default label when product info gave none.
		/// </summary>
		string GetProtocolByVersion()
		{
			if (m_bIsOldVersion)
				return "NetEVS";

			if (m_strProductName != string.Empty)
				return m_strProductName;
			return "RC-E";
		}
        
		//////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.StopPTZPatrol()
		//////////////////////////////////////////////////////////////////
		// Description:	Calls PTZMoveStop for posted camera.
		//////////////////////////////////////////////////////////////////
		public void StopPTZPatrol(NetEVSRecorder parentRecorder, string cameraGuid)
		{
			// Sends PTZMoveStop for the given camera id to its recorder; the reply is ignored and
			// exceptions are logged.
			try
			{
				string strRequest = m_soapStart;
				strRequest += "<PTZMoveStop xmlns=\"http://videoos.net/2/XProtectCSRecorderCommand\">";
				strRequest += "<token>" + m_strToken + "</token>";
				strRequest += "<deviceId>" + cameraGuid + "</deviceId>";
				strRequest += "</PTZMoveStop>";
				strRequest += m_soapEnd;
	                
				PostRecorderRequest(parentRecorder,"PTZMoveStop", strRequest, TimeSpan.FromSeconds(5));
			}
			catch (Exception e)
			{
				Logger.WriteLine(e);
			}
		}
		
		public IEnumerable<ITrigger> Triggers()
		{
			return m_triggers;
		}

        public IEnumerable<IInput> Inputs()
		{

			return m_inputs;
		}

        public IEnumerable<IRelay> Relays()
		{
			return m_relays;
		}
        
        public IEnumerable<IAlert> Alerts()
		{
			return m_alerts;
		}

        public void Logout()
        {
            // Closes pooled HTTP connections to the master server so later requests open new ones;
            // errors there are traced and logged.
            if (!String.IsNullOrEmpty(m_strMasterServer))
            {
                try
                {
                    ServicePoint sp = ServicePointManager.FindServicePoint("http://" + m_strMasterServer, null);
                    if (sp != null)
                        sp.CloseConnectionGroup(String.Empty);    // close all connections to the server
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceError("Error closing connection group on ES host " + m_strMasterServer + " : " + e.Message);
                    Logger.WriteLine(e);
                }
                Logger.WriteLine("logout");
            }
            
            if (m_matrixListener != null)
            {
                // The listener is stopped and dropped, so ActivateView needs a new Login after
                // this.
                m_matrixListener.Stop();
                m_matrixListener = null;
            }
                
            // Both timers are stopped, unhooked and disposed so no further renewals or status
            // checks start.
            if (_checkConnectionTimer != null)
            {
                _checkConnectionTimer.Stop();
                _checkConnectionTimer.Elapsed -= new ElapsedEventHandler(_checkConnectionTimer_Elapsed);
                _checkConnectionTimer.Close();
                _checkConnectionTimer.Dispose();
                _checkConnectionTimer = null;
            }
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Elapsed -= new ElapsedEventHandler(m_timer_Elapsed);
                m_timer.Close();
                m_timer.Dispose();
                m_timer = null;
            }
        }

        /// <summary>
        /// Looks up by lower-cased id and returns null when unknown; a null id throws.
        /// </summary>
        public ICamera GetCameraById(string id)
        {
            if (m_cameras.ContainsKey(id.ToLower()))
            {
                return m_cameras[id.ToLower()];
            }
            return null;
        }

		public string GetName()
		{
			return "NetEVS";
		}

		/// <summary>
		/// Returns one entry with the user, master server, a read-only copy of the recorder
		/// addresses and a freshly renewed token.
		/// </summary>
		public IList<HeimdallData> GetHeimdallData()
		{
			List<HeimdallData> dataResult = new List<HeimdallData>(1);
			HeimdallData data = new HeimdallData();
			
			data.UserName = m_strUsername;
			data.MasterServer = m_strMasterServer;
			data.AllServers = new List<string>(m_strHosts).AsReadOnly();
			data.Token = GetLoginToken();
			dataResult.Add(data);
			
			return dataResult;
			
		}
		
		/// <summary>
		/// Renews first, blocking up to 10 seconds, and returns an empty string if renewal failed.
		/// </summary>
		private string GetLoginToken()
		{
            GetToken(TimeSpan.FromSeconds(10));
			return m_strToken;
		}

		public void CheckEVSFailoverHost()
		{
			UpdateFailoverRecorderInfo();
		}
		
		/// <summary>
		/// Re-fetches the configuration and, for each known recorder whose WebServerUri host
		/// differs from its address, records the trimmed URI as its failover host; a non-XML reply
		/// is ignored, and XML errors go to the caller.
		/// </summary>
		public void UpdateFailoverRecorderInfo()
        {
			string strFailover = "";
			char[] delimiterChars = { '/' };
            string toTrim = "";
			string strValue = "";
		    //from GetConfiguration:
			string content = m_soapStart;
			content = m_soapStart;
			content += "<GetConfiguration xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
			content += "<token>" + m_strToken + "</token>";
			content += "</GetConfiguration>";
			content += m_soapEnd;

			string strReply = PostServerRequest("GetConfiguration", content, TimeSpan.FromSeconds(60));

            // If we no longer have a token, get out of here quickly.
            if (strReply == null)
                return;

			if (strReply.StartsWith("<?xml"))
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(strReply);
				// Rebuilds the shared namespace manager from this reply.
				m_nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
                m_nsManager.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                m_nsManager.AddNamespace("server", m_videoOS);
                
				foreach (XmlNode recorderNode in xmlDoc.SelectNodes("//soap:Envelope/soap:Body/server:GetConfigurationResponse/server:GetConfigurationResult/server:Recorders/server:RecorderInfo", m_nsManager))
			    {
			        strFailover = XmlUtil.GetStringValue(recorderNode, "server:WebServerUri", m_nsManager);
				    strValue = XmlUtil.GetStringValue(recorderNode, "server:RecorderId", m_nsManager);
				    
				    toTrim = strFailover;
				    toTrim = toTrim.TrimEnd(delimiterChars);
				    string[] result = toTrim.Split(delimiterChars);
					// Each recorder by its ID: the list may hold more or fewer recorders than at login.
					NetEVSRecorder recorder = m_recorders.Find(r => r.GetGuid() == strValue);
					// Recorders not found by id, or URIs too short to hold a host, are skipped.
					if (recorder == null || result.Length < 3)
						continue;
					string strIP = result[2];
					string strIP2 = recorder.GetAddress();

					if (strIP != strIP2)
					{
						// Stores the full trimmed URI, not just the host.
						recorder.SetFailoverHost(toTrim);
					}
			    }
			}
        }

        public ILayoutGroup RootGroup()
        {
            // Null until Login loads it.
            return m_rootGroup;
        }

        public void Save()
        {
            // Requires a prior Login, since m_rootGroup is set only there.
            m_rootGroup.Save();
        }

        public LayoutDescription[] GetLayoutTypes()
        {
            return NetDVMSLayoutTemplate.GetLayoutTemplates();
        }

        public ContentDescription[] GetContentTypes()
        {
            return NetDVMSViewPort.GetContentTypes();
        }

        public bool HasChanges()
        {
            return m_rootGroup.Changed;
        }

        //////////////////////////////////////////////////////////////////
		// Method:	NetEVSAdapter.ActivateView(Layout layout)
		//////////////////////////////////////////////////////////////////
		// Argument:	layout - layout to activate
		//////////////////////////////////////////////////////////////////
		// Description:
        // Extract the NetMatrix connection info and start the NetMatrix
        // listener.
		//////////////////////////////////////////////////////////////////
        public void ActivateView(Layout layout)
		{
			// Starts, restarts, keeps or stops the matrix listener to match the layout: a running
			// listener on the same port only takes the new password; a different port stops it and
			// restarts below; a non-matrix layout stops it. For example, running on 1000 and
			// activating a matrix layout on 2000 stops it and starts on 2000.
			NetDVMSLayout netDLayout = layout as NetDVMSLayout;
			// Stored before any branch so OnNetMatrixCommand always compares against the password
			// of the latest layout.
			m_strMatrixPassword = netDLayout.GetMatrixPass();

			if (m_iLastNetMatrixPort != -1)
			{
				if (netDLayout.IsNetMatrix())
				{
					if (m_iLastNetMatrixPort != netDLayout.GetMatrixPort())
					{
						m_matrixListener.Stop();
						m_iLastNetMatrixPort = -1;
					}
					else
					{
						m_matrixListener.SetPassword(m_strMatrixPassword);
						return;
					}
				}
				else
				{
					m_matrixListener.Stop();
					m_iLastNetMatrixPort = -1;
					return;
				}
			}

			if (netDLayout.IsNetMatrix())
			{
				m_iLastNetMatrixPort = netDLayout.GetMatrixPort();
				
				try
				{
					m_matrixListener.Start(m_iLastNetMatrixPort,m_strMatrixPassword);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					Logger.WriteLine(e);
					// A socket error, such as the port being in use, is logged and rethrown
					// wrapped for the caller.
					throw new NetMatrixHandlerException("Can't activate NetMatrix on port " + m_iLastNetMatrixPort + ". Check to make sure that the port is not already in use.", e);
				}
			}
		}

		/// <summary>
		/// Ignored when nobody listens; on a matching password it looks the camera up and raises
		/// OnMessageForRecipient, passing a null camera when the guid is unknown.
		/// </summary>
		private void OnNetMatrixCommand(string strPass,string strGuid)
		{
			if(OnMessageForRecipient == null)
				return;
			if(strPass.CompareTo(m_strMatrixPassword) == 0)
			{
				ICamera cam = GetCameraById(strGuid);
				RecipientMessage info = new RecipientMessage();
				info.m_camera = cam;
				OnMessageForRecipient(info);
			}
		}
		
		/// <summary>
		/// Only recipients whose Parse succeeds are added; a repeated id throws and makes
		/// ProcessConfigReply fail.
		/// </summary>
		void ParseRecipients(XmlNode getConfigurationResult)
		{
			foreach (XmlNode node in getConfigurationResult.SelectNodes("server:MatrixMonitors/server:MatrixMonitorInfo", m_nsManager))
			{
				NetEVSRecipient recipient = new NetEVSRecipient();
				if (recipient.Parse(m_nsManager, node, this))
				{
					m_recipients.Add(recipient.GetID(), recipient);
				}
			}
		}
		
		/// <summary>
		/// Only handles recipients of this adapter's own type; others are ignored. PostSoapRequest
		/// adds the token and envelope, and the reply is discarded.
		/// </summary>
		public void SendCamera(ICamera cam, IRecipient recipient)
		{
			if (recipient is NetEVSRecipient)
			{
				NetEVSRecipient nerecp = (NetEVSRecipient)recipient;
				
				string content = "<matrixMonitorId>"+nerecp.GetID()+"</matrixMonitorId><deviceId>"+cam.GetID()+"</deviceId>";
				
				PostSoapRequest("MatrixMonitorActivateCamera", content, TimeSpan.FromSeconds(5));
			}
		}
		
		public IEnumerable<IRecipient> Recipients()
		{
			// Returns a copy so callers cannot change the adapter's dictionary.
			return new List<IRecipient>(m_recipients.Values);
		}

		public event InfoDispatchEvent OnMessageForRecipient;

		public void StartPushVideo(int port)
		{
		}

		public void StopPushVideo()
		{
		}
		
		public event EventHandler<RecipientsEventArgs> RecipientsChanged;

		/// <summary>
		/// Fetches the server's installation page with default request settings and returns true
		/// only when it holds one of the expected product markers and the expected vendor marker;
		/// any error is logged and gives false.
		/// </summary>
		public bool VerifyZaldaLia(string strHost, TimeSpan timeOut)
		{
			string strUrl = "http://" + strHost + "/installation/default-en-US.htm";

			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
				StreamReader sr = new StreamReader( request.GetResponse().GetResponseStream() );

				string strReply = sr.ReadToEnd();

				if (strReply.Contains("ZaldaLia NetEVS") || strReply.Contains("ZaldaLia RC-E") || strReply.Contains("ZaldaLia RC-L/RC-E"))
				{
					if (strReply.Contains("Northwind Video Inc"))
						return true;
				}
			}
			catch (Exception e)
			{
				Logger.WriteLine(e);
			}
			return false;
		}

		/// <summary>
		/// Sends an unauthenticated Login and reports a server as found only when it answers with
		/// HTTP 401; a normal reply or no reply gives false. Side effects: sets the master server
		/// and clears the stored credentials.
		/// </summary>
		public bool Detect(string host, TimeSpan timeout)
		{
			m_strMasterServer = host;
			string strRequest = m_soapStart;
			strRequest += "<Login xmlns=\"http://videoos.net/2/XProtectCSServerCommand\">";
			strRequest += "<instanceId>" + m_strInstanceGuid + "</instanceId>";
            strRequest += "<currentToken>" + m_strToken + "</currentToken>";
			strRequest += "</Login>";
			strRequest += m_soapEnd;

			m_credentials = null;
            
            DateTime beforeCall = DateTime.UtcNow;
            string strReply = PostServerRequest("Login", strRequest, timeout);
            TimeSpan diff = DateTime.UtcNow - beforeCall;

            timeout -= diff;

			if (strReply != null)
			{
				if (strReply == "401")
					return true;
			}
			return false;
		}

		public IUserRights UserRights()
		{
			return m_userRights;
		}

		public string ServerProductName()
		{
			return Protocol();
		}

		/// <summary>
		/// Timeout is in seconds; only ERROR_INVALID is mapped to false.
		/// </summary>
		public bool Login(string host, string username, string password, Authentication auth, int timeout)
		{
			LoginResult result = Login(host, username, password, auth, TimeSpan.FromSeconds(timeout));

			if (result == LoginResult.ERROR_INVALID)
				return false;

			return true;
		}

		public int GetCameraCount()
		{
			// Counts the dictionary's values.
			return this.Cameras().Count();
		}

		public ICamera GetCamera(int cameraoffset)
		{
			// Builds an array of cameras on each call and indexes it in the dictionary's
			// enumeration order; an offset outside the range throws.
			return this.m_cameras.Values.ToArray()[cameraoffset];
		}

		public void UpdateStatus()
		{
            // Runs the same recorder status check as the 30-second timer.
            CheckRecorderStatus();
		}
	}
}
#pragma warning restore 0693
