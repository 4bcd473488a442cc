using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Veldezo.EVSStatus
{
    /// <summary>
    /// The recorder's status service (recorderstatusservice.asmx): a status session is started with
    /// the login token, the cameras to watch are subscribed to it, and GetStatus then returns the
    /// status changes, waiting up to the given number of milliseconds for one.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://videoos.net/2/XProtectCSRecorderStatus", ConfigurationName = "Veldezo.EVSStatus.RecorderStatusServiceSoap")]
    public interface RecorderStatusServiceSoap
    {
        [OperationContract(AsyncPattern = true, Action = "http://videoos.net/2/XProtectCSRecorderStatus/StartStatusSession", ReplyAction = "*")]
        IAsyncResult BeginStartStatusSession(string token, AsyncCallback callback, object asyncState);

        Guid EndStartStatusSession(IAsyncResult result);

        [OperationContract(AsyncPattern = true, Action = "http://videoos.net/2/XProtectCSRecorderStatus/SubscribeDeviceStatus", ReplyAction = "*")]
        IAsyncResult BeginSubscribeDeviceStatus(string token, Guid statusSessionId, ArrayOfGuid deviceIds, AsyncCallback callback, object asyncState);

        void EndSubscribeDeviceStatus(IAsyncResult result);

        [OperationContract(AsyncPattern = true, Action = "http://videoos.net/2/XProtectCSRecorderStatus/GetStatus", ReplyAction = "*")]
        IAsyncResult BeginGetStatus(string token, Guid statusSessionId, int millisecondsTimeout, AsyncCallback callback, object asyncState);

        StatusBase[] EndGetStatus(IAsyncResult result);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RecorderStatusServiceSoapClient : ClientBase<RecorderStatusServiceSoap>, RecorderStatusServiceSoap
    {
        public RecorderStatusServiceSoapClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public IAsyncResult BeginStartStatusSession(string token, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginStartStatusSession(token, callback, asyncState);
        }

        public Guid EndStartStatusSession(IAsyncResult result)
        {
            return base.Channel.EndStartStatusSession(result);
        }

        public IAsyncResult BeginSubscribeDeviceStatus(string token, Guid statusSessionId, ArrayOfGuid deviceIds, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSubscribeDeviceStatus(token, statusSessionId, deviceIds, callback, asyncState);
        }

        public void EndSubscribeDeviceStatus(IAsyncResult result)
        {
            base.Channel.EndSubscribeDeviceStatus(result);
        }

        public IAsyncResult BeginGetStatus(string token, Guid statusSessionId, int millisecondsTimeout, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetStatus(token, statusSessionId, millisecondsTimeout, callback, asyncState);
        }

        public StatusBase[] EndGetStatus(IAsyncResult result)
        {
            return base.Channel.EndGetStatus(result);
        }
    }
}
