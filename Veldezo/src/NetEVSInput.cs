/*
 * Represents one input device whose ID and name are read from an XML node. Both fields start as
 * empty strings, so they are never null.
 */
using System;
using System.Xml;

namespace Veldezo
{
    public class NetEVSInput : IInput
    {
        #region IInput Members

        public event InputChanged OnInputChanged;

        #endregion

        #region IDevice Members

        public string GetID()
        {
            return _guid;
        }

        public string GetDisplayName()
        {
            return _name;
        }

        #endregion

        #region IBrowseable Members

        public string GetTimelineUrl()
        {
            throw new NotImplementedException();
        }

        #endregion

        private string _name = "";
        private string _guid = "";

        /// <summary>
        /// Any exception, such as a missing DeviceId or Name element, is swallowed. Fields read
        /// before the failure stay set, and the rest keep their defaults.
        /// </summary>
        internal void Parse(XmlNode inputNode, System.Xml.XmlNamespaceManager nsManager) {
            try {
                _guid = inputNode.SelectSingleNode("./server:DeviceId", nsManager).InnerText;
                _name = inputNode.SelectSingleNode("./server:Name", nsManager).InnerText;
            } catch (Exception) { }
        }
    }
}
