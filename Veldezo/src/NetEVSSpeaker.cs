/*
 * Describes one speaker read from a recorder's XML: its ID, name, and live and playback rights. It
 * builds the URLs a player uses, all from the recorder address, and answers auth-token lookups
 * through the recorder's adapter.
 */
using System;
using System.Xml;
using ZaldaliaLogger;

namespace Veldezo
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class NetEVSSpeaker : ISpeaker
    {
        ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter");

        private NetEVSRecorder m_parentRecorder;
        private string m_strGuid;
        private string m_strDisplayName;
        private bool m_hasLive;
        private bool m_hasPlayback;

        /// <summary>
        /// m_parentRecorder is set before the try, so it is kept even when parsing fails and Parse
        /// returns false.
        /// </summary>
        internal bool Parse(NetEVSRecorder parentRecorder, XmlNode node, XmlNamespaceManager nsMgr)
        {
            m_parentRecorder = parentRecorder;
            try
            {
                m_strGuid = XmlUtil.GetStringValue(node, "server:DeviceId", nsMgr);
                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);

                // Live and playback rights come from the SpeakerSecurity Live and Browse elements.
                m_hasLive = XmlUtil.GetBoolCap(node, "server:SpeakerSecurity/server:Live", nsMgr);
                m_hasPlayback = XmlUtil.GetBoolCap(node, "server:SpeakerSecurity/server:Browse", nsMgr);
                
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLine(e);
            }
            return false;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public Codecs.AudioCodec GetCodec()
        {
            return Codecs.AudioCodec.PCM;
        }

        public bool HasLive()
        {
            return m_hasLive;
        }

        public bool HasPlayback()
        {
            return m_hasPlayback;
        }
        
        public string GetURL()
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

        public string GetLiveUrl()
        {
            return "NetEVSSpeaker://$user$@" + m_parentRecorder.GetAddress() + "/guid=" + m_strGuid + "&label=" + m_strDisplayName;
        }

        /// <summary>
        /// Playback, timeline and GetURL all return this same live URL.
        /// </summary>
        public string GetPlaybackUrl()
        {
            return GetLiveUrl();
        }

        public string GetOcsUrl()
        {
            return "ocsguid://" + m_strGuid;
        }

        public string GetTimelineUrl()
        {
            return GetLiveUrl();
        }

        /// <summary>
        /// Answers only the key "AuthTokens". Any other key, or a recorder with no adapter, returns
        /// null.
        /// </summary>
        public string GetString(string key)
        {
            if (key == "AuthTokens" && m_parentRecorder.ParentAdapter != null)
            {
                return m_parentRecorder.ParentAdapter.GetTokenString();
            }

            return null;
        }

        /// <summary>
        /// Every call throws; no integer values are offered.
        /// </summary>
        public int GetValue(string key)
        {
            throw new NotSupportedException();
        }
    }
}
