/*
 * Declares the WCF contract, client proxy and data types for the access-control server's XML web
 * service. All of them use the namespace in Ns.Uri, which must match the service's namespace for
 * messages and data to be read. The client forwards each call to the channel that ClientBase
 * builds.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Symmetry_Ocularis_EventsService_Library.G4T
{
    // WCF client of the access-control server's XML web service: log in, then read its activity log.
    [ServiceContract(Namespace = Ns.Uri, ConfigurationName = "G4T.ISMSXMLWebService")]
    public interface ISMSXMLWebService
    {
        [OperationContract]
        void G4TLogin();

        [OperationContract]
        XML_Activity[] G4TGetActivity(XML_ActivityRequest request);
    }

    public class SMSXMLWebServiceClient : ClientBase<ISMSXMLWebService>, ISMSXMLWebService
    {
        /// <summary>
        /// The configuration name picks the endpoint's binding from the application's
        /// configuration, whose contract attribute must be G4T.ISMSXMLWebService; remoteAddress
        /// replaces the address given there.
        /// </summary>
        public SMSXMLWebServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public void G4TLogin()
        {
            Channel.G4TLogin();
        }

        public XML_Activity[] G4TGetActivity(XML_ActivityRequest request)
        {
            return Channel.G4TGetActivity(request);
        }
    }

    static class Ns
    {
        public const string Uri = "urn:G4T:SMSXMLWebService";
    }

    /// <summary>
    /// DataContractSerializer sends enum members by name, so renaming a member changes what goes
    /// over the wire; the numbers given in enDeviceTypes do not appear in the message.
    /// </summary>
    [DataContract(Namespace = Ns.Uri)]
    public enum enActivitySearchMethod
    {
        [EnumMember] EnSearchActivityFromDateTime,
        [EnumMember] EnSearchActivityFromTxnID
    }

    [DataContract(Namespace = Ns.Uri)]
    public enum enSortOrder
    {
        [EnumMember] AscendingOrder,
        [EnumMember] DescendingOrder
    }

    [DataContract(Namespace = Ns.Uri)]
    public enum enDeviceTypes
    {
        [EnumMember] Unknown = 0,
        [EnumMember] Node = 1,
        [EnumMember] Reader = 2,
        [EnumMember] Input = 3
    }

    [DataContract(Namespace = Ns.Uri)]
    public class XML_ActivityRequest
    {
        [DataMember] public enActivitySearchMethod ActivitySearchMethod { get; set; }
        [DataMember] public DateTime SearchActivityFromDateTime { get; set; }
        [DataMember] public int SearchActivityFromTxnID { get; set; }
        [DataMember] public enSortOrder SortOrder { get; set; }
    }

    [DataContract(Namespace = Ns.Uri)]
    public class XML_Activity
    {
        [DataMember] public int AlarmID { get; set; }
        [DataMember] public DateTime When { get; set; }
        [DataMember] public enDeviceTypes DeviceTypeEnumerated { get; set; }
        [DataMember] public int DeviceID { get; set; }
        [DataMember] public int ResponseMnemonic { get; set; }
        [DataMember] public string TxnConditionName { get; set; }
    }
}
