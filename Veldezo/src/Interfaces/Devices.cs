/*
 * Declares the device contracts that a recorder driver exposes to the client. Every device has an
 * id and a display name through IDevice; IBrowseable adds a timeline URL and IStreamer adds live
 * and playback URLs. ICamera combines both and reaches the presets, relays, inputs, alerts and
 * audio devices attached to it. Numbered interfaces (ICamera3, IMultistream2, IMultistream3,
 * IRelay2) extend a base with extra members, so a device may implement the base alone. Cameras,
 * alerts and inputs report changes through the events whose delegates are declared first.
 */
using System;
using System.Collections.Generic;

namespace Veldezo
{
    /// <summary>
    /// Each delegate passes the device that raised the event, so one handler can serve many
    /// devices.
    /// </summary>
    public delegate void AlertReceived(IAlert alert);
    public delegate void CameraStatusChange(ICamera camera);
    public delegate void InputChanged(IInput input);

    /// <summary>
    /// Anything a recorder exposes under an id and a display name.
    /// </summary>
    public interface IDevice
    {
        string GetID();
        string GetDisplayName();
    }

    /// <summary>
    /// A device with a timeline of its own.
    /// </summary>
    public interface IBrowseable : IDevice
    {
        string GetTimelineUrl();
    }

    public interface IStreamer
    {
        string GetLiveUrl();
        string GetPlaybackUrl();
    }

    /// <summary>
    /// ICamera gets GetID and GetDisplayName through IBrowseable, which derives from IDevice, and
    /// gets its live and playback URLs from IStreamer.
    /// </summary>
    public interface ICamera : IStreamer, IBrowseable
    {
        event CameraStatusChange OnCameraStatusChanged;

        bool IsEnabled();
        bool HasLive();
        bool HasMulticastEnabled();
        /// <summary>
        /// -1 for unlimited playback, 0 when playback is not allowed.
        /// </summary>
        int PlaybackLimit();
        bool CanAudio();
        bool CanExportFrames();
        bool CanExportVideo();
        bool CanExportBookmarks();
        bool CanPTZ();
        bool CanPTZPresets();
        bool CanStartRecording();
        void StartRecording(TimeSpan ts);
        void StartRecordingSimple(int seconds);
        void ForceTokenUpdate();

        IEnumerable<IPTZPreset> PTZPresets();
        IEnumerable<IRelay> Relays();
        IEnumerable<IInput> Inputs();
        IEnumerable<IAlert> Alerts();
        IEnumerable<IMicrophone> Mics();
        IEnumerable<ISpeaker> Speakers();
        string GetSpeakerGuid();
        string GetMicrophoneGuid();
    }

    public interface ICamera3 : ICamera
    {
        bool CanBrowseVideo();
        void StartLiveStatusMonitoring();
        void StopLiveStatusMonitoring();
        void Shutdown();
    }

    /// <summary>
    /// IPTZDevice derives from neither ICamera nor IDevice. Most setters are paired with a Has
    /// method that tells whether the operation is offered, and shutter speeds are picked from the
    /// list that GetShutterSpeeds returns.
    /// </summary>
    public interface IPTZDevice
    {
        bool HasPanTiltRelative();
        void SetPanTiltRelative(PTZRelativeDirection dir);
        bool HasPanTiltZoomBox();
        void SetPanTiltZoomBox(float x, float y, float x2, float y2);
        bool HasPanTiltDirect();
        void SetPanTiltDirect(int x, int y);
        bool HasPanTiltCenter();
        void SetPanTiltCenter(float x, float y);
        bool HasPanTiltJoystick();
        void SetPanTiltJoystick(float x, float y, float z);
        bool HasZoomDirect();
        void SetZoomDirect(int zoom);
        bool HasPTZPatrol();
        void TogglePTZPatrol(bool bOnOff);
        bool HasIrisAdjust();
        void SetIris(int iris);
        bool HasFocusAdjust();
        void SetFocus(int focus);
        bool HasShutterAdjust();
        IEnumerable<ShutterSpeed> GetShutterSpeeds();
        void SetShutterSpeed(ShutterSpeed shutterspeed);
        int GetPTZPresetCount();
        /// <summary>
        /// offset is a zero-based index into the camera's preset list.
        /// </summary>
        string GetPTZPresetName(int offset);
        /// <summary>
        /// Takes the same zero-based offset as GetPTZPresetName, so offsets run from 0 to
        /// GetPTZPresetCount() - 1; with three presets, 2 is the last one.
        /// </summary>
        void InvokePreset(int offset);
    }

    public interface IPTZPreset : IDevice
    {
        void Select();
    }

    /// <summary>
    /// Adds no members of its own; a stream carries the same URL and timeline members as a camera.
    /// </summary>
    public interface IMultistream : IStreamer, IBrowseable
    {
    }

    public interface IMultistream2 : IMultistream
    {
        int GetFramerate();
        IMicrophone GetMicrophone();
    }

    /// <summary>
    /// A stream that belongs to one or more stream classifications.
    /// </summary>
    public interface IMultistream3 : IMultistream
    {
        /// <summary>
        /// Returns object, so the caller must cast the result to whatever type the driver hands
        /// out.
        /// </summary>
        object GetClassifications();
    }

    public interface IStreamFormatDescription
    {
        bool IsDefault { get; }
    }

    public interface IMultiStreamCamera
    {
        int StreamCount { get; }
        /// <summary>
        /// streamID is an index into Streams.
        /// </summary>
        IMultistream GetStream(int streamID);
        List<IMultistream> Streams { get; }
    }

    public interface IFailOverURLProvider
    {
        void CheckFailoverHost();
    }

    public interface IVideoMask
    {
        string GetPrivacyMask();
    }

    public interface IAlert : IBrowseable
    {
        event AlertReceived OnAlertReceived;

        bool IsRealtime();
        bool HasHistory();
        bool IsManual();
        void Trigger();
        IEnumerable<DateTime> GetHistory(DateTime dtStart, DateTime dtStop, int iMaxEvents);
        AlertCategory GetAlertCategory();
    }

    /// <summary>
    /// An alert that switches an output rather than reporting an event.
    /// </summary>
    public interface IOutputAlert : IAlert
    {
        /// <summary>
        /// Lets a caller tell an output-switching alert apart from one that reports an event
        /// without leaving the IAlert type.
        /// </summary>
        bool IsOutput { get; }
    }

    public interface IRelay : IDevice
    {
        void Open();
        void Close();
        void Pulse();
        void Pulse(TimeSpan ts);
    }

    /// <summary>
    /// Adds state queries to IRelay, whose Open, Close and Pulse give no way to read the relay
    /// back.
    /// </summary>
    public interface IRelay2 : IRelay
    {
        bool IsOpen();
        bool IsClosed();
    }

    public interface IInput : IBrowseable
    {
        event InputChanged OnInputChanged;
    }

    public interface ITrigger : IDevice
    {
        void Trigger();
    }

    /// <summary>
    /// IMicrophone and ISpeaker declare the same members; besides GetLiveUrl and GetPlaybackUrl
    /// inherited from IStreamer, each adds GetURL and the codec of its audio.
    /// </summary>
    public interface IMicrophone : IStreamer, IBrowseable
    {
        Codecs.AudioCodec GetCodec();
        string GetURL();
        bool HasLive();
        bool HasPlayback();
    }

    public interface ISpeaker : IStreamer, IBrowseable
    {
        Codecs.AudioCodec GetCodec();
        string GetURL();
        bool HasLive();
        bool HasPlayback();
    }

    /// <summary>
    /// One physical unit (encoder, camera box) with the cameras it carries.
    /// </summary>
    public interface IHardwareDevice : IDevice
    {
        /// <summary>
        /// AddCamera lets a driver fill the unit's camera list that GetCameras then returns.
        /// </summary>
        IEnumerable<ICamera> GetCameras();
        void AddCamera(ICamera camera);
    }

    /// <summary>
    /// Forms a tree: Groups holds nested groups and Devices holds the devices at this level, each
    /// group with its own Name.
    /// </summary>
    public interface ICameraGroup
    {
        string Name { get; }
        IEnumerable<ICameraGroup> Groups { get; }
        IEnumerable<IDevice> Devices { get; }
    }

    /// <summary>
    /// A target a camera can be sent to (a matrix monitor, another client).
    /// </summary>
    public interface IRecipient : IDevice
    {
    }
}
