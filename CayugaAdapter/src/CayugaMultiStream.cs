/*
 * Holds one stream's name, ID, URLs and frame rate, which internal code sets and the interface
 * getters return. GetMicrophone makes a microphone bound to the parent camera, or returns null
 * when no parent is set.
 */
using System.Collections.Generic;
using Veldezo;
using SeeTec.BusinessLogic;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CayugaMultiStream : IMultistream, IMultistream2
    {
        internal string Name { get; set; }
        internal string ID { get; set; }
        internal string LiveUrl { get; set; }
        internal string PlaybackUrl { get; set; }
        internal string TimelineUrl { get; set; }

        internal int Framerate { get; set; }

        internal List<int> ClassificationMatches = new List<int>();

        internal CayugaCamera ParentCam { get; set; }
        
        public string GetDisplayName()
        {
            return Name;
        }

        public string GetID()
        {
            return ID;
        }

        public string GetLiveUrl()
        {
            return LiveUrl;
        }

        public string GetPlaybackUrl()
        {
            return PlaybackUrl;
        }

        public string GetTimelineUrl()
        {
            return TimelineUrl;
        }

        public int GetFramerate()
        {
            return Framerate;
        }

        /// <summary>
        /// Each call makes a new microphone, so callers share no playback state. The microphone
        /// takes the camera's video entity, which supplies its display name.
        /// </summary>
        public IMicrophone GetMicrophone()
        {
            if (ParentCam == null)
            {
                return null;
            }
            var mic = new CayugaMicrophone();
            mic._lwEntity = ParentCam._lwVideoEntity;
            mic._parentCamera = ParentCam;
            return mic;
        }
    }
}
