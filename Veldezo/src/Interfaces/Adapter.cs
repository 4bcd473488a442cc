using System;
using System.Collections.Generic;

namespace Veldezo
{
    public delegate void NVRStatusMessage(INVRAdapter sender, string message, NVRStatusMessageType type);
    public delegate void InfoDispatchEvent(RecipientMessage info);

    /// <summary>
    /// The driver of one recorder: the client loads it from a plug-in, logs it in and reads the
    /// recorder's devices through it.
    /// </summary>
    public interface INVRAdapter
    {
        bool Detect(string host, TimeSpan timeout);
        LoginResult Login(string host, string user, string pass, Authentication auth, TimeSpan timeout);
        void Logout();
        string Protocol();
        string ServerProductName();
        string GetErrorString();
        IUserRights UserRights();
        bool GetClientLogOffPrivilege(string username, string password, byte type);

        IEnumerable<ICamera> Cameras();
        ICamera GetCameraById(string id);
        IEnumerable<IMicrophone> Mics();
        IEnumerable<ISpeaker> Speakers();
        IEnumerable<ITrigger> Triggers();
        IEnumerable<IInput> Inputs();
        IEnumerable<IRelay> Relays();
        IEnumerable<IAlert> Alerts();
    }

    public interface INVRAdapter2 : INVRAdapter
    {
        IEnumerable<IHardwareDevice> HardwareDevices();
    }

    public interface INVRAdapter4 : INVRAdapter
    {
        event NVRStatusMessage OnNVRStatusChanged;
    }

    public interface INATProvider
    {
        void UseNAT(bool bUseNat);
    }

    /// <summary>
    /// Creates the adapter for a driver class name such as "CayugaAdapter.CayugaAdapter".
    /// </summary>
    public interface IDriverProvider
    {
        INVRAdapter GetAdapter(string type);
    }

    public interface IErrorNotify
    {
        int GetErrorCode();
    }

    /// <summary>
    /// An adapter that reports recorder and device status as alerts once events are enabled.
    /// </summary>
    public interface IStatusEventSource
    {
        void EnableEvents();
        void EnableEvents(int iNetcentralPort, string sNetcentralUser, string sNetcentralPassword);
    }

    /// <summary>
    /// The adapter reduced to what a simple (script or COM) client needs.
    /// </summary>
    public interface ISimpleNVRInterface
    {
        bool Login(string host, string username, string password, Authentication auth, int timeout);
        int GetCameraCount();
        ICamera GetCamera(int cameraoffset);
        void UpdateStatus();
    }

    public interface IFailOverHostInfo
    {
        void CheckEVSFailoverHost();
        void UpdateFailoverRecorderInfo();
    }

    public interface IHeimdallProvider
    {
        IList<HeimdallData> GetHeimdallData();
    }

    /// <summary>
    /// Follows the matrix settings of the view the client shows.
    /// </summary>
    public interface INetMatrixHandler
    {
        void ActivateView(Layout layout);
    }

    /// <summary>
    /// A message for the client: show this camera.
    /// </summary>
    public class RecipientMessage
    {
        public ICamera m_camera;
    }

    public class RecipientsEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Sends cameras to recipients (matrix monitors, other clients) and passes on the cameras
    /// that are sent to this client.
    /// </summary>
    public interface IInfoDispatcher
    {
        event InfoDispatchEvent OnMessageForRecipient;
        event EventHandler<RecipientsEventArgs> RecipientsChanged;

        IEnumerable<IRecipient> Recipients();
        void SendCamera(ICamera cam, IRecipient recipient);
        void StartPushVideo(int port);
        void StopPushVideo();
    }
}
