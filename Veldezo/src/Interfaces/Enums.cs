using System;

namespace Veldezo
{
    /// <summary>
    /// Outcome of INVRAdapter.Login. The drivers spell success and failure two ways; each pair is
    /// one value.
    /// </summary>
    public enum LoginResult
    {
        Success = 0,
        AUTH_OK = Success,
        ERROR_INVALID = 1,
        LOGIN_FAILED = ERROR_INVALID,
        ServerUnreachable = 2
    }

    /// <summary>
    /// How the credentials are sent to a recorder. The base server stores it as an integer.
    /// </summary>
    public enum Authentication
    {
        AUTH_BASIC = 0,
        AUTH_NTLM = 1
    }

    /// <summary>
    /// Kind of alert. EXTERNAL and ExternalEvent are one value under two names.
    /// </summary>
    public enum AlertCategory
    {
        Unknown = 0,
        Generic = 1,
        Status = 2,
        CAT_SYSTEM = 3,
        ExternalEvent = 4,
        EXTERNAL = ExternalEvent,
        OTHER = 5
    }

    public enum NVRStatusMessageType
    {
        NVRST_STATUS,
        NVRST_CONNECTED
    }

    public enum PTZRelativeDirection
    {
        ZoomIn,
        ZoomOut
    }

    public enum MediaType
    {
        Unknown,
        Video,
        Audio
    }

    public enum MediaCodec
    {
        Unknown,
        H263,
        H264,
        MJPEG,
        MPEG4,
        MxPEG,
        G711ULAW,
        G711ALAW
    }

    /// <summary>
    /// Holder of the audio codec enum, named as Codecs.AudioCodec by the drivers.
    /// </summary>
    public static class Codecs
    {
        public enum AudioCodec
        {
            PCM,
            PCM_16bit12to48khz
        }
    }

    /// <summary>
    /// One shutter speed a camera offers.
    /// </summary>
    public class ShutterSpeed
    {
    }
}
