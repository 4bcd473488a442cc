/*
 * Records which PTZ abilities a camera claims, read from its attribute XML at login, and sends
 * zoom commands as asynchronous GETs through the parent camera. Replies go to onPTZDone, which
 * only traces failures.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace SUNAPIDriver
{
    public class SUNAPIPTZ
    {
        internal SUNAPICamera _Parent;
        #region PTZ Properties
        public bool HasIrisAdjust { get; private set; }
        public bool HasAbsPan { get; private set; }
        public bool HasAbsTilt { get; private set; }
        public bool HasAbsZoom { get; private set; }
        public bool HasRelPan { get; private set; }
        public bool HasRelTilt { get; private set; }
        public bool HasRelZoom { get; private set; }
        public bool HasZoomBox { get; private set; }
        public bool HasCenter { get; private set; }
        public bool HasJoystick { get; private set; }
        public bool HasZoomSpeed { get; private set; }

        /// <summary>
        /// Covers pan, tilt and zoom only; zoom box, centering and joystick flags do not count.
        /// </summary>
        public bool AnyPTZ { get { return (HasAbsPan || HasRelPan || HasAbsTilt || HasRelTilt || HasAbsZoom || HasRelZoom); } }
        #endregion

        #region Parsing Attributes To Determine Capabilities

        /// <summary>
        /// Finds the direct child attribute element with the given name attribute in the "s"
        /// namespace, or null if there is none.
        /// </summary>
        XmlNode getAttribNode(string name, XmlNode channelNode, XmlNamespaceManager nsManager)
        {
            return channelNode.SelectSingleNode("./s:attribute[@name=\"" + name + "\"]", nsManager);
        }
        internal void GetAreaZoom(XmlNode channelNode, XmlNamespaceManager nsManager)
        {
            var AreaZoom = getAttribNode("AreaZoom", channelNode, nsManager);
            // The compare is exact and case-sensitive, so "true" or "TRUE" leaves the zoom box
            // off.
            if (AreaZoom.Attributes["value"].Value.CompareTo("True") == 0)
            {
                HasZoomBox = true;
                return;
            }
            HasZoomBox = false;
        }
        internal void GetRelativeZoom(XmlNode channelNode, XmlNamespaceManager nsManager)
        {
            // Sets the flag without reading the channel node.
            HasRelZoom = true;
        }

        internal void GetAbsoluteZoom(XmlNode channelNode, XmlNamespaceManager nsManager)
        {
            // Sets the flag without reading the channel node.
            HasAbsZoom = true;
        }
        /// <summary>
        /// Always returns true; a missing PTZ group just leaves every ability false, and a group
        /// without channel 0 in its Support category leaves the zoom box false.
        /// </summary>
        internal bool Parse(XmlDocument parentDoc, XmlNamespaceManager nsManager)
        {
            var PTZNode = parentDoc.SelectSingleNode("/s:capabilities/s:attributes/s:group[@name=\"PTZSupport\"]", nsManager);

            if (PTZNode != null)
            {
                Trace.WriteLine("got PTZ attribute group");
                var chan = PTZNode.SelectSingleNode("./s:category[@name=\"Support\"]/s:channel[@number=\"0\"]", nsManager);
                if (chan != null)
                {
                    GetAreaZoom(chan, nsManager);
                }
                // GetAbsoluteZoom ignores its node, so it runs even when chan is null and marks
                // absolute zoom, and with it AnyPTZ, whenever the PTZ group exists.
                GetAbsoluteZoom(chan, nsManager);
            }
            else
            {
                Trace.WriteLine("failed to get PTZ attribute group");
            }
            return true;
        }
        #endregion

        #region PTZ Commands
        /// <summary>
        /// Coordinates go unchanged into the area-zoom URL; with no parent camera nothing is sent,
        /// and the request context is dropped, so the command cannot be cancelled.
        /// </summary>
        public void SetPanTiltZoomBox(float x, float y,float x2, float y2)
        {
            if (_Parent != null)
            {
                _Parent.GETRequest(SUNAPIUrls.AreaZoom(_Parent._ServerIP, x,y,x2,y2), onPTZDone, this);
            }
        }
        public void ZoomIn()
        {
            if (_Parent != null)
            {
                // One relative zoom step: +1 here, -1 in ZoomOut.
                _Parent.GETRequest(SUNAPIUrls.RelativeZoom(_Parent._ServerIP, 1), onPTZDone, this);
            }
        }
        public void ZoomOut()
        {
            if (_Parent != null)
            {
                _Parent.GETRequest(SUNAPIUrls.RelativeZoom(_Parent._ServerIP, -1), onPTZDone, this);
            }
        }
        public void ZoomTo(int zoomlevel)
        {
            if (_Parent != null)
            {
                // The level is passed as given, with no range check here.
                _Parent.GETRequest(SUNAPIUrls.DirectZoom(_Parent._ServerIP, zoomlevel), onPTZDone, this);
            }
        }
        #endregion

        /// <summary>
        /// Successful replies are discarded; failures are only written to the trace.
        /// </summary>
        public void onPTZDone(bool ok, object context, string resp)
        {
            if (!ok)
            {
                Trace.WriteLine(resp);
            }
        }
    }
}
