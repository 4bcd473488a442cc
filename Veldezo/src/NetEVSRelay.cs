/*
 * Holds one output relay read from a recorder's XML and passes open, close and pulse requests to
 * the adapter that owns its parent recorder.
 */
using System;
using System.Xml;
using ZaldaliaLogger;

namespace Veldezo
{
    public class NetEVSRelay : IRelay
    {
        ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter");
        private string m_strGuid;
        private string m_strDisplayName;
        private NetEVSRecorder m_parentRecorder;

        internal NetEVSRecorder ParentRecorder { get { return m_parentRecorder; } }

        /// <summary>
        /// The parent recorder is assigned only after both reads succeed, so a failed parse leaves
        /// it null. Open, Close and Pulse go through it.
        /// </summary>
        internal bool Parse(NetEVSRecorder parentRecorder, XmlNode node, XmlNamespaceManager nsMgr)
        {
            try
            {
                m_strGuid = XmlUtil.GetStringValue(node, "server:DeviceId", nsMgr);
                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_parentRecorder = parentRecorder;
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLine(e);
            }
            return false;
        }
        
        public void Open()
        {
            m_parentRecorder.ParentAdapter.ActivateRelay(this);
        }
        
        public void Close()
        {
            m_parentRecorder.ParentAdapter.DeactivateRelay(this);
        }
        
        /// <summary>
        /// The default pulse length is half a second.
        /// </summary>
        public void Pulse()
        {
            m_parentRecorder.ParentAdapter.PulseRelay(this, TimeSpan.FromSeconds(.5));
        }
        
        public void Pulse(TimeSpan ts)
        {
            m_parentRecorder.ParentAdapter.PulseRelay(this, ts);
        }

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }
    }
}
