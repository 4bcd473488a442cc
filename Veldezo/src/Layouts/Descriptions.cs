using System;

namespace Veldezo
{
    /// <summary>
    /// A kind of viewport content that an adapter offers; m_strGuid is the key the adapter's
    /// viewports switch on.
    /// </summary>
    public class ContentDescription
    {
        public string m_strGuid;
        public string m_strDisplayName;
        public System.Drawing.Icon m_icon;
    }

    /// <summary>
    /// A layout template that an adapter offers; m_strGuid is the template key, Tag holds the
    /// adapter's own data about it.
    /// </summary>
    public class LayoutDescription
    {
        public string m_strGuid;
        public string m_strDisplayName;
        public object Tag;
    }

    /// <summary>
    /// Where a viewport sits, as fractions (0 to 1) of the layout's width and height: (RelX,
    /// RelY) is its top left corner, (RelX2, RelY2) its bottom right corner.
    /// </summary>
    public class ViewLocation
    {
        public ViewLocation(float relX, float relY, float relX2, float relY2)
        {
            RelX = relX;
            RelY = relY;
            RelX2 = relX2;
            RelY2 = relY2;
        }

        public float RelX { get; set; }
        public float RelY { get; set; }
        public float RelX2 { get; set; }
        public float RelY2 { get; set; }
    }

    /// <summary>
    /// A camera placed in a content, with the ID its owner stores it under.
    /// </summary>
    public class CameraEntry
    {
        public ICamera Camera { get; set; }
        public int ID { get; set; }
    }

    /// <summary>
    /// One step of a carousel: the camera, how long it is shown (zero: the content's default
    /// dwell) and the quality asked for (-1: the content's).
    /// </summary>
    public class CarouselEntry : CameraEntry
    {
        public TimeSpan Dwell { get; set; }
        public int Quality { get; set; }
        public bool IsPrivileged { get; set; }

        public CarouselEntry()
        {
            Quality = -1;
            IsPrivileged = true;
        }

        public void Create(ICamera camera, TimeSpan dwell, int quality)
        {
            Camera = camera;
            Dwell = dwell;
            Quality = quality;
        }
    }
}
