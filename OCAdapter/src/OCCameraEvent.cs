using System;
using Veldezo;

namespace OCAdapter
{
    // This Eventcode is used for Visualizations in the camera events and third party events.
    // It wraps the URL (h.ttp://127.0.0.1:6060/OcularisWeb/Ocularis.jpg?camid=7446A511-357A-434B-9FF1-F10269320339&timstamp=2014-07-18T09:19:19&xmax=&ymax=),time and Viewport for the image.
    // Since we already have the code to display the video/image as per the camera URL and Viewport, we mimic the same type of call.
    public class OCCameraEvent : ICameraEvent
    {
        private string _Name = "";
        private string _GUID = "";
        // Camerurl and Viewport along with _dtOccurredTime
        private string _sCameraUrl = "";
        private string _CameraID = "";
        private string _ServerID = "";
        /// <summary>
        /// Default priority when none is supplied by the event source.
        /// </summary>
        private int _Priority = 5;
        // The time is when the video/images are saved. This is the current time in case of Live streams
        private DateTime _dtOccurredTime = DateTime.Now.ToUniversalTime();
        private OCVideoLoop _videoLoop;
        private long _EventCode = 0L;

        public string Name
        {
            get => (_Name);
            set => _Name = value;
        }

        public string ID
        {
            get
            {
                return (this._GUID);
            }
            set
            {
                this._GUID = value;
            }
        }

        public long EventCode
        {
            get => (_EventCode);
            set => _EventCode = value;
        }

        public string CameraID
        {
            get => (_CameraID);
            set => _CameraID = value;
        }

        public string ServerID
        {
            get => (_ServerID);
            set => _ServerID = value;
        }

        public DateTime OccurredTime
        {
            get => (_dtOccurredTime);
            set => _dtOccurredTime = value;
        }

        public string CameraURL
        {
            get => (_sCameraUrl);
            set => _sCameraUrl = value;
        }

        public int Priority { get => (_Priority); set => _Priority = value; }

        public IVideoLoop GetVideoLoop()
        {
            // The loop is built lazily and then reused, so later changes to CameraURL or
            // OccurredTime do not reach an existing loop.
            if (this._videoLoop == null)
            {
                this._videoLoop = new OCVideoLoop();
                this._videoLoop.CameraURL = _sCameraUrl;
                this._videoLoop.SetTime = _dtOccurredTime;
            }
            return (this._videoLoop);
        }

        /// <summary>
        /// Creates the loop on demand like GetVideoLoop, so the viewport can be set before the loop
        /// is first read.
        /// </summary>
        public void SetViewport(int iViewport)
        {
            if (this._videoLoop == null)
            {
                this._videoLoop = new OCVideoLoop();
                this._videoLoop.CameraURL = _sCameraUrl;
                this._videoLoop.SetTime = _dtOccurredTime;
            }
            this._videoLoop.Viewport = iViewport;

        }

        public void SetLoopSeconds(int iSeconds)
        {
            // This path sets the URL only; the time is set below for both new and existing loops.
            if (this._videoLoop == null)
            {
                this._videoLoop = new OCVideoLoop();
                this._videoLoop.CameraURL = _sCameraUrl;
            }
            // The loop length is split evenly before and after the event, so 10 seconds gives 5 on
            // each side; odd values lose a second to integer division.
            this._videoLoop.PrePostRollSeconds = iSeconds / 2;
            this._videoLoop.SetTime = _dtOccurredTime;
        }
        public string GetID()
        {
            return (this._GUID);
        }
        public string GetName()
        {
            return _Name;
        }
        public long GetEventCode()
        {
            return _EventCode;
        }
    }
}
