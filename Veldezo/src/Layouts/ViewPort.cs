namespace Veldezo
{
    /// <summary>
    /// One pane of a layout: where it sits (relative corners) and what it shows.
    /// </summary>
    public abstract class ViewPort
    {
        protected string m_strGuid = "";
        protected string m_strDisplayName = "";
        protected ViewContent m_content;
        protected ViewLocation m_location = new ViewLocation(0, 0, 1, 1);

        public string GetID()
        {
            return m_strGuid;
        }

        public void SetGuid(string strGuid)
        {
            m_strGuid = strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }

        public void SetDisplayName(string name)
        {
            m_strDisplayName = name;
            SetDisplayNameImpl();
        }

        public ViewContent GetContent()
        {
            return m_content;
        }

        /// <summary>
        /// Replaces the content; the old content is dropped.
        /// </summary>
        public void SetContent(ViewContent content)
        {
            m_content = content;
        }

        public ViewLocation GetLocation()
        {
            return m_location;
        }

        /// <summary>
        /// Always stores the location; CanSetLocation only tells a user interface whether it may
        /// offer moving the pane.
        /// </summary>
        public void SetLocation(ViewLocation location)
        {
            m_location = location;
        }

        public virtual bool CanSetLocation()
        {
            return true;
        }

        public virtual bool IsHotspot()
        {
            return false;
        }

        /// <summary>
        /// Makes, stores and returns new content of the described kind.
        /// </summary>
        public abstract ViewContent CreateContent(ContentDescription contentDesc);

        /// <summary>
        /// Replaces the content with empty content and returns it.
        /// </summary>
        public abstract ViewContent ClearViewport();

        /// <summary>
        /// Shows the camera in this pane and returns the content that now holds it.
        /// </summary>
        public abstract ViewContent SetCamera(ICamera camera);

        protected abstract void SetDisplayNameImpl();
    }
}
