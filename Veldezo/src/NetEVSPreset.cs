/*
 * Represents one PTZ preset read from a PresetInfo node, holding its name and its stored pan, tilt
 * and zoom values. Selecting it goes through the parent camera to the recorder.
 */
using System;
using System.Xml;
using ZaldaliaLogger;

namespace Veldezo
{
    class NetEVSPreset : Veldezo.IPTZPreset
    {
        private static ZaldaliaLogger.LoggerWrapper Logger = ZaldaliaLogger.LoggerWrapper.GetInstance("NetEVSAdapter", false);

        private string m_strGuid;
        private string m_strDisplayName;

        private double m_dPan;
        private double m_dTilt;
        private double m_dZoom;

        public NetEVSCamera m_parentCam;

        internal bool Parse(XmlNode node, NetEVSCamera parentCamera, XmlNamespaceManager nsMgr)
        {
            try
            {
                this.m_parentCam = parentCamera;
                // The ID and display name both come from the Name element, so the preset's ID is
                // its name.
                m_strGuid = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_dPan = XmlUtil.GetDoubleValue(node, "server:Position/server:Pan",nsMgr);
                m_dTilt = XmlUtil.GetDoubleValue(node, "server:Position/server:Tilt", nsMgr);
                m_dZoom = XmlUtil.GetDoubleValue(node, "server:Position/server:Zoom", nsMgr);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and false is returned, which makes the camera leave this
                // preset out of its list.
                Logger.WriteLine(ex);
                return false;
            }
        }
        #region IPTZPreset Members

        public void Select()
        {

            // The whole preset object is passed through the camera to the recorder's
            // InvokePTZPreset.
            m_parentCam.InvokePTZPreset(this);
        }

        #endregion

        #region IDevice Members

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }

        #endregion
    }
}
