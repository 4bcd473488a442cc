/*
 * Builds the camera's HTTP request addresses under /stw-cgi and its RTSP playback address. Methods
 * that take an IPEndPoint return absolute Uris carrying that endpoint's address and port. The
 * string properties return only a path and query, which the caller joins to a host. The zoom
 * requests always target channel 0.
 */
using System;

namespace SUNAPIDriver
{
    class SUNAPIUrls
    {
        private const string URL_FOLDER_PREFIX = "/stw-cgi";

        /// <summary>
        /// The endpoint's port is kept in the address, so a camera on a non-default HTTP port is
        /// still reached; IPEndPoint.ToString writes an IPv6 address in brackets.
        /// </summary>
        internal static Uri SystemInfo(System.Net.IPEndPoint ep)
        {
            return new Uri ("http://" + ep.ToString() + "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view");
        }

        internal static string LiveStreamConfig
        {
            get { return "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view"; }
        }

        internal static string MediaPolicy
        {
            get { return "/stw-cgi/media.cgi?msubmenu=videoprofilepolicy&action=view"; }
        }

        internal static string CameraAttributes
        {
            get { return "/stw-cgi/attributes.cgi"; }
        }

        internal static string RTSPConfig
        {
            get { return "/stw-cgi/network.cgi?msubmenu=rtsp&action=view"; }
        }

        internal static string DateTimeConfig
        {
            get { return "/stw-cgi/system.cgi?msubmenu=date&action=view"; }
        }

        /// <summary>
        /// Fractional coordinates are scaled by 10000 and truncated, so x = 0.25 is sent as X1=2500
        /// and 0.33339 as X1=3333.
        /// </summary>
        internal static Uri AreaZoom(System.Net.IPEndPoint ep, float x, float y, float x2, float y2)
        {     
            string arg="";
            arg+="&Channel=0";
            arg+="&Type=ZoomIn";
            arg+="&X1=" + ((int)(x * 10000)).ToString();
            arg+="&X2=" + ((int)(x2 * 10000)).ToString();
            arg+="&Y1=" + ((int)(y * 10000)).ToString();
            arg += "&Y2=" + ((int)(y2 * 10000)).ToString();
            return new Uri("http://" + ep.ToString() + "/stw-cgi/ptzcontrol.cgi?msubmenu=areazoom&action=control" + arg);
        }

        /// <summary>
        /// Sends Zoom as a step from the current zoom (msubmenu=relative), whereas DirectZoom sends
        /// the same parameter as an absolute level.
        /// </summary>
        internal static Uri RelativeZoom(System.Net.IPEndPoint ep, int amount)
        {
            string arg = "";
            arg+="&Channel=0";
            arg+="&Zoom=" + amount.ToString();
            return new Uri("http://" + ep.ToString() + "/stw-cgi/ptzcontrol.cgi?msubmenu=relative&action=control" + arg);
        }

        internal static Uri DirectZoom(System.Net.IPEndPoint ep, int zoomlevel)
        {
            string arg = "";
            arg += "&Channel=0";
            arg += "&Zoom=" + zoomlevel.ToString();
            return new Uri("http://" + ep.ToString() + "/stw-cgi/ptzcontrol.cgi?msubmenu=absolute&action=control" + arg);
        }

        /// <summary>
        /// This specifies the date time pattern used for API calls related to time lines
        /// </summary>
        internal static string TimestampPattern = "yyyy-MM-dd HH:mm:ss";

        internal static Uri Timeline(System.Net.IPEndPoint ep, DateTimeOffset start, DateTimeOffset end)
        {
            string arg = "";
            arg += "&FromDate=";
            // No offset is written into the text, so the camera receives the wall-clock time as
            // expressed in start's own offset.
            arg +=start.ToString(TimestampPattern);

            // The end time is clamped to the present, in the end's offset, so the camera is never
            // asked for a range that lies in the future.
            DateTimeOffset toDate = end;
            if (toDate > DateTimeOffset.Now)
            {
                toDate = DateTimeOffset.Now.ToOffset(end.Offset);
            }
            arg += "&ToDate=";
            arg += toDate.ToString(TimestampPattern);

            // The recording type is always sent as All, and the query ends with the two formatted
            // bounds.
            return new Uri("http://" + ep.ToString() + "/stw-cgi/recording.cgi?msubmenu=timeline&action=view&Type=All" + arg);
        }

        /// <summary>
        /// Like the live address, it carries the percent-encoded credentials and the RTSP port
        /// that login read from the camera.
        /// </summary>
        internal static string GetPlaybackUrl(SUNAPICamera cam)
        {
            
            // Unlike the live stream address, no profile number appears here; the path always ends
            // in /recording/play.smp.
            return 
            "rtsp://" + Uri.EscapeDataString(cam._user) + ":"  + Uri.EscapeDataString(cam._pass) + "@" + cam._ServerIP.Address.ToString()+ ":" + cam._liveFeedProfiles._rtspPort + "/recording/play.smp";
        }
    }
}
