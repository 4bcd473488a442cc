using System.Runtime.Serialization;

namespace Veldezo.EVSStatus
{
    [DataContract(Name = "IOState", Namespace = "http://videoos.net/2/XProtectCSRecorderStatus")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IOState
    {
        [EnumMember]
        Deactivated = 0,
        [EnumMember]
        Activated = 1,
    }

    [DataContract(Name = "InputDeviceStatus", Namespace = "http://videoos.net/2/XProtectCSRecorderStatus")]
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class InputDeviceStatus : Veldezo.EVSStatus.DeviceStatusBase
    {
    }
}
