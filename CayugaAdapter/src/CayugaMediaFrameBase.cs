/*
 * Wraps one length-prefixed record inside a shared MediaFrame: _skip and _size select the record's
 * bytes, while times, codec and type come from the whole frame. Codec values are mapped to the
 * Veldezo enum. The stop time comes from the frame's duration, from the G711 byte count, or from a
 * fixed audio length.
 */
using Veldezo;
using System;
using System.Linq;
using SeeTec.Base;

namespace CayugaAdapter
{
    class CayugaMediaFrameBase : IMediaFrame
    {
        /// <summary>
        /// Stays -1 until the provider calls SetFrameID.
        /// </summary>
        int _frameID = -1;

        global::MediaFrame _frame;

        /// <summary>
        /// Offset and length of this record within the shared FrameData, set by the parser.
        /// </summary>
        internal int _skip;
        internal int _size;

        //MediaFrame generally isn't sent with a valid next time - only GOPs.
        //Instead, GOP MediaFrames are composed of multiple MediaFrames, and all but the last has _nextTime set
        long _nextTime;  


        public int DataSize
        {
            // The whole source frame's length, not the record length _size; the G711 duration
            // below uses this value.
            get { return _frame.DataLength; }
        }

        public byte[] GetMediaData()
        {
            byte[] frameData = _frame.FrameData as byte[];
            // Copies only this record's bytes out of the shared array.
            return frameData.Skip(_skip).Take(_size).ToArray();
        }

        public Veldezo.MediaCodec MediaCodec
        {
            get
            {
                // Codecs outside the seven listed map to Unknown, which makes MediaType Unknown
                // for frames that are not audio.
                if (_frame.MediaCodec == SeeTec.Base.MediaCodec.H264)
                    return Veldezo.MediaCodec.H264;
                else if (_frame.MediaCodec == SeeTec.Base.MediaCodec.MJPEG)
                    return Veldezo.MediaCodec.MJPEG;
                else if (_frame.MediaCodec == SeeTec.Base.MediaCodec.MPEG4)
                    return Veldezo.MediaCodec.MPEG4;
                else if (_frame.MediaCodec == SeeTec.Base.MediaCodec.MxPEG)
                    return Veldezo.MediaCodec.MxPEG;
                else if (_frame.MediaCodec == SeeTec.Base.MediaCodec.H263)
                    return Veldezo.MediaCodec.H263;
                else if (_frame.MediaCodec == SeeTec.Base.MediaCodec.G711µLaw)
                    return Veldezo.MediaCodec.G711ULAW;
                else if (_frame.MediaCodec == SeeTec.Base.MediaCodec.G711aLaw)
                    return Veldezo.MediaCodec.G711ALAW;
                else return Veldezo.MediaCodec.Unknown;
            }
        }

        public int MediaFrameID
        {
            get { return _frameID; }
        }

        public CayugaMediaFrameBase()
        {
            KeyFrame = false;
        }

        internal void SetFrameID(int frameID)
        {
            _frameID = frameID;
        }

        internal void Load(global::MediaFrame obj)
        {
            _frame = obj;
        }

        public long GetStartTimeAsFileTime()
        {
            return TimeConversion.LongToDateTime(_frame.TimeStamp).ToFileTime();
        }

        public DateTime GetStartTime()
        {
            return (TimeConversion.LongToDateTime(_frame.TimeStamp));
        }

        public DateTime GetStopTime()
        {
            if (_nextTime != 0)
            {
                return DateTime.FromFileTimeUtc(_nextTime);
            }
            return DateTime.MinValue;
        }

        public long GetStopTimeAsFileTime()
        {
            // A reported Duration other than -1 is added to the timestamp directly.
            if(_frame.Duration != -1)
            {
                DateTime time = TimeConversion.LongToDateTime(_frame.TimeStamp + _frame.Duration);
                return time.ToFileTime();
            }


            if (_frame.FrameType == SeeTec.Base.FrameType.MEDIA_AUDIO)
            {
                if (_frame.MediaCodec == SeeTec.Base.MediaCodec.G711µLaw || _frame.MediaCodec == SeeTec.Base.MediaCodec.G711aLaw)
                {
                    //8kHz 1 channel 8 bits in the sample means 8,000 bytes per second - only one channel is sent
                    long duration = (1000 * this.DataSize) / 8000;
                    DateTime time = TimeConversion.LongToDateTime(_frame.TimeStamp + duration);
                    return time.ToFileTime();
                }
                else
                {
                    //If duration isn't set we assume 64ms
                    DateTime time = TimeConversion.LongToDateTime(_frame.TimeStamp + 64);
                    return time.ToFileTime();
                }
            }

            // Video without a duration gets a stop time equal to its start.
            return TimeConversion.LongToDateTime(_frame.TimeStamp).ToFileTime();
        }
        internal void SetNextTime(long nextTime)
        {
            _nextTime = nextTime;
        }

        public long GetNextTimeAsFileTime()
        {
            if (_nextTime != 0)
            {
                return _nextTime;
            }
            // Falls back to the stop time when no next time has been set.
            return GetStopTimeAsFileTime();
        }

        public bool KeyFrame
        {
            get;
            set;
        }

        public Veldezo.MediaType MediaType
        {
            get
            {
                // The audio frame type is checked before the codec, so audio is never reported as
                // Video.
                if (_frame.FrameType == SeeTec.Base.FrameType.MEDIA_AUDIO)
                {
                    return Veldezo.MediaType.Audio;
                }
                else if (this.MediaCodec != Veldezo.MediaCodec.Unknown)
                {
                    return Veldezo.MediaType.Video;
                }
                return Veldezo.MediaType.Unknown;
            }
        }


        internal TimeSpan GetDuration()
        {
            if (_nextTime != 0)
            {
                return DateTime.FromFileTimeUtc(_nextTime) - TimeConversion.LongToDateTimeUTC(_frame.TimeStamp);
            }
            // Without a next time the duration is TimeSpan.MinValue, just as GetStopTime returns
            // DateTime.MinValue.
            return TimeSpan.MinValue;
        }
    }
}
