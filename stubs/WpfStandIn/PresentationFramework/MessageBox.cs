// Stand-in for WPF's PresentationFramework, which Mono does not have (a renderer, not rebuilt): only
// MessageBox, which a camera pane calls from a method the tests run, so that the method compiles
// under Mono. The text goes to standard error instead of a window. The views (UserControl) are not here.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum MessageBoxResult { None = 0, OK = 1 }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.Error.WriteLine(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
