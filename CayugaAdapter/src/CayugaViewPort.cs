/*
 * Represents one cell of a CayugaLayout and the content shown in it. Create makes an empty cell
 * for a new layout, and the layout then sets its location; Parse rebuilds a stored cell, taking
 * its rectangle from the template and loading video content for a camera ID. CreateContent and
 * SetCamera swap in fresh content through the base SetContent, so earlier content is replaced, not
 * merged. Row and column indexes are public because CayugaLayoutGroup.Save writes them into grid
 * elements.
 */
using System.Linq;
using Veldezo;
using OcularisSharedTools;
using CayugaLayoutParser.Properties;


namespace CayugaAdapter
{
    public class CayugaViewPort : Veldezo.ViewPort
    {
        private Veldezo.INVRAdapter m_parentAdapter;
        private CayugaLayout m_parentLayout;

        /// <summary>
        /// Zero-based cell position, kept apart from the rectangle because the stored grid records
        /// indexes, not coordinates.
        /// </summary>
        public int m_iRowIndex;
        public int m_iColIndex;


        public void Create(CayugaLayout layout)
        {
            this.m_parentLayout = layout;

            this.m_strDisplayName = "Empty ViewItem";
            // Needs GuidGenerate._InstallationId to be set first.
            this.m_strGuid = GuidGenerate.GetGuid();


            CayugaViewContent videoContent = new CayugaViewContent();
            this.SetContent(videoContent);
        }

        /// <summary>
        /// The values double as indexes into the array GetContentTypes returns: web at 0 and video
        /// at 1.
        /// </summary>
        internal enum CONTENT_TYPE
        {
            web,
            video
        }

        public static ContentDescription[] GetContentTypes()
        {
            ContentDescription[] descriptions = new ContentDescription[2];
            descriptions[(int)CONTENT_TYPE.web] = new ContentDescription { m_strGuid = "ZaldaLia.Webpage", m_strDisplayName = Translator.Lookup("Web page"), m_icon = Resources.webpage_icon };
            descriptions[(int)CONTENT_TYPE.video] = new ContentDescription { m_strGuid = "ZaldaLia.Video", m_strDisplayName = Translator.Lookup("Carousel"), m_icon = Resources.carousel_icon };

            return descriptions;


        }


        // Parses a viewport (occupied cell)
        // Makes a viewport, and determines what it contains from a camera id, assumes video 
        public void Parse(Veldezo.INVRAdapter adapter, string layoutType, int iViewPort, string cameraId)
        {
            // With an unknown layout key, only the adapter is set; no location, ID or content is
            // given. Stored cells always come back as video content.
            m_parentAdapter = adapter;
            // get the location
            ViewLocation[] viewLocations = CayugaLayoutTemplate.GetLocations(layoutType);


            // if locations are null, return
            if (viewLocations != null)
            {
                this.SetLocation(viewLocations[iViewPort]);

                // The ID comes from GuidGenerate rather than from the stored element, so it
                // changes on each load.
                this.m_strGuid = GuidGenerate.GetGuid();
                this.SetGuid(this.m_strGuid);
                this.SetDisplayName("Empty Viewport");

                // The fixed "ZaldaLia.Video" type is passed because a grid element records only a
                // camera ID.
                this.ParseContent("ZaldaLia.Video", cameraId);
            }
        }

        public void SetPosition(int col, int row)
        {
            m_iColIndex = col;
            m_iRowIndex = row;
        }

        // puts the content inside a viewport based on "type" i.e. video or web
        private void ParseContent(string strType, string contentID)
        {
            switch (strType)
            {
                case "ZaldaLia.Video":
                    this.BuildVideoContent(contentID);
                    break;

                case "ZaldaLia.Webpage":
                    this.BuildWebContent();
                    break;


            }
        }

        /// <summary>
        /// The camera is resolved by ID through the parent adapter, so m_parentAdapter must already
        /// be set, as Parse does.
        /// </summary>
        private void BuildVideoContent(string contentId)
        {
            CayugaViewContent videoContent = new CayugaViewContent();
            videoContent.BuildVideoContent(this.m_parentAdapter, contentId);
            this.SetContent(videoContent);
        }

        private void BuildWebContent()
        {
            CayugaViewContent videoContent = new CayugaViewContent();
            this.SetContent(videoContent);
        }

        private void ClearOldContent()
        {

        }

        /// <summary>
        /// Any unknown content type falls back to an empty video content; the return value is
        /// whatever SetContent stored in m_content.
        /// </summary>
        public override ViewContent CreateContent(ContentDescription contentDesc)
        {
            ClearOldContent();

            switch (contentDesc.m_strGuid)
            {
                case "ZaldaLia.Video":
                    this.CreateVideoContent();
                    break;

                case "ZaldaLia.Webpage":
                    this.CreateWebContent();
                    break;
                default:
                    CreateEmptyContent();
                    break;
            }
            return m_content;
        }

        // makes a new video content
        private void CreateVideoContent()
        {
            CayugaViewContent videoContent = new CayugaViewContent();
            videoContent.CreateNewVideoContent(this);
            this.SetContent(videoContent);
        }
        // makes a new webpage content
        private void CreateWebContent()
        {
            CayugaWebContent webContent = new CayugaWebContent();
            webContent.CreateNew(this);
            this.SetContent(webContent);
        }
        // blank
        private void CreateEmptyContent()
        {
            CayugaViewContent videoContent = new CayugaViewContent();
            this.SetContent(videoContent);
        }




        /// <summary>
        /// Locations come from the template and cannot be moved by the user.
        /// </summary>
        public override bool CanSetLocation()
        {
            return false;
        }

        public override ViewContent ClearViewport()
        {
            CreateEmptyContent();
            return m_content;
        }

        public override bool IsHotspot()
        {
            return false;
        }

        // Set the camera in a viewport
        public override ViewContent SetCamera(ICamera camera)
        {
            // Each call replaces the content with a new carousel, so the viewport ends up showing
            // only the given camera.
            ContentDescription contentDesc = new ContentDescription();
            contentDesc.m_strDisplayName = Translator.Lookup("Carousel");
            contentDesc.m_strGuid = "ZaldaLia.Video";
            contentDesc.m_icon = Resources.carousel_icon;

            CreateContent(contentDesc);
            // The cast holds because the "ZaldaLia.Video" branch always sets a CayugaViewContent.
            CayugaViewContent carouselContent = (CayugaViewContent)m_content;
            carouselContent.SetCamera(camera);
            return m_content;
        }




        protected override void SetDisplayNameImpl()
        {

        }

    }
}
