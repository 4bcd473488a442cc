/*
 * Provides a map content for a viewport pane. It draws nothing and offers no WPF controls, so in
 * practice it only hands out a Windows Forms map control for configuration. The static ContentDesc
 * describes this content type by its key, display name and image file.
 */
using System.Windows.Forms;
using System.Drawing;
using Veldezo;

namespace OCAdapter
{
    class OCMapContent : OCViewContent, IPaintContent
    {
        global::OCAdapter.Layouts.Contents.Controls.OCMapControl _ctrl;
        global::OCAdapter.OCService.ViewPaneInfo _parentPane;

        public static OCContentDescription ContentDesc = new OCContentDescription()
        {
            m_icon = null,
            m_strGuid = "MapContent",
            m_strDisplayName = "Map",
            _png = "map.png"
        };
        internal OCMapContent(global::OCAdapter.OCService.ViewPaneInfo pane)
        {
            _parentPane = pane;
        }
        #region IViewContent Members

        
        public override void Delete()
        {
        }

        public override object GetWPFControl()
        {
            return null;
        }

        public override object GetWPFConfigControl()
        {
            return null;
        }

        /// <summary>
        /// The control is created on the first request and then reused, so every caller gets the
        /// same instance.
        /// </summary>
        public override System.Windows.Forms.Control GetConfigControl()
        {
            if(_ctrl==null)
            {
                _ctrl = new global::OCAdapter.Layouts.Contents.Controls.OCMapControl();
            }
            return _ctrl;
            
        }

        protected override void UpdateSettings()
        {
        }

        #endregion

        #region IPaintContent Members

        public void PaintContent(System.Windows.Forms.Control parent, System.Drawing.Graphics g, System.Drawing.Rectangle r)
        {
        }

        #endregion

        /// <summary>
        /// Calls made through an IPaintContent reference reach this explicit implementation. The
        /// public PaintContent runs only when called on the class type itself, and both do nothing.
        /// </summary>
        void IPaintContent.PaintContent(Control parent, Graphics g, Rectangle r)
        {
        }
    }
}
