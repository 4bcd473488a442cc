using System;
using System.Globalization;
using System.Xml;

namespace Veldezo
{
    /// <summary>
    /// Reads values from the recorder's XML replies by XPath relative to a node.
    /// </summary>
    internal static class XmlUtil
    {
        /// <summary>
        /// The text of the element at strPath; throws XmlException when there is none.
        /// </summary>
        internal static string GetStringValue(XmlNode node, string strPath, XmlNamespaceManager nsMgr)
        {
            XmlNode valueNode = node.SelectSingleNode(strPath, nsMgr);
            if (valueNode == null)
                throw new XmlException("Missing element " + strPath + " in " + node.Name);
            return valueNode.InnerText;
        }

        /// <summary>
        /// A capability flag: true only when the element exists and holds "true" (or "1").
        /// </summary>
        internal static bool GetBoolCap(XmlNode node, string strPath, XmlNamespaceManager nsMgr)
        {
            XmlNode valueNode = node.SelectSingleNode(strPath, nsMgr);
            if (valueNode == null)
                return false;
            string strValue = valueNode.InnerText.Trim();
            return strValue.Equals("true", StringComparison.OrdinalIgnoreCase) || strValue == "1";
        }

        internal static double GetDoubleValue(XmlNode node, string strPath, XmlNamespaceManager nsMgr)
        {
            return double.Parse(GetStringValue(node, strPath, nsMgr), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
