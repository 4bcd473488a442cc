/*
 * Holds one camera video profile and builds its live RTSP address from the parent camera's
 * credentials and IP address, the RTSP port given at construction and the profile number. The
 * profile's Name starts empty and is filled in when response lines are passed one at a time to
 * ParseLine.
 */
using System;

namespace SUNAPIDriver
{
    public class SUNAPIStream
    {
        private int _profileID;
        private SUNAPICamera _Parent;
        private int _rtspPort = 554;

        public SUNAPIStream(SUNAPICamera parent,int profileID,int rtspPort)
        {
            _Parent = parent;
            _profileID = profileID;
            _rtspPort = rtspPort;
        }

        public string URI
        {
            // Credentials are percent-encoded, so a user or password containing ':' or '@' does
            // not split the address wrongly.
            get { return "rtsp://" + Uri.EscapeDataString(_Parent._user) + ":" + Uri.EscapeDataString(_Parent._pass) + "@" + this._Parent._ServerIP.Address.ToString() + ":" + this._rtspPort.ToString() +"/profile" + _profileID.ToString() + "/media.smp"; }
            internal set { }
        }

        public string Name
        {
            get;
            internal set;
        }

        internal int ProfileID
        {
            get { return _profileID; }
        }


        /// <summary>
        /// Reads one key=value line. Trailing carriage returns are removed from the text after '=',
        /// and the fifth dot-separated part of the key picks the option. So a line whose key is
        /// a.b.c.d.Name and whose value is Main sets Name to Main, and any other option is ignored.
        /// </summary>
        internal void ParseLine(string line)
        {
            if (line.Length == 0)
                return;

            string[] linesplit = line.Split('=');
            string pre = linesplit[0];
            string value = linesplit[1].TrimEnd('\r');

            string[] presplit = pre.Split('.');
            string opt = presplit[4];

            if (opt.CompareTo("Name") == 0)
            {
                this.Name = value;
            }
        }
    }
}
