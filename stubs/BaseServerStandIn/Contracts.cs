// Stand-in for the base server: the state it serves, read from and shaped like its data file.
// The data contracts themselves are 006's OCService/*.cs, compiled in by link.
using System.Collections.Generic;
using System.Runtime.Serialization;
using OCAdapter.OCService;

namespace BaseServerStandIn
{
    [DataContract(Namespace = "")]
    public class State
    {
        [DataMember] public List<UserGroupInfo> UserGroups = new List<UserGroupInfo>();
        [DataMember] public List<ServerInfo> Servers = new List<ServerInfo>();
        [DataMember] public List<CameraGroupInfo> CameraGroups = new List<CameraGroupInfo>();
        [DataMember] public List<SourceToCameraGroupInfo> SourceToCameraGroups = new List<SourceToCameraGroupInfo>();
    }
}

// Until 006 holds these shapes, the stand-in has its own (removed once 006's land).
namespace OCAdapter.OCService
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class CameraGroupInfo { [DataMember] public int ID { get; set; } [DataMember] public string Name { get; set; } }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class SourceToCameraGroupInfo { [DataMember] public int ID { get; set; } [DataMember] public int SourceID { get; set; } [DataMember] public int CameraGroupID { get; set; } }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class CameraStreamClassificationInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class MicrophoneInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class SpeakerInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class LensTypeInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class DewarpingLayoutInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class DewarpingOrientationInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class DewarpingTypeInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class EventHolidayScheduleInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class ScheduledEventFilterEventInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class EventSinkTypeInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class AuditActionTypeInfo { }
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/")] public class SiteInfo { }
}
