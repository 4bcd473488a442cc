// The WPF views of the pane contents in their plainest form: user controls that the contents
// hand their DataContext to. (WPF does not run under Mono; these compile against the reference
// assemblies.)
using System.Windows.Controls;

namespace OCAdapter
{
    public class WPFVideoContent : UserControl { }

    /// <summary>
    /// A camera pane without cameras; Locked tells whether its content may be changed.
    /// </summary>
    public class WPFDefaultContent : UserControl
    {
        public bool Locked { get; set; }
    }

    public class WPFCameraContentControl : UserControl { }

    public class WPFCarouselSettings : UserControl { }

    public class WPFHotSpotContent : UserControl { }

    public class WPFHotSpotContentControl : UserControl { }
}

namespace OCAdapter.Layouts.Contents
{
    public class WPFBlankScreenContent : UserControl { }

    public class WPFBlankScreenContentControl : UserControl { }
}
