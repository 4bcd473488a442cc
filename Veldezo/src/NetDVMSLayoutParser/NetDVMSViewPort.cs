/*
 * Links one cell of a recorder view to the client's viewport model. Parse reads a stored ViewItem
 * node into video or web content, ToXml writes it back, and the overrides apply edits made in the
 * client. Every path starts from Create, which sets the index, the location, a fresh GUID and an
 * empty carousel, and then replaces the content through SetContent. Only the WebType key selects
 * web content; anything else is treated as video.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Veldezo;

namespace NetDVMSLayoutParser
{
    /// <summary>
    /// One cell of a recorder view. It keeps its template cell index, which is what the layout
    /// protocol stores; its location comes from the template, so it cannot be moved.
    /// </summary>
    public class NetDVMSViewPort : ViewPort
    {
        /// <summary>
        /// Each key is both the Type text stored for a cell and the m_strGuid of a content
        /// description, so Parse, ToXml and CreateContent agree on one value per kind.
        /// </summary>
        internal const string VideoType = "ZaldaLia.Video";
        internal const string WebType = "ZaldaLia.Webpage";

        /// <summary>
        /// These are shared instances: GetContentTypes returns a new array but these same objects,
        /// so changing a field on one changes it for every caller.
        /// </summary>
        private static readonly ContentDescription s_videoDesc = new ContentDescription { m_strGuid = VideoType, m_strDisplayName = "Carousel" };
        private static readonly ContentDescription s_webDesc = new ContentDescription { m_strGuid = WebType, m_strDisplayName = "Web page" };

        /// <summary>
        /// Used for camera lookups in Parse; when it is null, every stored camera is skipped.
        /// </summary>
        private INVRAdapter m_adapter;

        internal int Index { get; private set; }

        public static ContentDescription[] GetContentTypes()
        {
            return new ContentDescription[] { s_videoDesc, s_webDesc };
        }

        /// <summary>
        /// An empty cell (video content without cameras).
        /// </summary>
        internal void Create(INVRAdapter adapter, int index, ViewLocation location)
        {
            m_adapter = adapter;
            Index = index;
            // Create makes a new GUID every time, so the same stored cell gets a different id
            // after each load; only Index identifies the cell in the XML.
            m_strGuid = Guid.NewGuid().ToString();
            // Index is zero-based and the name one-based: index 0 becomes "Viewport 1".
            m_strDisplayName = "Viewport " + (index + 1);
            SetLocation(location);
            SetContent(new NetDVMSVideoContent());
        }

        /// <summary>
        /// A stored cell. Cameras the adapter does not know are left out.
        /// </summary>
        internal void Parse(INVRAdapter adapter, int index, ViewLocation location, XmlNode itemNode, XmlNamespaceManager ns)
        {
            Create(adapter, index, location);
            string type = NetDVMSLayoutGroup.GetText(itemNode, "server:Type", ns, VideoType);
            if (type == WebType)
            {
                NetDVMSWebContent web = new NetDVMSWebContent();
                web.SetUrl(NetDVMSLayoutGroup.GetText(itemNode, "server:Url", ns, ""));
                SetContent(web);
                return;
            }

            NetDVMSVideoContent video = new NetDVMSVideoContent();
            int iValue;
            bool bValue;
            // Each setting is applied only when its text parses; a missing or malformed element
            // leaves the value a new NetDVMSVideoContent starts with. DefaultDwell is in whole
            // seconds, so "15" gives 15 s.
            if (int.TryParse(NetDVMSLayoutGroup.GetText(itemNode, "server:DefaultDwell", ns, ""), out iValue))
                video.DefaultDwell = TimeSpan.FromSeconds(iValue);
            if (int.TryParse(NetDVMSLayoutGroup.GetText(itemNode, "server:FrameRate", ns, ""), out iValue))
                video.FrameRate = iValue;
            if (int.TryParse(NetDVMSLayoutGroup.GetText(itemNode, "server:Quality", ns, ""), out iValue))
                video.Quality = iValue;
            if (bool.TryParse(NetDVMSLayoutGroup.GetText(itemNode, "server:KeepAspect", ns, ""), out bValue))
                video.KeepAspect = bValue;
            if (bool.TryParse(NetDVMSLayoutGroup.GetText(itemNode, "server:KeepQuality", ns, ""), out bValue))
                video.KeepQuality = bValue;
            foreach (XmlNode cameraNode in itemNode.SelectNodes("server:Cameras/server:Camera", ns))
            {
                string strId = NetDVMSLayoutGroup.GetText(cameraNode, "server:Id", ns, "");
                ICamera camera = m_adapter == null ? null : m_adapter.GetCameraById(strId);
                if (camera == null)
                {
                    System.Diagnostics.Trace.WriteLine("NetDVMSViewPort: unknown camera " + strId);
                    continue;
                }
                int dwell;
                // A failed parse sets dwell to 0, just as a missing element does through the "0"
                // default, so that camera gets a zero dwell.
                int.TryParse(NetDVMSLayoutGroup.GetText(cameraNode, "server:Dwell", ns, "0"), out dwell);
                CarouselEntry entry = new CarouselEntry();
                entry.Create(camera, TimeSpan.FromSeconds(dwell), -1);
                video.AddCarouselEntry(entry);
            }
            SetContent(video);
        }

        internal XElement ToXml()
        {
            // Content that is neither web nor video is written as an item holding only its Index.
            XElement item = new XElement("ViewItem", new XElement("Index", Index));
            WebContent web = m_content as WebContent;
            VideoContent video = m_content as VideoContent;
            if (web != null)
            {
                item.Add(new XElement("Type", WebType), new XElement("Url", web.Url));
            }
            else if (video != null)
            {
                // Entries with no Camera are dropped, and seconds are cut to whole numbers, so a
                // dwell of 2.7 s is written as 2. Booleans are spelled true and false, the form
                // bool.TryParse reads back in Parse.
                item.Add(new XElement("Type", VideoType),
                    new XElement("DefaultDwell", (int)video.DefaultDwell.TotalSeconds),
                    new XElement("FrameRate", video.FrameRate),
                    new XElement("Quality", video.Quality),
                    new XElement("KeepAspect", video.KeepAspect ? "true" : "false"),
                    new XElement("KeepQuality", video.KeepQuality ? "true" : "false"),
                    new XElement("Cameras", video.Carousel.Where(e => e.Camera != null).Select(e =>
                        new XElement("Camera",
                            new XElement("Id", e.Camera.GetID()),
                            new XElement("Dwell", ((int)e.Dwell.TotalSeconds).ToString(CultureInfo.InvariantCulture))))));
            }
            return item;
        }

        /// <summary>
        /// Unknown content keys give empty video content.
        /// </summary>
        public override ViewContent CreateContent(ContentDescription contentDesc)
        {
            if (contentDesc != null && contentDesc.m_strGuid == WebType)
                SetContent(new NetDVMSWebContent());
            else
                SetContent(new NetDVMSVideoContent());
            return m_content;
        }

        public override ViewContent ClearViewport()
        {
            SetContent(new NetDVMSVideoContent());
            return m_content;
        }

        /// <summary>
        /// The cell then shows only this camera.
        /// </summary>
        public override ViewContent SetCamera(ICamera camera)
        {
            // Replaces any carousel with a single entry of zero dwell; none of the old content's
            // settings are carried over.
            NetDVMSVideoContent video = new NetDVMSVideoContent();
            CarouselEntry entry = new CarouselEntry();
            entry.Create(camera, TimeSpan.Zero, -1);
            video.AddCarouselEntry(entry);
            SetContent(video);
            return m_content;
        }

        public override bool CanSetLocation()
        {
            return false;
        }

        /// <summary>
        /// Cell names are not stored on the recorder.
        /// </summary>
        protected override void SetDisplayNameImpl()
        {
        }
    }

    /// <summary>
    /// A carousel cell; its settings are edited through the VideoContent properties.
    /// </summary>
    public class NetDVMSVideoContent : VideoContent
    {
        public override Control GetConfigControl()
        {
            return null;
        }

        protected override void UpdateSettings()
        {
        }
    }

    /// <summary>
    /// A web page cell. Its configuration control is a text box for the URL, taken over when
    /// the box loses the focus.
    /// </summary>
    public class NetDVMSWebContent : WebContent
    {
        private TextBox m_urlBox;

        internal void SetUrl(string strUrl)
        {
            // Always calls OnChanged, including when Parse sets the stored URL.
            m_strUrl = strUrl;
            OnChanged(EventArgs.Empty);
        }

        public override Control GetConfigControl()
        {
            // The box is built once, so the Leave handler is attached only once. Later calls reuse
            // the box but reset its text to the stored URL, replacing any text typed and not yet
            // taken over.
            if (m_urlBox == null)
            {
                m_urlBox = new TextBox();
                m_urlBox.Dock = DockStyle.Top;
                m_urlBox.Leave += delegate { UpdateSettings(); };
            }
            m_urlBox.Text = m_strUrl;
            return m_urlBox;
        }

        protected override void UpdateSettings()
        {
            // SetUrl is called only on a real change, so leaving the box unchanged does not call
            // OnChanged.
            if (m_urlBox != null && m_urlBox.Text != m_strUrl)
                SetUrl(m_urlBox.Text);
        }
    }
}
