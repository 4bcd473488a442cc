/*
 * Splits a MediaFrame's byte payload into length-prefixed records, each returned as a
 * CayugaMediaFrameBase that shares the source frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Veldezo;
using SeeTec.Base;

namespace CayugaAdapter
{
    class CayugaMediaFrameParser
    {

        internal static CayugaMediaFrameBase[] Parse(MediaFrame frame)
        {
            List<CayugaMediaFrameBase> frames = new List<CayugaMediaFrameBase>();

            byte[] frameData = frame.FrameData as byte[];
            if (frameData == null)
                return frames.ToArray();
            int pos = 12; //Header is 12 bytes for some reason 
            int size = 0;
            while (pos <= frameData.Length - 4)
            {
                byte[] sizeBytes = frameData.Skip(pos).Take(4).ToArray();
                // The four bytes are reversed before BitConverter.ToInt32, so on a little-endian
                // machine the prefix is read big-endian: 00 00 00 08 gives 8, and the payload runs
                // from pos+4 for 8 bytes.
                size = BitConverter.ToInt32(sizeBytes.Reverse().ToArray(), 0);
                pos += 4;
                // A negative or overlong length ends the scan and keeps the records already found;
                // fewer than four bytes left also ends it.
                if (size < 0 || size > frameData.Length - pos)
                    break;
                CayugaMediaFrameBase newFrame = new CayugaMediaFrameBase();
                newFrame.Load(frame);
                newFrame._skip = pos;
                newFrame._size = size;
                frames.Add(newFrame);
                pos += size;

            }

            return frames.ToArray();
        }
    }
}
