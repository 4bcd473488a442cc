/*
 * Holds what a recorder lets the logged-in user do. Parse fills a case-insensitive map from the
 * boolean child elements of the security node, and any name missing from the map falls back to
 * true. CreateRestrictive has an empty map, so every name falls back to false. The view properties
 * and GetPrivilege all read through that one lookup, and the two client flags start at the same
 * default as the lookup.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Veldezo
{
    public interface IUserRights
    {
        bool ViewLive { get; }
        bool ViewBrowse { get; }
        bool ViewSetup { get; }
        int UserID { get; }
        int GroupID { get; }
        bool CanMinimizeClient { get; set; }
        bool CanLogOffClient { get; set; }
        Dictionary<string, bool> Privileges { get; }
        bool GetPrivilege(string sRight);
    }

    public interface IUserRights2
    {
        PrivilegeValue[] GetPrivilegeValues();
        bool GetBoolPrivilegeValue(string Category, string Privilege, bool defaultValue);
    }

    public interface IUserRights3
    {
        string UserGroupName { get; }
        bool IsAdminUser { get; set; }
    }

    /// <summary>
    /// One named privilege of a category ("Client", "Bookmarks", ...).
    /// </summary>
    public abstract class PrivilegeValue
    {
        public string Category { get; set; }
        public string Privilege { get; set; }
    }

    public class BoolPrivilegeValue : PrivilegeValue
    {
        public bool Value { get; set; }
    }

    /// <summary>
    /// The rights a recorder grants the logged-in user. Parse reads them from the recorder's
    /// security element, whose boolean children (Live, Browse, Setup, ...) become the privileges;
    /// a privilege the element does not name is granted. CreateRestrictive grants nothing.
    /// </summary>
    public class UserRights : IUserRights
    {
        /// <summary>
        /// Keys are case-insensitive, so an element named live and a lookup of "Live" find the same
        /// entry; when a name repeats, the last value parsed is kept.
        /// </summary>
        private Dictionary<string, bool> m_privileges = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private bool m_default;

        private UserRights(bool bDefault)
        {
            m_default = bDefault;
            CanMinimizeClient = bDefault;
            CanLogOffClient = bDefault;
        }

        public static UserRights Parse(XmlNode node, XmlNamespaceManager nsMgr)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            UserRights rights = new UserRights(true);
            foreach (XmlNode child in node.ChildNodes)
            {
                bool value;
                // Only elements whose trimmed text reads as a bool enter the map; all others keep
                // the default. Example: <Live>false</Live><Setup>yes</Setup> gives ViewLive false,
                // ViewSetup true (its text does not parse) and ViewBrowse true (it is absent).
                if (child.NodeType == XmlNodeType.Element && bool.TryParse(child.InnerText.Trim(), out value))
                    rights.m_privileges[child.LocalName] = value;
            }
            return rights;
        }

        public static UserRights CreateRestrictive()
        {
            return new UserRights(false);
        }

        public bool ViewLive { get { return GetPrivilege("Live"); } }
        public bool ViewBrowse { get { return GetPrivilege("Browse"); } }
        public bool ViewSetup { get { return GetPrivilege("Setup"); } }
        /// <summary>
        /// Always 0; neither value is read from the node.
        /// </summary>
        public int UserID { get { return 0; } }
        public int GroupID { get { return 0; } }
        public bool CanMinimizeClient { get; set; }
        public bool CanLogOffClient { get; set; }

        /// <summary>
        /// Returns the field itself, so entries added or changed here change what GetPrivilege
        /// answers.
        /// </summary>
        public Dictionary<string, bool> Privileges
        {
            get { return m_privileges; }
        }

        public bool GetPrivilege(string sRight)
        {
            bool value;
            if (m_privileges.TryGetValue(sRight, out value))
                return value;
            return m_default;
        }
    }
}
