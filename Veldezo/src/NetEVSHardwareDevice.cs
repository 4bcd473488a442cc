/*
 * Holds a hardware unit's id and name, taken either from a server XML node by Parse or from
 * explicit values by InitHardwareDevice, along with a camera list that starts empty. Cameras are
 * attached afterwards one at a time through AddCamera, and GetCameras reads them back.
 */
using System.Collections.Generic;
using System.Xml;

namespace Veldezo
{
    public class NetEVSHardwareDevice : IHardwareDevice
    {
        private string m_strGuid;
        private string m_strDisplayName;

        private List<ICamera> m_cameras;

        /// <summary>
        /// Creates an empty camera list; this or Parse must run before AddCamera, or m_cameras is
        /// null.
        /// </summary>
        public void InitHardwareDevice(string id, string name)
        {
            m_strGuid = id;
            m_strDisplayName = name;
            m_cameras = new List<ICamera>();
        }

        public bool Parse(XmlNode node, XmlNamespaceManager nsMgr)
        {
            try
            {
                m_strDisplayName = XmlUtil.GetStringValue(node, "server:Name", nsMgr);
                m_strGuid = XmlUtil.GetStringValue(node, "server:HardwareId", nsMgr);
                // Reparsing replaces the list, dropping any cameras added before.
                m_cameras = new List<ICamera>();
                return true;
            }
            catch
            {
                // Returns false without logging. If either read throws, the list is not replaced,
                // so it stays null unless InitHardwareDevice ran.
                return false;
            }
        }

        public void AddCamera(ICamera camera)
        {
            m_cameras.Add(camera);
        }

        #region IHardwareDevice Members
        public IEnumerable<ICamera> GetCameras()
        {
            // Hands out the list itself rather than a copy, so cameras added later show up for
            // callers already holding it.
            return m_cameras;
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
