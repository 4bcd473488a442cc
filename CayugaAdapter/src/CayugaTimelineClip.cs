/*
 * Holds one span's start, stop, mode and metadata as set by internal code. CompareTo orders clips
 * by start time, so a list of clips can be sorted chronologically.
 */
using System;

using Veldezo;
using SeeTec.BusinessLogic;

namespace CayugaAdapter
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class CayugaTimelineClip : ITimelineClip, IComparable
    {
        internal long _start;
        internal long _stop;
        internal int _mode;
        internal int _indexID;
        internal String _metadata = "";
        


        
        public CayugaTimelineClip()
        {
            
        }


        public string MetaData()
        {
            return _metadata;
        }

        public int Mode()
        {
            return _mode;
        }

        public long Start()
        {
            return _start;
        }

        public long Stop()
        {
            return _stop;
        }

        #region IComparable Members

        /// <summary>
        /// The argument must be a non-null CayugaTimelineClip. With any other value the cast gives
        /// null and reading _start throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return _start.CompareTo((obj as CayugaTimelineClip)._start);
        }

        #endregion
    }
}
