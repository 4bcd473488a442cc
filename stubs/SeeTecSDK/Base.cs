// Stand-in for the vendor SDK's base types (SeeTec.Base, SeeTec.Media and the global MediaFrame):
// only the members that CayugaAdapter calls. Not the vendor's code.
using System;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CayugaAdapter.Tests")]

namespace SeeTec.Base
{
    public enum ErrorCode
    {
        OK = 0, NO_ERROR = 0, NoError = 0,
        LME_StationDiscovered = 100, LME_ConnectionFailed, LME_WrongCredentials, LME_NoLicence,
        NotConnected = 200, EntityNotFound, ServerUnreachable, WrongStreamMode,
        GOP_NO_MORE_FRAMES = 300, EndOfMediaData
    }

    /// <summary>The result of an SDK call; two errors are equal when their codes are.</summary>
    public class Error
    {
        public enum Codes { Warning_EndOfMediaData = (int)ErrorCode.EndOfMediaData }

        public static readonly Error OK = new Error(ErrorCode.OK, "OK");
        public ErrorCode Code { get; private set; }
        public string Message { get; private set; }

        public Error(ErrorCode code, string message)
        {
            Code = code;
            Message = message;
        }

        public static bool operator ==(Error a, Error b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : !ReferenceEquals(b, null) && a.Code == b.Code;
        }
        public static bool operator !=(Error a, Error b) { return !(a == b); }
        public override bool Equals(object obj) { return this == obj as Error; }
        public override int GetHashCode() { return (int)Code; }
        public override string ToString() { return Code + ": " + Message; }
    }

    /// <summary>The ordering matters: a subtype names its parent type in Installation.SubtypeOf.</summary>
    public enum EntityType
    {
        Root = 1, Folder, VideoServer, Camera, PTZCamera, VideoSource, PTZPreset, Action, Alarm, Button, Tour,
        UserProfile, VideoClassifications, NatList, LayoutDesigner = 3012, Grid = 10050
    }

    public enum MediaCodec { Unknown, H264, MJPEG, MPEG4, MxPEG, H263, G711µLaw, G711aLaw }

    public enum FrameType { MEDIA_PICTURE, MEDIA_AUDIO, PT_AudioData = MEDIA_AUDIO, MEDIA_PICTURE_GOP, PT_MetaData }

    public enum Product { MobileMonitor, MobileEvent }

    /// <summary>The product a client logs in as; the licence of the installation must name it.</summary>
    public static class ProductInfo
    {
        internal static Product CurrentProduct { get; private set; }
        public static void SetCurrentProduct(Product product) { CurrentProduct = product; }
    }

    /// <summary>SDK times are milliseconds since 1970-01-01 UTC.</summary>
    public static class TimeConversion
    {
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static DateTime LongToDateTimeUTC(long ms) { return Epoch.AddMilliseconds(ms); }
        public static DateTime LongToDateTime(long ms) { return LongToDateTimeUTC(ms).ToLocalTime(); }
        public static long DateTimeToLong(DateTime dt) { return (long)(dt.ToUniversalTime() - Epoch).TotalMilliseconds; }
    }
}

namespace SeeTec.Base.Geometry
{
    public enum ImageRotation { None = 0, Rotate90 = 90, Rotate180 = 180, Rotate270 = 270 }
}

namespace SeeTec.Helpers
{
    // The adapter imports this namespace but calls nothing in it.
    internal static class NamespaceAnchor { }
}

namespace SeeTec.Media
{
    using SeeTec.Base;

    /// <summary>
    /// Reads the 12-byte header the camera agents put in front of every frame: "ST", codec, flags,
    /// then the timestamp (big-endian milliseconds). Length-prefixed payload records follow it.
    /// </summary>
    public static class MediaFrameParser
    {
        public static bool ParseMediaFrameHeader(ref MediaFrame frame, string camName)
        {
            byte[] data = frame.FrameData as byte[];
            if (data == null || data.Length < 12 || data[0] != 'S' || data[1] != 'T' || data[2] > (byte)MediaCodec.G711aLaw)
                return false;
            frame.MediaCodec = (MediaCodec)data[2];
            long ts = 0;
            for (int i = 4; i < 12; i++)
                ts = (ts << 8) | data[i];
            frame.TimeStamp = ts;
            return true;
        }

        internal static byte[] Build(MediaCodec codec, long ts, params byte[][] records)
        {
            var ms = new System.IO.MemoryStream();
            ms.Write(new byte[] { (byte)'S', (byte)'T', (byte)codec, 0 }, 0, 4);
            for (int i = 7; i >= 0; i--)
                ms.WriteByte((byte)(ts >> (8 * i)));
            foreach (byte[] r in records)
            {
                for (int i = 3; i >= 0; i--)
                    ms.WriteByte((byte)(r.Length >> (8 * i)));
                ms.Write(r, 0, r.Length);
            }
            return ms.ToArray();
        }
    }
}

/// <summary>One packet from a camera agent. The transport fields are set by the agent; MediaCodec
/// and TimeStamp are (re)read from the header by MediaFrameParser.</summary>
public class MediaFrame
{
    public object FrameData { get; set; }
    public int DataLength { get { byte[] d = FrameData as byte[]; return d == null ? 0 : d.Length; } }
    public SeeTec.Base.MediaCodec MediaCodec { get; set; }
    public SeeTec.Base.FrameType FrameType { get; set; }
    public long TimeStamp { get; set; }
    /// <summary>Milliseconds, -1 when unknown.</summary>
    public long Duration { get; set; }
    public bool IsVideoFrame { get; set; }
    public bool LastFrame { get; set; }
    public int TransactionID { get; set; }
    public SeeTec.Base.Error Result { get; set; }
}
