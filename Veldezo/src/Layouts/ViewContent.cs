using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldezo
{
    /// <summary>
    /// What a viewport shows. Changed tells the owner that the content's settings changed;
    /// PropertyChanged serves data binding.
    /// </summary>
    public abstract class ViewContent : INotifyPropertyChanged
    {
        /// <summary>
        /// The caption shown over the content.
        /// </summary>
        protected string _header = "";

        public event EventHandler Changed;
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual string Header
        {
            get { return _header; }
            set
            {
                _header = value;
                OnPropertyChanged("Header");
            }
        }

        public virtual string GetHeader()
        {
            return Header;
        }

        /// <summary>
        /// The control that edits this content's settings, or null when it has none.
        /// </summary>
        public abstract Control GetConfigControl();

        /// <summary>
        /// Takes the settings from the configuration control into the content.
        /// </summary>
        protected abstract void UpdateSettings();

        protected virtual void OnChanged(EventArgs e)
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Paints the header as a caption bar across the top of r, in the parent's font.
        /// </summary>
        protected void PaintInfo(Control parent, Graphics g, Rectangle r)
        {
            string header = GetHeader();
            if (String.IsNullOrEmpty(header))
                return;
            SizeF size = g.MeasureString(header, parent.Font, r.Width);
            RectangleF bar = new RectangleF(r.Left, r.Top, r.Width, size.Height);
            using (Brush back = new SolidBrush(Color.FromArgb(128, Color.Black)))
            using (Brush fore = new SolidBrush(Color.White))
            {
                g.FillRectangle(back, bar);
                g.DrawString(header, parent.Font, fore, bar);
            }
        }
    }

    /// <summary>
    /// Video content: a carousel of cameras shown in turn, each for its own dwell or, when that
    /// is zero, for DefaultDwell, with the viewer settings for the pane.
    /// </summary>
    public abstract class VideoContent : ViewContent
    {
        private List<CarouselEntry> m_carousel = new List<CarouselEntry>();
        private TimeSpan m_defaultDwell = TimeSpan.FromSeconds(10);
        private int m_iFrameRate;
        private int m_iQuality = 100;
        private bool m_bKeepAspect = true;
        private bool m_bKeepQuality;

        public List<CarouselEntry> Carousel
        {
            get { return m_carousel; }
        }

        public void AddCarouselEntry(CarouselEntry entry)
        {
            m_carousel.Add(entry);
            OnChanged(EventArgs.Empty);
        }

        public TimeSpan DefaultDwell
        {
            get { return m_defaultDwell; }
            set { m_defaultDwell = value; OnChanged(EventArgs.Empty); }
        }

        /// <summary>
        /// Frames per second the viewer asks for; 0 means the camera's own rate.
        /// </summary>
        public int FrameRate
        {
            get { return m_iFrameRate; }
            set { m_iFrameRate = value; OnChanged(EventArgs.Empty); }
        }

        /// <summary>
        /// Image quality in percent.
        /// </summary>
        public int Quality
        {
            get { return m_iQuality; }
            set { m_iQuality = value; OnChanged(EventArgs.Empty); }
        }

        public bool KeepAspect
        {
            get { return m_bKeepAspect; }
            set { m_bKeepAspect = value; OnChanged(EventArgs.Empty); }
        }

        public bool KeepQuality
        {
            get { return m_bKeepQuality; }
            set { m_bKeepQuality = value; OnChanged(EventArgs.Empty); }
        }
    }

    /// <summary>
    /// A web page shown in a viewport.
    /// </summary>
    public abstract class WebContent : ViewContent
    {
        protected string m_strUrl = "";

        public string Url
        {
            get { return m_strUrl; }
        }
    }
}
