/*
 * Represents a hotspot pane whose frame rate, quality, aspect and keep-quality settings live in a
 * server-side ViewHotSpotInfo record. Every setter writes the record, pushes it to the server
 * through OCAdapter._server and raises change notifications. This keeps the WinForms control,
 * which copies its values back on Leave, and the WPF views bound through DataContext in step with
 * the stored settings. One constructor creates and registers a new record for a pane, and the
 * other wraps a record that already exists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Media.Imaging;

namespace OCAdapter
{
    public class OCHotspotContent : OCVideoViewContent, Veldezo.IPaintContent
    {

        /// <summary>
        /// Creates the server record first, so the ID it returns can be stored before the pane's
        /// HotSpot is pointed at this record.
        /// </summary>
        public OCHotspotContent(OCService.ViewPaneInfo parent)
        {
            _hsInfo = new OCService.ViewHotSpotInfo();
            // define some defaults
            _hsInfo.ViewHotSpotFrameRateID = (int)OCVideoViewContent.FrameRates.Native;
            _hsInfo.ViewHotSpotAspectRatioID = (int)OCVideoViewContent.AspectRatios.FitToWindow;
            _hsInfo.ViewHotSpotQualityID = (int)OCVideoViewContent.Qualities.High;
            _hsInfo.ViewHotSpotKeepQuality = false;
            _hsInfo.ViewHotSpotViewPaneID = parent.ViewPaneID;

            _hsInfo.ViewHotSpotID = OCAdapter._server.AddViewHotSpot(_hsInfo);
            parent.HotSpot = _hsInfo;
            _header = OcularisSharedTools.Translator.Lookup("Hotspot");
            // _ctrl is set by its field initializer, which runs before this body, so subscribing
            // here works. Leaving the control copies its values back through the setters, and each
            // setter saves.
            _ctrl.Leave += delegate { UpdateSettings(); };
        }
        public OCHotspotContent(OCService.ViewHotSpotInfo hsInfo)
        {
            _hsInfo = hsInfo;
            _header = OcularisSharedTools.Translator.Lookup("Hotspot");
            _ctrl.Leave += delegate { UpdateSettings(); };
        }
        /// <summary>
        /// Loads the record's present settings into the control before handing it out.
        /// </summary>
        public override System.Windows.Forms.Control GetConfigControl()
        {
            SetControlValues();
            return _ctrl;
        }
        internal void SetControlValues()
        {
            _ctrl.GetVideoQualityControl().SetValues(this);
        }
        protected override void UpdateSettings()
        {
            _ctrl.GetVideoQualityControl().GetValues(this);
        }
        public override void Delete()
        {
            OCAdapter._server.DeleteViewHotSpot(_hsInfo.ViewHotSpotID);
        }
        public override OCVideoViewContent.FrameRates FrameRate 
        { 
            get { return (OCVideoViewContent.FrameRates)_hsInfo.ViewHotSpotFrameRateID; }
            // Each setter follows the same order: update the record, save it to the server and
            // raise Changed, then notify bindings.
            set 
            { 
                _hsInfo.ViewHotSpotFrameRateID = (int)value;
                SaveSettings();
                OnPropertyChanged("FrameRate");
            } 
        }
        public override OCVideoViewContent.Qualities Quality 
        { 
            get { return (OCVideoViewContent.Qualities)_hsInfo.ViewHotSpotQualityID; }
            set 
            { 
                _hsInfo.ViewHotSpotQualityID = (int)value;
                SaveSettings();
                OnPropertyChanged("Quality");
            } 
        }
        public override OCVideoViewContent.AspectRatios Aspect 
        { 
            get { return (OCVideoViewContent.AspectRatios)_hsInfo.ViewHotSpotAspectRatioID; }
            set 
            { 
                _hsInfo.ViewHotSpotAspectRatioID = (int)value;
                SaveSettings();
                OnPropertyChanged("Aspect");
                // FillAspect is derived from Aspect, so bindings on it are told to re-read as
                // well.
                OnPropertyChanged("FillAspect");
            }
        }
        public override bool KeepQuality 
        { 
            get { return _hsInfo.ViewHotSpotKeepQuality; }
            set 
            { 
                _hsInfo.ViewHotSpotKeepQuality = value;
                SaveSettings();
                OnPropertyChanged("KeepQuality");
            }
        }
        /// <summary>
        /// Used by every setter: it sends the whole record to the server, then raises Changed for
        /// listeners of this content.
        /// </summary>
        private void SaveSettings()
        {
            OCAdapter._server.UpdateViewHotSpot(_hsInfo);
            OnChanged(new EventArgs());
        }
        /// <summary>
        /// Draws the translated word centered in r, using the parent's font and fore color, and
        /// then lets PaintInfo draw over it.
        /// </summary>
        public void PaintContent(Control parent,Graphics g, Rectangle r)
        {
            using (Brush brush = new SolidBrush(parent.ForeColor))
            using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(OcularisSharedTools.Translator.Lookup("Hotspot"), 
                    parent.Font, brush, r, format);
            PaintInfo(parent,g,r);
        }
        public System.Windows.Media.Imaging.BitmapImage Circle
        {
            get
            {
                // A new image is built from the assembly resource on each read. A failure is
                // traced and the property yields null.
                try
                {
                return new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/OCAdapter;component/Graphics/Circular.png", UriKind.RelativeOrAbsolute)) ;
                }
                catch (Exception)
                {
                    System.Diagnostics.Trace.WriteLine("Unable to get circular image");
                    return null;
                }
            }
        }
        public System.Windows.Media.Stretch FillAspect
        {
            get
            {
                // FitToWindow uses Fill, which stretches the image to the pane and ignores its
                // proportions. Every other aspect uses Uniform, which keeps proportions.
                if (Aspect == AspectRatios.FitToWindow)
                    return System.Windows.Media.Stretch.Fill;
                else
                    return System.Windows.Media.Stretch.Uniform;
            }
        }
        /// <summary>
        /// Both WPF views get this object as their DataContext, so their bindings read and write
        /// these properties directly.
        /// </summary>
        public override Object GetWPFControl()
        {
            var ret = new WPFHotSpotContent();
            ret.DataContext = this;
            return ret;
        }
        public override Object GetWPFConfigControl()
        {
            var ret = new WPFHotSpotContentControl();
            ret.DataContext = this;
            return ret;
        }
        private OCService.ViewHotSpotInfo _hsInfo;
        private OCHotspotControl _ctrl = new OCHotspotControl();
        /// <summary>
        /// Static metadata for this content type: its identifier string, display name and icon file
        /// name.
        /// </summary>
        public static OCContentDescription ContentDesc = new OCContentDescription() { m_icon = null, m_strGuid = "HotspotContent", m_strDisplayName = "Hotspot", _png = "hotspot.png" };
    }
}
