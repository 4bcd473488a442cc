/*
 * Holds one event type read from configuration XML, with its EventTypeId as the ID, and asks the
 * parent adapter to activate it when Trigger is called.
 */
using System;
using System.Xml;
using ZaldaliaLogger;

namespace Veldezo
{
    public class NetEVSTrigger : ITrigger
    {
        ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter");

        private string m_strGuid;
        private string m_strDisplayName;
        private NetEVSAdapter m_parentAdapter;

        /// <summary>
        /// Any exception while reading is logged and Parse returns false, leaving m_parentAdapter
        /// unset.
        /// </summary>
        internal bool Parse(NetEVSAdapter parentAdapter, XmlNode node, XmlNamespaceManager nsMgr)
        {
            try
            {
                m_strGuid = XmlUtil.GetStringValue(node, "server:EventTypeId", nsMgr);
                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_parentAdapter = parentAdapter;
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLine(e);
            }
            return false;
        }

        public void Trigger()
        {
            m_parentAdapter.ActivateTrigger(this);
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
