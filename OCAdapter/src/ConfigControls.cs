// The Windows Forms configuration controls of the pane contents, in their plainest form.
using System;
using System.Linq;
using System.Windows.Forms;

namespace OCAdapter
{
    /// <summary>
    /// Frame rate, quality, aspect and constant-quality settings of a video content. SetValues
    /// shows a content's values; GetValues writes back only the values that were edited since, so
    /// a value set on the content in another way stays (each content setter stores to the server).
    /// </summary>
    public class VideoQualityCtrl : UserControl
    {
        internal ComboBox _frameRate = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        internal ComboBox _quality = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        internal ComboBox _aspect = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        internal CheckBox _keepQuality = new CheckBox() { Text = OcularisSharedTools.Translator.Lookup("Constant quality") };

        public VideoQualityCtrl()
        {
            // Filled at once (not bound), so SetValues works before the control is shown.
            _frameRate.Items.AddRange(Enum.GetValues(typeof(OCVideoViewContent.FrameRates)).Cast<object>().ToArray());
            _quality.Items.AddRange(Enum.GetValues(typeof(OCVideoViewContent.Qualities)).Cast<object>().ToArray());
            _aspect.Items.AddRange(Enum.GetValues(typeof(OCVideoViewContent.AspectRatios)).Cast<object>().ToArray());
            FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { _frameRate, _quality, _aspect, _keepQuality });
            Controls.Add(panel);
        }

        public void SetValues(OCVideoViewContent content)
        {
            _frameRate.Tag = _frameRate.SelectedItem = content.FrameRate;
            _quality.Tag = _quality.SelectedItem = content.Quality;
            _aspect.Tag = _aspect.SelectedItem = content.Aspect;
            _keepQuality.Tag = _keepQuality.Checked = content.KeepQuality;
        }

        public void GetValues(OCVideoViewContent content)
        {
            if (OCContentControl.Edited(_frameRate, _frameRate.SelectedItem))
                content.FrameRate = (OCVideoViewContent.FrameRates)_frameRate.SelectedItem;
            if (OCContentControl.Edited(_quality, _quality.SelectedItem))
                content.Quality = (OCVideoViewContent.Qualities)_quality.SelectedItem;
            if (OCContentControl.Edited(_aspect, _aspect.SelectedItem))
                content.Aspect = (OCVideoViewContent.AspectRatios)_aspect.SelectedItem;
            if (OCContentControl.Edited(_keepQuality, _keepQuality.Checked))
                content.KeepQuality = _keepQuality.Checked;
        }
    }

    /// <summary>
    /// A video quality control with the content's own details above it.
    /// </summary>
    public class OCContentControl : UserControl
    {
        protected VideoQualityCtrl _vq = new VideoQualityCtrl() { Dock = DockStyle.Fill };
        protected FlowLayoutPanel _details = new FlowLayoutPanel() { Dock = DockStyle.Top, FlowDirection = FlowDirection.TopDown, AutoSize = true };

        public OCContentControl()
        {
            Controls.Add(_vq);
            Controls.Add(_details);
        }

        public VideoQualityCtrl GetVideoQualityControl()
        {
            return _vq;
        }

        /// <summary>
        /// True when the control's value differs from the one last shown (kept in its Tag); the
        /// value then counts as shown, so a content setter that reads the control again takes it once.
        /// </summary>
        internal static bool Edited(Control control, object value)
        {
            if (value == null || value.Equals(control.Tag))
                return false;
            control.Tag = value;
            return true;
        }
    }

    public class OCHotspotControl : OCContentControl
    {
    }

    /// <summary>
    /// Shows the cameras of a carousel with their dwell, and the default dwell.
    /// </summary>
    public class OCCameraControl : OCContentControl
    {
        internal ListBox _cameras = new ListBox() { Width = 250 };
        internal NumericUpDown _dwell = new NumericUpDown() { Maximum = short.MaxValue };

        public OCCameraControl()
        {
            _details.Controls.AddRange(new Control[] { _cameras, _dwell });
        }

        public void setDetails(OCCameraContent content)
        {
            _cameras.Items.Clear();
            _cameras.Items.AddRange(content.Carousel.Select(e => (object)(e.Camera.GetDisplayName() + " (" + e.Dwell.TotalSeconds + " s)")).ToArray());
            _dwell.Tag = _dwell.Value = content.DefaultDwellTime;
        }
    }
}

namespace OCAdapter.Layouts.Contents
{
    /// <summary>
    /// Dwell, acknowledgement and audio alert of a blank-screen monitor.
    /// </summary>
    public class OCBlankScreenControl : OCContentControl
    {
        internal NumericUpDown _dwell = new NumericUpDown() { Maximum = short.MaxValue };
        internal CheckBox _acknowledgement = new CheckBox() { Text = OcularisSharedTools.Translator.Lookup("Acknowledgement required") };
        internal CheckBox _audioAlert = new CheckBox() { Text = OcularisSharedTools.Translator.Lookup("Audible alert") };

        public OCBlankScreenControl()
        {
            _details.Controls.AddRange(new Control[] { _dwell, _acknowledgement, _audioAlert });
        }

        public void setDetails(OCBlankScreenContent content)
        {
            _dwell.Tag = _dwell.Value = content.DwellTimeSeconds;
            _acknowledgement.Tag = _acknowledgement.Checked = content.Acknowledgement;
            _audioAlert.Tag = _audioAlert.Checked = content.AudioAlert;
        }
    }
}

namespace OCAdapter.Layouts.Contents.Controls
{
    /// <summary>
    /// The configuration control of a map pane, which has no settings of its own.
    /// </summary>
    public class OCMapControl : UserControl
    {
        public OCMapControl()
        {
            Controls.Add(new Label() { Text = OcularisSharedTools.Translator.Lookup("Map"), Dock = DockStyle.Fill });
        }
    }
}
