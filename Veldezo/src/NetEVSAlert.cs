/*
 * Models one alert type from a network video system. Parse builds a manual event from an
 * event-type XML node, and ParseGlobalEvent builds a global event that reports both realtime
 * firing and history. After parsing, the IAlert getters and the public properties read and write
 * the same fields, so the setters change what the getters report. GetHistory and Trigger both go
 * through the parent adapter captured at parse time, so one of the parse methods must have run
 * before they are called. FireAlert lets the owner raise OnAlertReceived to its subscribers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ZaldaliaLogger;

namespace Veldezo
{
    /// <summary>
    /// NetEVSAlert
    /// This class defines the type of event: manual events and global events.
    /// </summary>
    public class NetEVSAlert: IAlert
    {
        private static ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter", false);

        private string m_strGuid;
        private string m_strDisplayName;

        private bool m_bFires;
        private bool m_bHasHistory;
        private bool m_bManual;

        public event AlertReceived OnAlertReceived;

        private NetEVSAdapter m_parentAdapter;

        //EVS Milestone defined alert category as GENERIC
        private AlertCategory m_AlertCategory = AlertCategory.Generic;

        /// <summary>
        /// If the type attribute is missing, the Value lookup throws inside the try, so the node is
        /// logged and rejected with false. The comparison is case-sensitive. This path never sets
        /// realtime or history, so such alerts report both as false unless the Fires or History
        /// setters change them later.
        /// </summary>
        internal bool Parse(XmlNode node, XmlNamespaceManager nsMgr, NetEVSAdapter parentAdapter)
        {
            try
            {
                if (node.Attributes["type"].Value.CompareTo("Manual") == 0)
                {
                    this.m_bManual = true;
                }
                m_parentAdapter = parentAdapter;

                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                // Manual events take their ID from EventTypeId, while global events in
                // ParseGlobalEvent use AlertTypeId.
                m_strGuid = XmlUtil.GetStringValue(node, "server:EventTypeId", nsMgr);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLine(ex);
                return false;
            }
        }

        internal bool ParseGlobalEvent(XmlNode node, XmlNamespaceManager nsMgr, NetEVSAdapter parentAdapter)
        {
            try
            {
                // Both flags are set before any field is read, so they stay true even if a later
                // read throws and false is returned.
                m_bHasHistory = true;
                m_bFires = true;
                m_parentAdapter = parentAdapter;

                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_strGuid = XmlUtil.GetStringValue(node, "server:AlertTypeId", nsMgr);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLine(ex);
                return false;
            }
        }

        #region IAlert Members

        public bool IsRealtime()
        {
            return m_bFires;
        }

        public bool HasHistory()
        {
            return m_bHasHistory;
        }

        public bool IsManual()
        {
            return m_bManual;
        }

        public void Trigger()
        {
            m_parentAdapter.ActivateTrigger(this);
        }

        public IEnumerable<DateTime> GetHistory(DateTime dtStart, DateTime dtStop, int iMaxEvents)
        {
            // A stop time earlier than the start reverses the query: events are counted backwards
            // from dtStart instead of forwards, within the requested span either way.
            double secs = (dtStop - dtStart).TotalSeconds;
            // Example: a start of 10:00:00 and a stop of 10:00:30 give secs = 30 and a span of
            // 30,000,000. With the stop at 09:59:30, secs is -30, but Math.Abs gives the same span
            // and only the counts below swap.
            long spanMicroSeconds = (long)(Math.Abs(secs) * 1000000);
            int maxCountBefore = 0;
            int maxCountAfter = iMaxEvents;
            if(dtStop<dtStart) 
            {
                maxCountBefore = iMaxEvents;
                maxCountAfter = 0;
            }
            StringBuilder eventReqSB = new StringBuilder();
            // Both time windows carry the same span around the centre time, and the zero count on
            // the unused side limits results to one direction. The ID is lower-cased, and the
            // centre time uses the round-trip "o" format.
            eventReqSB.Append("<alertIds>");
            eventReqSB.Append("<guid>" + m_strGuid.ToLower() + "</guid>");
            eventReqSB.Append("</alertIds>");
            eventReqSB.Append("<centerTime>" + dtStart.ToString("o") + "</centerTime>");
            eventReqSB.Append("<maxTimeBefore>");
            eventReqSB.Append("<MicroSeconds>" + spanMicroSeconds.ToString() + "</MicroSeconds>");
            eventReqSB.Append("</maxTimeBefore>");
            eventReqSB.Append("<maxCountBefore>" + maxCountBefore.ToString() + "</maxCountBefore>");
            eventReqSB.Append("<maxTimeAfter>");
            eventReqSB.Append("<MicroSeconds>" + spanMicroSeconds.ToString() + "</MicroSeconds>");
            eventReqSB.Append("</maxTimeAfter>");
            eventReqSB.Append("<maxCountAfter>" + maxCountAfter.ToString() + "</maxCountAfter>");
            // The request is sent synchronously with a ten-second limit. Nothing here catches
            // failures, so a failed post, or a response that is not well-formed XML, reaches the
            // caller as an exception.
            string eventResponse = m_parentAdapter.PostSoapRequest("AlertsGetAroundWithSpan", eventReqSB.ToString(), TimeSpan.FromSeconds(10));
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(eventResponse);
            XmlNamespaceManager nsMgr = m_parentAdapter.GetNamespaceManager();

            List<DateTime> lstEvents = new List<DateTime>();
            // The XPath prefixes resolve through the adapter's namespace manager. Each
            // AlertOccurrence Time text becomes one entry in document order, and a response with
            // no occurrences yields an empty list.
            foreach (XmlNode occurrence in xd.SelectNodes("//soap:Envelope/soap:Body/server:AlertsGetAroundWithSpanResponse/server:AlertsGetAroundWithSpanResult/server:AlertOccurrence/server:Time", nsMgr))
            {
                lstEvents.Add(DateTime.Parse(occurrence.InnerText));
            }
            return lstEvents;
        }

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }
        public string GetTimelineUrl()
        {
            throw new NotImplementedException();
        }
        #endregion





        #region IAlert Members


        public AlertCategory GetAlertCategory()
        {
            return m_AlertCategory;
        }

        #endregion

        public bool Fires
        {
            get { return this.m_bFires; }
            set { m_bFires = value; }
        }

        public bool History
        {
            get { return this.m_bHasHistory; }
            set { m_bHasHistory = value; }
        }

        public AlertCategory Category
        {
            get { return this.m_AlertCategory; }
            set { m_AlertCategory = value; }
        }

        public string DisplayName
        {
            get { return this.m_strDisplayName; }
            set { m_strDisplayName = value; }
        }

        public string Guid
        {
            get { return m_strGuid; }
            set { m_strGuid = value; }
        }

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe on another thread between the
        /// null check and the call cannot leave a null delegate to invoke.
        /// </summary>
        internal void FireAlert()
        {
            AlertReceived handler = this.OnAlertReceived;
            if (handler != null)
            {
                handler(this);
            }
            return;
        }
    }
}
