// The WPF views of the pane contents, in their plainest form: code-built user controls that
// bind to the content set as their DataContext. (WPF does not run under Mono; these compile
// against the reference assemblies.)
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OCAdapter
{
    /// <summary>
    /// Base of the views: a panel that shows the bound properties named by the view.
    /// </summary>
    public class WPFContentView : UserControl
    {
        protected StackPanel _panel = new StackPanel();

        protected WPFContentView(params string[] boundText)
        {
            foreach (string path in boundText)
            {
                TextBlock text = new TextBlock();
                text.SetBinding(TextBlock.TextProperty, new Binding(path));
                _panel.Children.Add(text);
            }
            Content = _panel;
        }

        protected void AddImage(string path)
        {
            Image image = new Image();
            image.SetBinding(Image.SourceProperty, new Binding(path));
            image.SetBinding(Image.StretchProperty, new Binding("FillAspect"));
            _panel.Children.Add(image);
        }
    }

    /// <summary>
    /// A camera pane: the header, the message and the thumbnail of the current camera.
    /// </summary>
    public class WPFVideoContent : WPFContentView
    {
        public WPFVideoContent() : base("Header", "Message") { AddImage("ThumbnailImage"); }
    }

    /// <summary>
    /// A camera pane without cameras.
    /// </summary>
    public class WPFDefaultContent : WPFContentView
    {
        public bool Locked { get; set; }
    }

    public class WPFCameraContentControl : WPFContentView
    {
        public WPFCameraContentControl() : base("Header", "DefaultDwellTime", "CarouselLength", "SelectedStreamClassification") { }
    }

    public class WPFCarouselSettings : WPFContentView
    {
        public WPFCarouselSettings() : base("DefaultDwellTime", "CarouselLength", "CarouselIndex") { }
    }

    public class WPFHotSpotContent : WPFContentView
    {
        public WPFHotSpotContent() : base("Header") { AddImage("Circle"); }
    }

    public class WPFHotSpotContentControl : WPFContentView
    {
        public WPFHotSpotContentControl() : base("FrameRate", "Quality", "Aspect", "KeepQuality") { }
    }
}

namespace OCAdapter.Layouts.Contents
{
    public class WPFBlankScreenContent : WPFContentView
    {
        public WPFBlankScreenContent() : base("Header") { }
    }

    public class WPFBlankScreenContentControl : WPFContentView
    {
        public WPFBlankScreenContentControl() : base("DwellTimeSeconds", "Acknowledgement", "AudioAlert") { }
    }
}
