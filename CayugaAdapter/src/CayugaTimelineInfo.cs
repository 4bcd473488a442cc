/*
 * Collects clips in the order AddClip receives them, together with the valid time range reported
 * to callers. GetClip indexes the list directly, so an offset outside 0 to ClipCount()-1 throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;

using Veldezo;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CayugaTimelineInfo : ITimelineInfo
    {
        internal long _validStart;
        internal long _validEnd;

 

        
        public CayugaTimelineInfo()
        {
            
        }

        private List<ITimelineClip> _clips = new List<ITimelineClip>();
        internal DateTimeOffset _lastPickupTime = DateTimeOffset.MinValue;
        public int ClipCount()
        {
            return _clips.Count;
        }

        public ITimelineClip GetClip(int clipOffset)
        {
            return _clips[clipOffset];
        }

        public long Validity_End()
        {
            return _validEnd;
        }

        public long Validity_Start()
        {
            return _validStart;
        }


        /// <summary>
        /// Does not sort the clips and does not check for duplicates.
        /// </summary>
        internal void AddClip(CayugaTimelineClip clip)
        {
            _clips.Add(clip);
        }
    }
}
