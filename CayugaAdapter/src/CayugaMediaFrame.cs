/*
 * Merges several IMediaFrames into one by appending their bytes in order to a memory stream,
 * taking codec, type and start time from the first. After the last Compose, EndCompose or
 * EndComposeNoNext sets the next and end times from the last frame's start plus the gap between
 * the first two frames.
 */
using System;
using System.IO;
using System.Linq;

using Veldezo;

namespace CayugaAdapter
{
    class CayugaMediaFrame : IMediaFrame
    {

        internal int _size = 0;
        internal int _frameCount = 0;
        internal long _previousStartTime;
        internal long _startTime;
        internal long _endTime;
        internal long _nextTime;
        
        internal long _frameSpace; //Gap between the first two composed frames; zero until a second frame is composed

        internal MemoryStream _allData = new MemoryStream();
        internal void Compose(IMediaFrame frame)
        {
            byte[] data = frame.GetMediaData();
            _allData.Write(data, 0 ,data.Length);
            _size += data.Length;
            // Example: starts at 0, 400000 and 800000 (FILETIME units of 100 ns) give _frameSpace
            // 400000 and _previousStartTime 800000, so EndCompose ends at min(1200000, next).
            if (_frameCount == 1)
            {
                _frameSpace = frame.GetStartTimeAsFileTime() - _previousStartTime;
            }

            _previousStartTime = frame.GetStartTimeAsFileTime();
            if (_frameCount == 0)
            {
                MediaCodec = frame.MediaCodec;
                MediaType = frame.MediaType;
                _startTime = _previousStartTime;
            }
            _frameCount++;
        }

        internal void EndCompose(long nextFrameTimeAsFileTime)
        {
            _nextTime = nextFrameTimeAsFileTime;
            _endTime = Math.Min(_previousStartTime + _frameSpace, _nextTime);
            if (MediaCodec == Veldezo.MediaCodec.MJPEG || MediaCodec == Veldezo.MediaCodec.MxPEG)
                _endTime = _nextTime;
        }
        internal void EndComposeNoNext()
        {
            // The current time is used as the next time, so the end is the last start plus the
            // frame gap unless that lies in the future.
            _nextTime = DateTime.UtcNow.ToFileTime();
            _endTime = Math.Min(_previousStartTime + _frameSpace, _nextTime);
        }

        public int DataSize
        {
            get
            {
                return _size; 
            }
        }

        public byte[] GetMediaData()
        {
            // Reads back every composed byte from the start of the stream into a new array of
            // DataSize bytes.
            byte[] data = new byte[this.DataSize];
            _allData.Seek(0, SeekOrigin.Begin);
            _allData.Read(data, 0, data.Length);
            return data;
        }

        public long GetNextTimeAsFileTime()
        {
            return _nextTime;
        }

        public long GetStartTimeAsFileTime()
        {
            return _startTime;
        }

        public long GetStopTimeAsFileTime()
        {
            return _endTime;
        }

        public MediaType MediaType { get; internal set; }

        public MediaCodec MediaCodec { get; internal set; }

        public int MediaFrameID { get; internal set; }
    }
}
