/*
 * Finds the camera's live stream profiles and the RTSP port they are served on. The synchronous
 * Discover used at login reads the RTSP setup, then the profile list, then the media policy, which
 * moves the default profile to the front. The asynchronous Discover chains two GETs through the
 * parent, RTSP setup then profiles, and calls the caller's callback from onDone without
 * reordering. The port must be read first because each stream is built with it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Linq;

namespace SUNAPIDriver
{
    public class SUNAPILiveFeed
    {
        internal SUNAPICamera _Parent;
        List<SUNAPIStream> _streams = new List<SUNAPIStream>();
        /// <summary>
        /// Standard RTSP port, kept when the asynchronous path's reply carries no Port line.
        /// </summary>
        internal int _rtspPort = 554;
        SUNAPICallbackContext _callbackRTSPConfig;
        SUNAPICallbackContext _callbackProfiles;
        Action<bool> _onDone;
        int _defaultProfileID;

        /// <summary>
        /// Lines are split on '\r' and '\n', so the Port line is found wherever it stands.
        /// </summary>
        void onGotRTSPSetup(bool ok, object context, string msg)
        {
            var lines = msg.Split(new char[] { '\r', '\n' });
            foreach (string line in lines)
            {
                var kvp = line.Split(new char[] { '=' });
                // Matched only when the key is exactly "Port"; if several lines match, the last
                // one wins.
                if (kvp[0].CompareTo("Port") == 0)
                {
                    _rtspPort = int.Parse(kvp[1]);
                }
            }
            // then request the live view profiles
            _callbackProfiles = _Parent.GETRequest(SUNAPIUrls.LiveStreamConfig, onDone, this);
        }
        /// <summary>
        /// Returns null at once; clearing _callbackProfiles first lets CancelDiscover target the
        /// RTSP request until the profile request has started.
        /// </summary>
        public object Discover(Action<bool> callerOnDone)
        {
            _onDone = callerOnDone;
            _callbackProfiles = null;
            _streams.Clear();
            // first GET request for the RTSP setup
            _callbackRTSPConfig = _Parent.GETRequest(SUNAPIUrls.RTSPConfig, onGotRTSPSetup, this);
            return null;
        }

        /// <summary>
        /// Stops at the first Port line and fails when there is none; int.Parse throws on a
        /// non-numeric port, which is not caught here and reaches the login worker's catch.
        /// </summary>
        bool ParseRTSPConfig(string config)
        {
            var lines = config.Split(new char[] { '\r', '\n' });
            foreach (string line in lines)
            {
                var kvp = line.Split(new char[] { '=' });
                if (kvp[0].CompareTo("Port") == 0)
                {
                    _rtspPort = int.Parse(kvp[1]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A key of the form Channel.0.Profile.N.Name opens a new stream, and every following line,
        /// the Name line included, goes to that stream's ParseLine until the next Name line; lines
        /// before the first Name line are skipped. Splitting on '\n' alone leaves a trailing '\r'
        /// on each line, which ParseLine receives, and a bare '\r' line counts as empty.
        /// </summary>
        bool ParseLivestreamConfig(string config)
        {
            try
            {
                int prevProfileID = 0;
                SUNAPIStream current = null;
                int cIndex = 0;
                var lines = config.Split(new char[] { '\n' });
                while (cIndex < lines.Length)
                {
                    string line = lines[cIndex++];
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    var kvp = line.Split(new char[] { '=' });
                    var keys = kvp[0].Split(new char[] { '.' });
                    // For "Channel.0.Profile.2.Name=X" the key splits into five parts and keys[4]
                    // is "Name"; a profile key with fewer parts throws, and the catch returns
                    // false.
                    if (line.StartsWith("Channel.0.Profile.") && keys[4].CompareTo("Name") == 0)
                    {
                        // add profile to list
                        if (current != null)
                        {
                            _streams.Add(current);
                            current = null;
                        }
                        prevProfileID = GetProfileId(line);
                        current = new SUNAPIStream(_Parent, prevProfileID, _rtspPort);

                    }
                    if (current != null)
                    {
                        current.ParseLine(line);
                    }
                }
                // The last profile has no following Name line, so it is added after the loop.
                if (current != null)
                {
                    _streams.Add(current);
                }
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error parsing live stream config " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// The last DefaultProfile line wins; Int32.Parse allows the trailing '\r' as white space.
        /// The matching stream is moved to index 0, so Streams[0] is the default; with no match the
        /// order stays as read.
        /// </summary>
        bool ParseMediaPolicyConfig(string config)
        {
            try
            {
                var lines = config.Split(new char[] { '\n' });

                foreach (var line in lines)
                {
                    if (line.StartsWith("Channel.0.DefaultProfile"))
                    {
                        _defaultProfileID = Int32.Parse(line.Substring("Channel.0.DefaultProfile=".Length));
                    }
                }
                var s = _streams.Where(x => x.ProfileID == _defaultProfileID).FirstOrDefault();
                if (s != null)
                {
                    _streams.Remove(s);
                    _streams.Insert(0, s);
                }

                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error parsing live stream config " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Runs on the caller's thread; each download blocks and its exceptions propagate, while a
        /// parse failure returns false at that step.
        /// </summary>
        internal bool Discover()
        {
            _streams.Clear();
            var rtspconfig = _Parent.DownloadString(SUNAPIUrls.RTSPConfig);
            if (!ParseRTSPConfig(rtspconfig))
            {
                return false;
            }
            var livestreamconfig = _Parent.DownloadString(SUNAPIUrls.LiveStreamConfig);
            if (!ParseLivestreamConfig(livestreamconfig))
            {
                return false;
            }
            var mpconfig = _Parent.DownloadString(SUNAPIUrls.MediaPolicy);
            if (!ParseMediaPolicyConfig(mpconfig))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The argument is unused; the profile request is cancelled if it has begun, otherwise the
        /// RTSP request.
        /// </summary>
        public void CancelDiscover(object o)
        {
            if (_callbackProfiles != null)
            {
                _callbackProfiles._webClient.CancelAsync();
                return;
            }
            if (_callbackRTSPConfig != null)
            {
                _callbackRTSPConfig._webClient.CancelAsync();
            }
        }

        /// <summary>
        /// Same profile walk as ParseLivestreamConfig but with no default-profile reordering and no
        /// try: a throw here on success is caught in GETRequest_DownloadStringCompleted, which
        /// calls this again with false, so _onDone(false) follows and the streams parsed so far are
        /// kept.
        /// </summary>
        internal void onDone(bool ok, object context, string msg)
        {
            if (ok)
            {
                int prevProfileID = 0;
                SUNAPIStream current = null;
                int cIndex = 0;
                var lines = msg.Split(new char[] { '\n' });
                while(cIndex < lines.Length)
                {
                    string line = lines[cIndex++];
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    var kvp = line.Split(new char[] { '=' });
                    var keys = kvp[0].Split(new char[] { '.' });
                    if(line.StartsWith("Channel.0.Profile.") && keys[4].CompareTo("Name") == 0)
                    {
                        // add profile to list
                        if (current != null)
                        {
                            _streams.Add(current);
                            current = null;
                        }
                        prevProfileID = GetProfileId(line);
                        current = new SUNAPIStream(_Parent, prevProfileID, _rtspPort);

                    }
                    if (current != null)
                    {
                        current.ParseLine(line);
                    }
                }
                if (current != null)
                {
                    _streams.Add(current);
                }
                // ready to rumble
                _onDone(true);
                return;
            }
            _onDone(false);
        }

        /// <summary>
        /// Takes the fourth dot-separated field: "Channel.0.Profile.3.Name=X" gives 3.
        /// </summary>
        int GetProfileId(string line)
        {
            var k = line.Split(new char[] { '.' });
            return int.Parse(k[3]);
        } 
        /// <summary>
        /// Each get copies the list into a new array; the setter discards its value.
        /// </summary>
        public SUNAPIStream[] Streams { get { return _streams.ToArray(); } set { } }
    }
}
