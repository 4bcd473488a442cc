/*
 * Describes a COM-visible playback window for one camera in one viewport. It holds a start and end
 * time around an instant, plus the camera URL, and the public getters return these as strings.
 * Same-assembly code sets the roll length, viewport and URL, then calls SetTime, which centres the
 * window on the given instant. Times are formatted as given, with no time zone conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace OCAdapter
{
    [ComVisible(true)]
    public class OCVideoLoop : Veldezo.IVideoLoop
    {
        System.DateTime _dtStartTime;
        /// <summary>
        /// SetTime reads the current roll length, so set PrePostRollSeconds first. With 10 seconds
        /// and 12:00:00, the window becomes 11:59:50 to 12:00:10.
        /// </summary>
        internal System.DateTime SetTime
        {
            set
            {
                _dtStartTime = value.AddSeconds(-_PrePostRollSeconds);
                _dtEndTime = value.AddSeconds(_PrePostRollSeconds);
            }
        }
        System.DateTime _dtEndTime;
        int _iViewport;
        Int32 _PrePostRollSeconds;
        /// <summary>
        /// Changing the roll length alone does not move a window that is already set; only the next
        /// SetTime uses the new value.
        /// </summary>
        internal Int32 PrePostRollSeconds
        {
            get { return _PrePostRollSeconds; }
            set { _PrePostRollSeconds = value; }
        }
        string _sCameraUrl;

        internal int Viewport
        {
            get
            {
                return _iViewport;
            }
            set
            {
                _iViewport = value;
            }
        }
        internal string CameraURL
        {
            get
            {
                return _sCameraUrl;
            }
            set
            {
                _sCameraUrl = value;
            }
        }
        public int GetViewportID()
        {
            return _iViewport;
        }

        public string GetCameraURL()
        {
            return _sCameraUrl;
        }

        public string GetStartTime()
        {
            // Month and day are not zero padded, so 2 March 14:05:09 formats as
            // "yyyy-3-2T14:05:09", and the result carries no time zone marker. The invariant
            // culture keeps the Gregorian calendar and ':' whatever the thread's culture.
            return _dtStartTime.ToString("yyyy-M-dTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        public string GetEndTime()
        {
            return _dtEndTime.ToString("yyyy-M-dTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        #region Constructor / Destructors
        public OCVideoLoop()
        {
            // Until SetTime is called, the loop covers the ten seconds around construction in UTC,
            // matching the default five-second roll set below.
            _dtStartTime = System.DateTime.Now.ToUniversalTime().AddSeconds(-5);
            _dtEndTime = System.DateTime.Now.ToUniversalTime().AddSeconds(5);
            _PrePostRollSeconds = 5;
            _sCameraUrl = "";
        }
        #endregion Constructor / Destructors
    }

}
