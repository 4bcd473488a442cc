/*
 * Pane content for pushed video. Its own settings live in a ViewPushVideoInfo record, and the port
 * and password belong to the layout's shared ViewPushVideoGroupInfo. A new pane builds its record
 * with defaults and hangs it on the parent pane, but the record reaches the server only when
 * JoinGroup gets an id back. Until then SaveSettings changes memory only. Each setting setter
 * writes the record and then calls SaveSettings, which sends it to the server, raises property
 * changes and raises OnChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// Pane content that shows the video other clients push to this layout. Its settings live in
    /// a ViewPushVideoInfo record, its place in the push order in the record's selection index, and
    /// the port and password in the layout's push group.
    /// </summary>
    public class OCPushContent : OCVideoViewContent
    {
        public delegate void SwapPushIndex(OCPushContent who, int newIndex);
        public event SwapPushIndex OnSwapPushIndex;
        public delegate void ChangeToPortSettings(string port, string password);
        public event ChangeToPortSettings OnChangeToPortSettings;

        private ViewPushVideoInfo _pvInfo;
        private ViewPushVideoGroupInfo _pvgInfo;
        /// <summary>
        /// One control instance is reused for every GetConfigControl call.
        /// </summary>
        private VideoQualityCtrl _ctrl = new VideoQualityCtrl();

        public static OCContentDescription ContentDesc = new OCContentDescription() { m_icon = null, m_strGuid = "PushContent", m_strDisplayName = "Push Video", _png = "push.png" };

        /// <summary>
        /// A new push pane; its record is stored once the pane joins its layout's push group.
        /// </summary>
        public OCPushContent(ViewPaneInfo parentPane)
        {
            // Defaults are native frame rate, fit-to-window, high quality and 10 seconds of dwell
            // time. ViewPushVideoID is not set here, and JoinGroup stores the record only while it
            // is 0.
            _pvInfo = new ViewPushVideoInfo();
            _pvInfo.ViewPushVideoFrameRateID = (int)FrameRates.Native;
            _pvInfo.ViewPushVideoAspectRatioID = (int)AspectRatios.FitToWindow;
            _pvInfo.ViewPushVideoQualityID = (int)Qualities.High;
            _pvInfo.ViewPushVideoDwellTime = 10;
            _pvInfo.ViewPushVideoViewPaneID = parentPane.ViewPaneID;
            // The parent pane keeps the same record object, so later changes made here are seen
            // through the pane.
            parentPane.PushVideo = _pvInfo;
            _header = OcularisSharedTools.Translator.Lookup("Push Video");
            // Leaving the control copies its values back into this content through UpdateSettings.
            _ctrl.Leave += delegate { UpdateSettings(); };
        }

        /// <summary>
        /// Used for a record that already exists; the parent pane is not touched.
        /// </summary>
        public OCPushContent(ViewPaneInfo parentPane, ViewPushVideoInfo pvInfo, ViewPushVideoGroupInfo pvgInfo)
        {
            _pvInfo = pvInfo;
            _pvgInfo = pvgInfo;
            _header = OcularisSharedTools.Translator.Lookup("Push Video");
            _ctrl.Leave += delegate { UpdateSettings(); };
        }

        /// <summary>
        /// Joins the layout's push group as its last entry and stores the record on the server.
        /// </summary>
        internal void JoinGroup(ViewPushVideoGroupInfo pvgInfo)
        {
            _pvgInfo = pvgInfo;
            // A record that already has an id is only linked to the group, so a second call
            // neither stores nor appends it again.
            if (_pvInfo.ViewPushVideoID != 0)
                return;
            // A group whose list is null is treated as empty.
            ViewPushVideoInfo[] videos = pvgInfo.PushVideos ?? new ViewPushVideoInfo[0];
            _pvInfo.ViewPushVideoGroupID = pvgInfo.ViewPushVideoGroupID;
            // The index is one-based and placed after the existing entries: a group holding 2
            // videos gives 3. The byte cast wraps, so 255 existing entries would give 0.
            _pvInfo.ViewPushVideoSelectionIndex = (byte)(videos.Length + 1);
            // The id returned by the server switches SaveSettings to updating and Delete to
            // deleting.
            _pvInfo.ViewPushVideoID = OCAdapter._server.AddViewPushVideo(_pvInfo);
            // A new array replaces the group's list, with this record last.
            pvgInfo.PushVideos = videos.Concat(new[] { _pvInfo }).ToArray();
        }

        internal ViewPushVideoInfo GetPushVideoInfo()
        {
            return _pvInfo;
        }

        /// <summary>
        /// The place in the push order. Setting it asks the layout to swap places with the pane
        /// that holds the new index.
        /// </summary>
        public int PushIndex
        {
            get { return _pvInfo.ViewPushVideoSelectionIndex; }
            set
            {
                // While a listener is attached, the value is not stored here; only the listener's
                // reaction changes the index.
                if (OnSwapPushIndex != null)
                    OnSwapPushIndex(this, value);
                else
                    SetPushIndex(value);
            }
        }

        internal void SetPushIndex(int index)
        {
            // The byte cast keeps the low 8 bits, so 300 is stored as 44.
            _pvInfo.ViewPushVideoSelectionIndex = (byte)index;
            SaveSettings();
        }

        public string Port
        {
            // Null until the pane has a group.
            get { return _pvgInfo == null ? null : _pvgInfo.ViewPushVideoGroupPort; }
            // Setting the port resends the current password, and setting the password resends the
            // current port. Both need a group, because SetPortSettings writes through _pvgInfo.
            set { SetPortSettings(value, Password); }
        }

        public string Password
        {
            get { return _pvgInfo == null ? null : _pvgInfo.ViewPushVideoGroupPassword; }
            set { SetPortSettings(Port, value); }
        }

        private void SetPortSettings(string port, string password)
        {
            _pvgInfo.ViewPushVideoGroupPort = port;
            _pvgInfo.ViewPushVideoGroupPassword = password;
            // The group is updated on the server before listeners hear of the change.
            OCAdapter._server.UpdateViewPushVideoGroup(_pvgInfo);
            if (OnChangeToPortSettings != null)
                OnChangeToPortSettings(port, password);
            UpdateWPFProperties();
        }

        public TimeSpan DwellTime
        {
            get { return TimeSpan.FromSeconds(_pvInfo.ViewPushVideoDwellTime); }
            set
            {
                // Fractional seconds are cut off, so 12.7 seconds is stored as 12.
                _pvInfo.ViewPushVideoDwellTime = (short)value.TotalSeconds;
                SaveSettings();
            }
        }

        public override FrameRates FrameRate
        {
            get { return (FrameRates)_pvInfo.ViewPushVideoFrameRateID; }
            set { _pvInfo.ViewPushVideoFrameRateID = (int)value; SaveSettings(); }
        }

        public override Qualities Quality
        {
            get { return (Qualities)_pvInfo.ViewPushVideoQualityID; }
            set { _pvInfo.ViewPushVideoQualityID = (int)value; SaveSettings(); }
        }

        public override AspectRatios Aspect
        {
            get { return (AspectRatios)_pvInfo.ViewPushVideoAspectRatioID; }
            set { _pvInfo.ViewPushVideoAspectRatioID = (int)value; SaveSettings(); }
        }

        public override bool KeepQuality
        {
            get { return _pvInfo.ViewPushVideoKeepQuality; }
            set { _pvInfo.ViewPushVideoKeepQuality = value; SaveSettings(); }
        }

        /// <summary>
        /// A record not stored yet (no group) is only kept in memory.
        /// </summary>
        private void SaveSettings()
        {
            // An id of 0 marks a record that has never been stored.
            if (_pvInfo.ViewPushVideoID != 0)
                OCAdapter._server.UpdateViewPushVideo(_pvInfo);
            UpdateWPFProperties();
            OnChanged(new EventArgs());
        }

        internal void UpdateWPFProperties()
        {
            // All three are raised together because swaps and group changes alter them without
            // going through their own setters.
            OnPropertyChanged("PushIndex");
            OnPropertyChanged("Port");
            OnPropertyChanged("Password");
        }

        public override void Delete()
        {
            OCLayout layout = _parentViewport == null ? null : _parentViewport.Layout;
            // With a layout and a stored record, the layout removes it. Without a layout, the
            // record is deleted on the server directly. A record never stored is sent nowhere.
            if (layout != null && _pvInfo.ViewPushVideoID != 0)
                layout.RemovePushViewport(this, _pvInfo);
            else if (_pvInfo.ViewPushVideoID != 0)
                OCAdapter._server.DeleteViewPushVideo(_pvInfo.ViewPushVideoID);
        }

        public override Control GetConfigControl()
        {
            // The current values are loaded into the control each time, before it is returned.
            _ctrl.SetValues(this);
            return _ctrl;
        }

        protected override void UpdateSettings()
        {
            _ctrl.GetValues(this);
        }

        public override object GetWPFControl()
        {
            // No WPF control is offered for this content; callers get null.
            return null;
        }

        public override object GetWPFConfigControl()
        {
            return null;
        }
    }
}
