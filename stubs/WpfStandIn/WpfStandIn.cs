// Stand-in for WPF's PresentationCore, which Mono does not have (a renderer, not rebuilt): only the
// types that 006's pane contents hold in fields or hand out as values, so that those classes load
// under Mono in tests. Nothing is drawn; a BitmapImage only keeps its source.
// Tests copy it beside OCAdapter (Mono binds the unsigned assembly by name).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }
}

namespace System.Windows.Media
{
    public enum Stretch { None, Fill, Uniform, UniformToFill }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
