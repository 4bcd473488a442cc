/*
 * Places one pane of a layout and manages the content shown in it. The constructor takes the
 * pane's ID and position from the server's pane record and attaches content built from that
 * record. CreateContent, ClearViewport and SetCamera later replace that content, each first
 * deleting the current content's records and clearing the pane. The pane record is shared with the
 * content objects, which add their own records to it.
 */
using System.ComponentModel;
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// One pane of a layout. Its place comes from the pane position of the server's view type and
    /// its content from the records the pane holds (OCContentFactory).
    /// </summary>
    public class OCViewport : ViewPort, INotifyPropertyChanged
    {
        private OCLayout _layout;
        private ViewPaneInfo _pane;

        public event PropertyChangedEventHandler PropertyChanged;

        public OCViewport(OCLayout layout, ViewPaneInfo pane, ViewInfo vinfo)
        {
            _layout = layout;
            _pane = pane;
            m_strGuid = pane.ViewPaneID.ToString();
            m_strDisplayName = m_strGuid;
            // Position is set only when the pane record carries one; the four values are top-left
            // X, Y and bottom-right X, Y.
            if (pane.PanePostion != null)
                m_location = new ViewLocation(pane.PanePostion.ViewTypePanePositionXTopLeft, pane.PanePostion.ViewTypePanePositionYTopLeft,
                    pane.PanePostion.ViewTypePanePositionXBottomRight, pane.PanePostion.ViewTypePanePositionYBottomRight);
            Attach(OCContentFactory.FromViewPaneInfo(pane, vinfo, layout));
        }

        internal OCLayout Layout { get { return _layout; } }

        public int OwnerGroupID { get { return _layout.OwnerGroupID; } }

        /// <summary>
        /// Stores the content even when it is null, so a null from the factory leaves the viewport
        /// empty; push video content is also joined to the layout's shared group and registered
        /// with the layout.
        /// </summary>
        private OCViewContent Attach(OCViewContent content)
        {
            m_content = content;
            if (content == null)
                return null;
            content._parentViewport = this;
            content.LockContent = _pane.ViewPaneLockContent;
            if (content is OCPushContent)
            {
                (content as OCPushContent).JoinGroup(_layout.PushVideoGroup);
                _layout.RegisterPushVideoContent(content as OCPushContent);
            }
            return content;
        }

        /// <summary>
        /// Deletes the current content's records and clears the pane of them.
        /// </summary>
        internal void Delete()
        {
            OCViewContent content = m_content as OCViewContent;
            if (content != null)
                content.Delete();
            m_content = null;
            // Clearing these references after the content's own delete keeps the pane from
            // pointing at records that no longer exist.
            _pane.Carousels = null;
            _pane.HotSpot = null;
            _pane.WebPageImage = null;
            _pane.PushVideo = null;
            _pane.BlackScreen = null;
        }

        public override ViewContent CreateContent(ContentDescription contentDesc)
        {
            // Delete must run before the new content is built, because constructors such as the
            // web page one store their new record in the pane, and Delete would otherwise clear
            // it.
            Delete();
            return Attach(OCContentFactory.FromDescription(contentDesc, _pane, _layout));
        }

        public override ViewContent ClearViewport()
        {
            Delete();
            return Attach(new OCCameraContent(_pane, _layout));
        }

        public override ViewContent SetCamera(ICamera camera)
        {
            Delete();
            return Attach(new OCCameraContent(_pane, camera, _layout));
        }

        protected override void SetDisplayNameImpl()
        {
        }

        internal void UpdateWPFProperties()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Content"));
        }
    }
}
