using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Veldezo
{
    /// <summary>
    /// A node of an adapter's layout tree: child groups and layouts.
    /// </summary>
    public interface ILayoutGroup
    {
        string GetID();
        string GetDisplayName();
        bool SetDisplayName(string name);
        bool CanChangeName();
        int GetUserGroupID();
        bool IsReadOnly();

        IEnumerable<ILayoutGroup> ChildGroups();
        bool CanAddGroup();
        ILayoutGroup AddGroup(string strName);
        bool CanDeleteChildGroup(ILayoutGroup childGroup);
        void DeleteChildGroup(ILayoutGroup childGroup);

        IEnumerable<Layout> Layouts();
        bool CanAddLayout();
        Layout AddLayout(LayoutDescription desc, string strName);
        bool CanDeleteLayout(Layout layout);
        void DeleteLayout(Layout layout);
    }

    public delegate void LayoutGroupChanged(ILayoutGroup group);

    /// <summary>
    /// A layout group that can share its layouts and groups into other groups.
    /// </summary>
    public interface ILayoutGroup2 : ILayoutGroup
    {
        string Label { get; set; }
        Layout ShareLayout(Layout sharedLayout);
        ILayoutGroup ShareLayoutGroup(ILayoutGroup sharedGroup);
        void RemoveSharedGroupLink(ILayoutGroup group);
        event LayoutGroupChanged OnLayoutChanged;
    }

    /// <summary>
    /// An adapter that keeps layouts: its tree, the templates and content kinds it offers, and
    /// saving the edits made in the tree.
    /// </summary>
    public interface ILayoutServer
    {
        ILayoutGroup RootGroup();
        LayoutDescription[] GetLayoutTypes();
        ContentDescription[] GetContentTypes();
        bool HasChanges();
        void Save();
    }

    /// <summary>
    /// An adapter that talks SOAP to its server and lets other parts (such as the layout parser)
    /// send requests through its session.
    /// </summary>
    public interface ISoapHandler
    {
        XmlNamespaceManager GetNamespaceManager();
        string GetTokenString();
        string GetServerNS();
        /// <summary>
        /// Wraps request in &lt;command xmlns="GetServerNS()"&gt;&lt;token&gt;..&lt;/token&gt;request&lt;/command&gt;
        /// inside a SOAP envelope, posts it and returns the reply text (not XML on failure).
        /// </summary>
        string PostSoapRequest(string command, string request, TimeSpan timeout);
        /// <summary>
        /// Posts request, a whole SOAP envelope, as it is.
        /// </summary>
        string PostRawSoapRequest(string command, string request, TimeSpan timeout);
    }

    /// <summary>
    /// Content that can paint a preview of itself into r.
    /// </summary>
    public interface IPaintContent
    {
        void PaintContent(Control parent, Graphics g, Rectangle r);
    }
}
