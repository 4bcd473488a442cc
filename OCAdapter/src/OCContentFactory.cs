/*
 * Turns content descriptions and stored view-pane records into concrete view content objects.
 * FromDescription builds new content for a pane when the chosen description is one of the static
 * ContentDesc instances. FromViewPaneInfo restores content from a pane record by checking which
 * sub-record is present.
 */
using System.Windows.Forms;

using OCAdapter.OCService;


namespace OCAdapter
{
    class OCContentFactory
    {
        /// <summary>
        /// The camera and map descriptions are absent here, though FromDescription still accepts
        /// both.
        /// </summary>
        public static Veldezo.ContentDescription[] GetContentTypes() {
            return new Veldezo.ContentDescription[] { OCHotspotContent.ContentDesc, OCWebContent.ContentDesc, OCPushContent.ContentDesc, OCBlankScreenContent.ContentDesc};
        }

        public static OCViewContent FromDescription(Veldezo.ContentDescription desc, ViewPaneInfo parentPane, OCLayout parentLayout) {
            // Descriptions are compared by reference, so only the exact static instances match;
            // anything else falls through to null.
            if (desc == OCCameraContent.ContentDesc)
                return new OCCameraContent(parentPane,parentLayout);
            else if (desc == OCHotspotContent.ContentDesc)
                return new OCHotspotContent(parentPane);
            else if (desc == OCWebContent.ContentDesc)
                return new OCWebContent(parentPane);
            else if (desc == OCPushContent.ContentDesc)
                return new OCPushContent(parentPane);
            else if (desc == OCBlankScreenContent.ContentDesc)
                return new OCBlankScreenContent(parentPane);
            else if (desc == OCMapContent.ContentDesc)
                return new OCMapContent(parentPane);

            return null;
        }

        public static OCViewContent FromViewPaneInfo(ViewPaneInfo info, ViewInfo vinfo, OCLayout parentLayout)
        {
            // This is the main class that both creates new, as well as recovers from the DB.
            if (info.Carousels != null)
                return new OCCameraContent(info.Carousels, parentLayout);
            else if (info.HotSpot != null)
                return new OCHotspotContent(info.HotSpot);

            else if (info.WebPageImage != null)
                return new OCWebContent(info.WebPageImage);

            else if (info.PushVideo != null)
            {
                return new OCPushContent(info, info.PushVideo, vinfo.ViewPushVideoGroups);
            }
            else if (info.BlackScreen != null)
                return new OCBlankScreenContent(info.BlackScreen);

            // A pane with none of these records becomes empty camera content, whose constructor
            // registers a new view carousel on the server.
            return new OCCameraContent(info, parentLayout);
        }
    }
}
