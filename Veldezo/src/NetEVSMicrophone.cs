/*
 * Represents one microphone read from a server device node. Parse stores its id, its name and its
 * live and browse rights, and keeps the parent recorder. The recorder's address forms the audio
 * URL, and its adapter supplies auth tokens. The live URL is the base that the generic, playback,
 * timeline and dynamic live URL methods all return.
 */
using System;
using System.Xml;
using ZaldaliaLogger;
using System.Runtime.InteropServices;

namespace Veldezo
{
    [ComVisible(true)]
    public class NetEVSMicrophone : IMicrophone
    {
        private static ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter", false);

        private NetEVSRecorder m_parentRecorder;

        private string m_strGuid;
        private string m_strDisplayName;
        /// <summary>
        /// Both rights default to false, so a Parse that throws before reading them leaves live and
        /// playback denied.
        /// </summary>
        private bool m_hasLive = false;
        private bool m_hasPlayback = false;

        /// <summary>
        /// The parent recorder is set before the try, so URL methods can use it even when parsing
        /// fails.
        /// </summary>
        internal bool Parse(NetEVSRecorder parentRecorder, XmlNode node, XmlNamespaceManager nsMgr) {
            m_parentRecorder = parentRecorder;
            try {
                m_strGuid = XmlUtil.GetStringValue(node, "server:DeviceId", nsMgr);
                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_hasLive = XmlUtil.GetBoolCap(node, "server:MicrophoneSecurity/server:Live", nsMgr);
                m_hasPlayback = XmlUtil.GetBoolCap(node, "server:MicrophoneSecurity/server:Browse", nsMgr);
                 return true;     
            }
            catch (Exception ex)
            {
                Logger.WriteLine(ex);
                // Fields read before the failure keep their values. For example, if the name read
                // throws, the id is already set but the name stays null.
                return false;
            }
        }

        #region IMicrophone Members
        [ComVisible(false)]
        public Codecs.AudioCodec GetCodec()
        {
            // Returns the enum's zero value rather than a codec read from the node.
            return default(Codecs.AudioCodec);
        }
        public bool HasLive() {
            return m_hasLive;
        }

        public bool HasPlayback() {
            return m_hasPlayback;
        }

        public string GetURL()
        {
            return this.GetLiveUrl();
        }

        public string GetLiveUrl()
        {
            // Live, playback and timeline URLs are identical; $user$ stays literal for the client
            // to fill in.
            return ("SNetEVSAudio://$user$@" + m_parentRecorder.GetAddress() + "/" + m_strGuid);
        }

        public string GetPlaybackUrl()
        {
            return GetLiveUrl();
        }

        public string GetOcsUrl()
        {
            // Built from the id alone, so unlike the other URLs it does not touch the parent
            // recorder.
            return "ocsguid://" + m_strGuid;
        }

        public string GetTimelineUrl()
        {
            return GetLiveUrl();
        }

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }

        #endregion

        #region IPrivilegeProvider Members

        public string GetString(string key)
        {
            if (key == "AuthTokens")
            {
                // Assumes m_parentRecorder itself is set, which Parse always does.
                if (m_parentRecorder.ParentAdapter != null)
                {
                    return (m_parentRecorder.ParentAdapter.GetTokenString());
                }
            }
            // Null is returned for every key other than AuthTokens, and for AuthTokens when the
            // recorder has no adapter.
            return null;
        }

        public int GetValue(string key)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IDynamicURLProvider Members

        public string GetDynamicLiveURL()
        {
            // The same string as the static live URL, so nothing is refreshed per call.
            return (GetLiveUrl());
        }

        public DynamicPlaybackURL GetDynamicPlaybackURL(DateTime dtWhenInUTC, int millisecond)
        {
            return null;
        }

        #endregion
    }
}
