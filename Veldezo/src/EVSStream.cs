/*
 * Exposes a COM-visible stream whose name and ID getters return two internal fields, while its URL
 * getters return empty strings.
 */
using System;
using System.Runtime.InteropServices;
using ZaldaliaLogger;

namespace Veldezo
{
  [ComVisible(true)]
  public class EVSStream : IMultistream
    {
        /// <summary>
        /// Only code in this assembly can set these fields; until set, both getters return null.
        /// </summary>
        internal String Name;
        internal String ID;

        public String GetDisplayName()
        {
            return Name;
        }

        public string GetID()
        {
            return ID;
        }

        public string GetLiveUrl()
        {
            return ("");
        }

        public string GetPlaybackUrl()
        {
            return ("");
        }

        public string GetTimelineUrl()
        {
            return ("");
        }

    }
}
