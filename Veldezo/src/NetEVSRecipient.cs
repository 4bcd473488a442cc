/*
 * Reads one recipient entry from server configuration XML, keeping its MatrixMonitorId as the ID
 * and its DisplayName as the label, and returns them through IRecipient.
 */
using System;
using System.Xml;
using ZaldaliaLogger;

namespace Veldezo
{
    class NetEVSRecipient : IRecipient
    {
        ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter");
        private string m_strGuid;
        private string m_strLabel;
        private NetEVSAdapter m_parentAdapter;

        internal bool Parse(XmlNamespaceManager ns, XmlNode node, NetEVSAdapter parentAdapter)
        {
            try
            {
                m_parentAdapter = parentAdapter;
                // SelectSingleNode returns null for a missing element, so InnerText then throws;
                // the catch logs it and Parse returns false.
                m_strGuid = node.SelectSingleNode("server:MatrixMonitorId", ns).InnerText;
                m_strLabel = node.SelectSingleNode("server:DisplayName", ns).InnerText;
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLine(e);
            }
            return false;
        }

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strLabel;
        }
    }
}
