/*
 * Provides a view-pane content whose settings live in a ViewBlackScreenInfo record on the server.
 * One constructor builds a new record with default settings, registers it and attaches it to the
 * pane; the other wraps a record that already exists. Property setters write into the record, push
 * the whole record to the server through SaveSettings and raise change notifications.
 * UpdateSettings copies edits from the WinForms control back through those setters when the
 * control loses focus. Delete removes the server record and drops the local one, after which the
 * properties can no longer be read.
 */
using Veldezo;
using System;
using System.Linq;
using System.Windows.Forms;
using OCAdapter.Layouts.Contents;
using OCAdapter.OCService;
using OcularisSharedTools;

namespace OCAdapter
{
    public class OCBlankScreenContent : OCVideoViewContent
    {
        #region Fields
        private ViewBlackScreenInfo _bsInfo;
        #endregion
        #region constructors
        public OCBlankScreenContent(ViewPaneInfo parentPane)
        {
            _header = Translator.Lookup("Blank Screen Monitor");

            _bsInfo = new ViewBlackScreenInfo();
            _ctrl = new OCBlankScreenControl();

            _bsInfo.ViewBlackScreenAcknowledgementRequired = false;
            _bsInfo.ViewBlackScreenDwellTime = 10; // 10 Second
            _bsInfo.ViewBlackScreenHasAudibleAlert = false;
            _bsInfo.ViewBlackScreenFrameRateID = (int)FrameRates.Native;
            _bsInfo.ViewBlackScreenAspectRatioID = (int)AspectRatios.FitToWindow;
            _bsInfo.ViewBlackScreenQualityID = (int)Qualities.High;
            _bsInfo.ViewBlackScreenKeepQuality = false;
            _bsInfo.ViewBlackScreenViewPaneID = parentPane.ViewPaneID;
            
            // The server assigns the record's ID, so the ID must be stored before the record is
            // handed to the pane.
            _bsInfo.ViewBlackScreenID = OCAdapter._server.AddViewBlackScreen(_bsInfo);

            parentPane.BlackScreen = _bsInfo;

            SetControlValues();
            // Edits made in the control reach the record only when focus leaves the control.
            _ctrl.Leave += delegate { UpdateSettings(); };
        }
        #endregion
        #region Constructor
        public OCBlankScreenContent(ViewBlackScreenInfo bsInfo)
        {
            _header = Translator.Lookup("Blank Screen Monitor");

            // The control used here is the one created by the field initializer, which runs before
            // this constructor body.
            _bsInfo = bsInfo;            

            SetControlValues();
            _ctrl.Leave += delegate { UpdateSettings(); };
        }
        #endregion

        #region Methods     
        public override Control GetConfigControl()
        {
            // Refreshes the control from the record on every call, so it shows the current values.
            SetControlValues();
            return _ctrl;
        }

        internal void SetControlValues()
        {
            var vqc = _ctrl.GetVideoQualityControl();

            _ctrl.setDetails(this);
            vqc.SetValues(this);
        }

        /// <summary>
        /// Pulls the values the user edited in the video quality control, the dwell and the check
        /// boxes back into this content.
        /// </summary>
        protected override void UpdateSettings()
        {
            OCBlankScreenControl ctrl = _ctrl;
            ctrl.GetVideoQualityControl().GetValues(this);
            // A field is copied only when Edited reports a change, since every setter sends the
            // whole record to the server.
            if (OCContentControl.Edited(ctrl._dwell, ctrl._dwell.Value))
                DwellTimeSeconds = (int)ctrl._dwell.Value;
            if (OCContentControl.Edited(ctrl._acknowledgement, ctrl._acknowledgement.Checked))
                Acknowledgement = ctrl._acknowledgement.Checked;
            if (OCContentControl.Edited(ctrl._audioAlert, ctrl._audioAlert.Checked))
                AudioAlert = ctrl._audioAlert.Checked;
        }

        public override void Delete()
        {
            OCAdapter._server.DeleteViewBlackScreen(_bsInfo.ViewBlackScreenID);
            _bsInfo = null;
        }
        public override FrameRates FrameRate
        {
            get
            {
                return (FrameRates)_bsInfo.ViewBlackScreenFrameRateID;
            }
            set
            {
                _bsInfo.ViewBlackScreenFrameRateID = (int)value;
                SaveSettings();
                OnPropertyChanged("FrameRate");
            }
        }
        public override Qualities Quality
        {
            get
            {
                return (Qualities)_bsInfo.ViewBlackScreenQualityID;
            }
            set
            {
                _bsInfo.ViewBlackScreenQualityID = (int)value;
                SaveSettings();
                OnPropertyChanged("Quality");
            }
        }

        public override AspectRatios Aspect
        {
            get
            {
                return (AspectRatios)_bsInfo.ViewBlackScreenAspectRatioID;  
            }
            set
            {
                _bsInfo.ViewBlackScreenAspectRatioID = (int)value;
                SaveSettings();
                OnPropertyChanged("Aspect");
            }
        }
        
        public override bool KeepQuality
        {
            get
            {
                return _bsInfo.ViewBlackScreenKeepQuality;
            }
            set
            {
                _bsInfo.ViewBlackScreenKeepQuality = value;
                SaveSettings();
                OnPropertyChanged("KeepQuality");
            }
        }

        public int DwellTimeSeconds
        {
            get { return (int) DwellTime.TotalSeconds; }
            set
            {
                // The dwell is kept as whole seconds in a short, so DwellTime's setter drops
                // fractions; for example, 12.7 s is stored as 12.
                _bsInfo.ViewBlackScreenDwellTime = (short) value;
                SaveSettings();
                // Both names are raised because DwellTime and DwellTimeSeconds read the same
                // field.
                OnPropertyChanged("DwellTime");
                OnPropertyChanged("DwellTimeSeconds");
            }
        }

        public TimeSpan DwellTime
        {
            get
            {
                return TimeSpan.FromSeconds(_bsInfo.ViewBlackScreenDwellTime);
            }
            set
            {
                _bsInfo.ViewBlackScreenDwellTime = (short) value.TotalSeconds;
                SaveSettings();
                OnPropertyChanged("DwellTime");
                OnPropertyChanged("DwellTimeSeconds");
            }
        }

        /// <summary>
        /// Sends the full record on every call, then raises OnChanged for listeners of this
        /// content.
        /// </summary>
        internal void SaveSettings()
        {
            OCAdapter._server.UpdateViewBlackScreen(_bsInfo);
            OnChanged(new EventArgs());
        }

        public override object GetWPFControl()
        {
            // Each call builds a new WPF control bound to this content as its DataContext.
            return new WPFBlankScreenContent() { DataContext=this };
        }

        public override object GetWPFConfigControl()
        {
            return new WPFBlankScreenContentControl() { DataContext = this };
        }
#endregion

        public bool Acknowledgement
        {
            get { return _bsInfo.ViewBlackScreenAcknowledgementRequired; }
            // After storing the flag, the setter pulls the control's edited values through
            // UpdateSettings and then saves the record.
            set { _bsInfo.ViewBlackScreenAcknowledgementRequired = value; UpdateSettings(); SaveSettings(); }
        }

        public bool AudioAlert
        {
            get { return _bsInfo.ViewBlackScreenHasAudibleAlert; }
            set { _bsInfo.ViewBlackScreenHasAudibleAlert = value; UpdateSettings(); SaveSettings(); }
        }

        private OCBlankScreenControl _ctrl = new OCBlankScreenControl();

        public static OCContentDescription ContentDesc = new OCContentDescription()
        {
            m_icon = null,
            m_strGuid = "BlankScreenContent",
            m_strDisplayName = "Blank Screen",
            _png = "blankscreen.png"
        };
    }
}
