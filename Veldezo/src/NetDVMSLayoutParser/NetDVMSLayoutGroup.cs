using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Veldezo;

//////////////////////////////////////////////////////////////////
// The recorder keeps its layouts (views) as one tree of view groups. Both requests go through
// ISoapHandler.PostSoapRequest, which wraps them as
// <Command xmlns="GetServerNS()"><token>..</token>...</Command> in a SOAP envelope; every
// element below is in that namespace.
//
// Load:  GetViewLayouts, no arguments. Reply:
//   <GetViewLayoutsResponse><GetViewLayoutsResult>
//     <ViewGroup><Id/><Name/>
//       <ViewGroups>(ViewGroup)*</ViewGroups>
//       <Views><View><Id/><Name/><LayoutType>ZaldaLia.ViewLayout2x2</LayoutType>
//         <MatrixPort>0</MatrixPort><MatrixPassword/>            (port > 0: NetMatrix view)
//         <ViewItems>
//           <ViewItem><Index>0</Index><Type>ZaldaLia.Video</Type><DefaultDwell>10</DefaultDwell>
//             <FrameRate>0</FrameRate><Quality>100</Quality><KeepAspect>true</KeepAspect>
//             <KeepQuality>false</KeepQuality>
//             <Cameras><Camera><Id>camera id</Id><Dwell>0</Dwell></Camera></Cameras></ViewItem>
//           <ViewItem><Index>1</Index><Type>ZaldaLia.Webpage</Type><Url>http://..</Url></ViewItem>
//         </ViewItems></View></Views>
//     </ViewGroup>*
//   </GetViewLayoutsResult></GetViewLayoutsResponse>
//   Index is the template cell (row * size + column); cells without an item are empty. Dwell
//   times are seconds, a camera's Dwell 0 meaning DefaultDwell.
//
// Save:  SetViewLayouts with <viewGroups>(ViewGroup)*</viewGroups>, the whole tree, which
//   replaces what the recorder holds. Reply:
//   <SetViewLayoutsResponse><SetViewLayoutsResult>true</SetViewLayoutsResult></SetViewLayoutsResponse>
//////////////////////////////////////////////////////////////////
namespace NetDVMSLayoutParser
{
    /// <summary>
    /// A node of the recorder's layout tree. The root, made by Load, holds the top-level groups
    /// and no layouts of its own. Edits stay in memory until Save; Changed tells whether the tree
    /// differs from what was last loaded or saved.
    /// </summary>
    public class NetDVMSLayoutGroup : ILayoutGroup
    {
        internal static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(10);

        private List<NetDVMSLayoutGroup> m_childGroups = new List<NetDVMSLayoutGroup>();
        private List<NetDVMSLayout> m_layouts = new List<NetDVMSLayout>();
        private string m_strGuid = "";
        private string m_strDisplayName = "";
        private bool m_bRoot;

        private ISoapHandler m_soap;
        private XmlNamespaceManager m_ns;
        private INVRAdapter m_adapter;
        private string m_strSavedTree = "";

        /// <summary>
        /// Makes this group the root and reads the tree from the recorder. A failed request
        /// leaves the tree empty.
        /// </summary>
        public void Load(ISoapHandler soap, XmlNamespaceManager nsManager)
        {
            m_soap = soap;
            m_ns = nsManager;
            m_adapter = soap as INVRAdapter;
            m_bRoot = true;
            m_strGuid = "root";
            m_strDisplayName = "Views";
            m_childGroups.Clear();
            m_layouts.Clear();

            string reply = soap.PostSoapRequest("GetViewLayouts", "", RequestTimeout);
            if (reply != null && reply.StartsWith("<?xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(reply);
                XmlNode result = doc.SelectSingleNode("//server:GetViewLayoutsResponse/server:GetViewLayoutsResult", nsManager);
                if (result != null)
                    ParseChildren(result, nsManager);
            }
            else
            {
                Trace.WriteLine("NetDVMSLayoutGroup: GetViewLayouts failed: " + reply);
            }
            m_strSavedTree = BuildTree();
        }

        private void ParseChildren(XmlNode node, XmlNamespaceManager ns)
        {
            foreach (XmlNode groupNode in node.SelectNodes("server:ViewGroup | server:ViewGroups/server:ViewGroup", ns))
            {
                NetDVMSLayoutGroup child = new NetDVMSLayoutGroup();
                child.m_adapter = m_adapter;
                child.m_strGuid = GetText(groupNode, "server:Id", ns, Guid.NewGuid().ToString());
                child.m_strDisplayName = GetText(groupNode, "server:Name", ns, "");
                child.ParseChildren(groupNode, ns);
                m_childGroups.Add(child);
            }
            foreach (XmlNode viewNode in node.SelectNodes("server:Views/server:View", ns))
            {
                NetDVMSLayout layout = new NetDVMSLayout();
                layout.Parse(m_adapter, viewNode, ns);
                m_layouts.Add(layout);
            }
        }

        internal static string GetText(XmlNode node, string xpath, XmlNamespaceManager ns, string strDefault)
        {
            XmlNode child = node.SelectSingleNode(xpath, ns);
            return child == null ? strDefault : child.InnerText;
        }

        /// <summary>
        /// True when the tree differs from what was last loaded or saved.
        /// </summary>
        public bool Changed
        {
            get { return BuildTree() != m_strSavedTree; }
        }

        /// <summary>
        /// Sends the whole tree to the recorder. When the recorder does not confirm, the changes
        /// stay pending (Changed stays true).
        /// </summary>
        public void Save()
        {
            string tree = BuildTree();
            string reply = m_soap.PostSoapRequest("SetViewLayouts", "<viewGroups>" + tree + "</viewGroups>", RequestTimeout);
            if (reply != null && reply.StartsWith("<?xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(reply);
                XmlNode result = doc.SelectSingleNode("//server:SetViewLayoutsResponse/server:SetViewLayoutsResult", m_ns);
                if (result != null && result.InnerText.Trim() == "true")
                {
                    m_strSavedTree = tree;
                    return;
                }
            }
            Trace.WriteLine("NetDVMSLayoutGroup: SetViewLayouts failed: " + reply);
        }

        private string BuildTree()
        {
            return string.Concat(m_childGroups.Select(g => g.ToXml().ToString(SaveOptions.DisableFormatting)));
        }

        internal XElement ToXml()
        {
            return new XElement("ViewGroup",
                new XElement("Id", m_strGuid),
                new XElement("Name", m_strDisplayName),
                new XElement("ViewGroups", m_childGroups.Select(g => g.ToXml())),
                new XElement("Views", m_layouts.Select(l => l.ToXml())));
        }

        #region ILayoutGroup

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }

        /// <summary>
        /// The root's name is not stored on the recorder, so it cannot be changed.
        /// </summary>
        public bool CanChangeName()
        {
            return !m_bRoot;
        }

        public bool SetDisplayName(string name)
        {
            if (!CanChangeName())
                return false;
            m_strDisplayName = name;
            return true;
        }

        public int GetUserGroupID()
        {
            return 0;
        }

        public bool IsReadOnly()
        {
            return false;
        }

        public IEnumerable<ILayoutGroup> ChildGroups()
        {
            return m_childGroups.Cast<ILayoutGroup>();
        }

        public bool CanAddGroup()
        {
            return true;
        }

        public ILayoutGroup AddGroup(string strName)
        {
            NetDVMSLayoutGroup child = new NetDVMSLayoutGroup();
            child.m_adapter = m_adapter;
            child.m_strGuid = Guid.NewGuid().ToString();
            child.m_strDisplayName = strName;
            m_childGroups.Add(child);
            return child;
        }

        public bool CanDeleteChildGroup(ILayoutGroup childGroup)
        {
            return m_childGroups.Contains(childGroup as NetDVMSLayoutGroup);
        }

        public void DeleteChildGroup(ILayoutGroup childGroup)
        {
            m_childGroups.Remove(childGroup as NetDVMSLayoutGroup);
        }

        public IEnumerable<Layout> Layouts()
        {
            return m_layouts.Cast<Layout>();
        }

        /// <summary>
        /// Layouts live in groups below the root, as on the recorder.
        /// </summary>
        public bool CanAddLayout()
        {
            return !m_bRoot;
        }

        public Layout AddLayout(LayoutDescription desc, string strName)
        {
            NetDVMSLayout layout = new NetDVMSLayout();
            layout.Create(m_adapter, desc, strName);
            m_layouts.Add(layout);
            return layout;
        }

        public bool CanDeleteLayout(Layout layout)
        {
            return m_layouts.Contains(layout as NetDVMSLayout);
        }

        public void DeleteLayout(Layout layout)
        {
            m_layouts.Remove(layout as NetDVMSLayout);
        }

        #endregion
    }
}
