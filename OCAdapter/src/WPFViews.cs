// The WPF views of the pane contents in their plainest form, built in code: each binds what its
// content, the DataContext that the content hands it, exposes for it. (WPF does not run under
// Mono; these compile against the reference assemblies.)
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OcularisSharedTools;

namespace OCAdapter
{
    /// <summary>
    /// The parts the views are built of.
    /// </summary>
    internal static class WPFView
    {
        internal static T Bound<T>(T element, DependencyProperty property, string path) where T : FrameworkElement
        {
            element.SetBinding(property, path);
            return element;
        }

        internal static StackPanel Stack(params UIElement[] children)
        {
            var stack = new StackPanel();
            foreach (UIElement child in children)
                stack.Children.Add(child);
            return stack;
        }

        /// <summary>
        /// An image, stretched as the content's aspect says, with the header over it.
        /// </summary>
        internal static Grid Picture(string imagePath)
        {
            var grid = new Grid();
            grid.Children.Add(Bound(Bound(new Image(), Image.SourceProperty, imagePath), Image.StretchProperty, "FillAspect"));
            grid.Children.Add(Bound(new TextBlock() { VerticalAlignment = VerticalAlignment.Top }, TextBlock.TextProperty, "Header"));
            return grid;
        }

        /// <summary>
        /// The header, frame rate, quality (when it may be chosen) and aspect, then the given
        /// settings of the content.
        /// </summary>
        internal static StackPanel Settings(params UIElement[] more)
        {
            StackPanel stack = Stack(Bound(new TextBlock(), TextBlock.TextProperty, "Header"),
                Choice(typeof(OCVideoViewContent.FrameRates), "FrameRate"),
                Bound(Choice(typeof(OCVideoViewContent.Qualities), "Quality"), UIElement.VisibilityProperty, "ShowChoseQuality"),
                Choice(typeof(OCVideoViewContent.AspectRatios), "Aspect"));
            foreach (UIElement element in more)
                stack.Children.Add(element);
            return stack;
        }

        private static ComboBox Choice(Type values, string path)
        {
            return Bound(new ComboBox() { ItemsSource = Enum.GetValues(values) }, ComboBox.SelectedItemProperty, path);
        }
    }

    public class WPFVideoContent : UserControl
    {
        public WPFVideoContent()
        {
            Content = WPFView.Picture("ThumbnailImage");
        }
    }

    /// <summary>
    /// A camera pane without cameras; Locked tells whether its content may be changed.
    /// </summary>
    public class WPFDefaultContent : UserControl
    {
        private readonly CheckBox _locked = new CheckBox() { Content = Translator.Lookup("Locked"), IsEnabled = false };

        public WPFDefaultContent()
        {
            Content = WPFView.Stack(new TextBlock() { Text = Translator.Lookup("No Cameras Assigned") }, _locked);
        }

        public bool Locked
        {
            get { return _locked.IsChecked == true; }
            set { _locked.IsChecked = value; }
        }
    }

    /// <summary>
    /// The video settings of a camera pane and its stream classification, when one may be chosen.
    /// </summary>
    public class WPFCameraContentControl : UserControl
    {
        public WPFCameraContentControl()
        {
            ComboBox stream = WPFView.Bound(new ComboBox(), ComboBox.ItemsSourceProperty, "StreamClassifications");
            stream.SetBinding(ComboBox.SelectedItemProperty, "SelectedStreamClassification");
            Content = WPFView.Settings(WPFView.Bound(stream, UIElement.VisibilityProperty, "ShowChoseStream"));
        }
    }

    /// <summary>
    /// The cameras of a carousel, each with its dwell.
    /// </summary>
    public class WPFCarouselSettings : UserControl
    {
        public WPFCarouselSettings()
        {
            var entry = new FrameworkElementFactory(typeof(TextBlock));
            entry.SetBinding(TextBlock.TextProperty, new MultiBinding() { StringFormat = "{0} ({1})", Bindings = { new Binding("Camera"), new Binding("Dwell") } });
            Content = WPFView.Bound(new ItemsControl() { ItemTemplate = new DataTemplate() { VisualTree = entry } }, ItemsControl.ItemsSourceProperty, "Carousel");
        }
    }

    public class WPFHotSpotContent : UserControl
    {
        public WPFHotSpotContent()
        {
            Content = WPFView.Picture("Circle");
        }
    }

    public class WPFHotSpotContentControl : UserControl
    {
        public WPFHotSpotContentControl()
        {
            Content = WPFView.Settings();
        }
    }
}

namespace OCAdapter.Layouts.Contents
{
    public class WPFBlankScreenContent : UserControl
    {
        public WPFBlankScreenContent()
        {
            Content = WPFView.Bound(new TextBlock(), TextBlock.TextProperty, "Header");
        }
    }

    /// <summary>
    /// The video settings of a blank-screen monitor with its dwell, acknowledgement and audio alert.
    /// </summary>
    public class WPFBlankScreenContentControl : UserControl
    {
        public WPFBlankScreenContentControl()
        {
            Content = WPFView.Settings(new TextBlock() { Text = Translator.Lookup("Dwell time (seconds)") },
                WPFView.Bound(new TextBox(), TextBox.TextProperty, "DwellTimeSeconds"),
                WPFView.Bound(new CheckBox() { Content = Translator.Lookup("Acknowledgement required") }, CheckBox.IsCheckedProperty, "Acknowledgement"),
                WPFView.Bound(new CheckBox() { Content = Translator.Lookup("Audible alert") }, CheckBox.IsCheckedProperty, "AudioAlert"));
        }
    }
}
