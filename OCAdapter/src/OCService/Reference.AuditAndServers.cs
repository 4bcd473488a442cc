namespace OCAdapter.OCService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuditRecordInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AuditRecordInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AuditRecActionTypeField;
        
        private int AuditRecActionTypeIDField;
        
        private string AuditRecDescriptionField;
        
        private int AuditRecIDField;
        
        private System.DateTimeOffset AuditRecOccurredField;
        
        private SessionIDInfo AuditRecSessionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditRecActionType {
            get {
                return this.AuditRecActionTypeField;
            }
            set {
                this.AuditRecActionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuditRecActionTypeID {
            get {
                return this.AuditRecActionTypeIDField;
            }
            set {
                this.AuditRecActionTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditRecDescription {
            get {
                return this.AuditRecDescriptionField;
            }
            set {
                this.AuditRecDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuditRecID {
            get {
                return this.AuditRecIDField;
            }
            set {
                this.AuditRecIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset AuditRecOccurred {
            get {
                return this.AuditRecOccurredField;
            }
            set {
                this.AuditRecOccurredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SessionIDInfo AuditRecSessionData {
            get {
                return this.AuditRecSessionDataField;
            }
            set {
                this.AuditRecSessionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionIDInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SessionIDInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string SessionGUIDField;
        
        private string SessionLocationField;
        
        private string SessionUserField;
        
        private string SessionUserGroupField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionGUID {
            get {
                return this.SessionGUIDField;
            }
            set {
                this.SessionGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionLocation {
            get {
                return this.SessionLocationField;
            }
            set {
                this.SessionLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionUser {
            get {
                return this.SessionUserField;
            }
            set {
                this.SessionUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionUserGroup {
            get {
                return this.SessionUserGroupField;
            }
            set {
                this.SessionUserGroupField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuditConfigurationInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AuditConfigurationInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AuditConfigurationIDField;
        
        private int DurationTypeField;
        
        private bool HasAuditLoggingField;
        
        private int LogDurationField;
        
        private int StorageSizeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuditConfigurationID {
            get {
                return this.AuditConfigurationIDField;
            }
            set {
                this.AuditConfigurationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DurationType {
            get {
                return this.DurationTypeField;
            }
            set {
                this.DurationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasAuditLogging {
            get {
                return this.HasAuditLoggingField;
            }
            set {
                this.HasAuditLoggingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LogDuration {
            get {
                return this.LogDurationField;
            }
            set {
                this.LogDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StorageSize {
            get {
                return this.StorageSizeField;
            }
            set {
                this.StorageSizeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuditUserInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AuditUserInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private AuditActionTypeInfo[] AuditUserActionTypesField;
        
        private string[] AuditUserGroupsField;
        
        private string[] AuditUserLocationsField;
        
        private string AuditUserNameField;
        
        private string[] AuditUserSessionIDsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AuditActionTypeInfo[] AuditUserActionTypes {
            get {
                return this.AuditUserActionTypesField;
            }
            set {
                this.AuditUserActionTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AuditUserGroups {
            get {
                return this.AuditUserGroupsField;
            }
            set {
                this.AuditUserGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AuditUserLocations {
            get {
                return this.AuditUserLocationsField;
            }
            set {
                this.AuditUserLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuditUserName {
            get {
                return this.AuditUserNameField;
            }
            set {
                this.AuditUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AuditUserSessionIDs {
            get {
                return this.AuditUserSessionIDsField;
            }
            set {
                this.AuditUserSessionIDsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ServerInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ActiveField;
        
        private string AdapterTypeField;
        
        private short AliveBeaconIntervalField;
        
        private string AltLabelField;
        
        private short AuthenticationTypeField;
        
        private string GUIDField;
        
        private HardwareDeviceInfo[] HardwareDevicesField;
        
        private bool HasAliveBeaconField;
        
        private int IDField;
        
        private System.Nullable<int> IPPoolIDField;
        
        private bool IsOpenSightField;
        
        private string LabelField;
        
        private string PasswordField;
        
        private string PrimaryIPAddressField;
        
        private string PrimaryIPPortField;
        
        private string ProtocolField;
        
        private bool SameNetworkAsBaseField;
        
        private string SecondaryIPAddressField;
        
        private string SecondaryIPPortField;
        
        private SourceInfo[] SourcesField;
        
        private string UserNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdapterType {
            get {
                return this.AdapterTypeField;
            }
            set {
                this.AdapterTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AliveBeaconInterval {
            get {
                return this.AliveBeaconIntervalField;
            }
            set {
                this.AliveBeaconIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltLabel {
            get {
                return this.AltLabelField;
            }
            set {
                this.AltLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short AuthenticationType {
            get {
                return this.AuthenticationTypeField;
            }
            set {
                this.AuthenticationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUID {
            get {
                return this.GUIDField;
            }
            set {
                this.GUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HardwareDeviceInfo[] HardwareDevices {
            get {
                return this.HardwareDevicesField;
            }
            set {
                this.HardwareDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasAliveBeacon {
            get {
                return this.HasAliveBeaconField;
            }
            set {
                this.HasAliveBeaconField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IPPoolID {
            get {
                return this.IPPoolIDField;
            }
            set {
                this.IPPoolIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOpenSight {
            get {
                return this.IsOpenSightField;
            }
            set {
                this.IsOpenSightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                this.LabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryIPAddress {
            get {
                return this.PrimaryIPAddressField;
            }
            set {
                this.PrimaryIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryIPPort {
            get {
                return this.PrimaryIPPortField;
            }
            set {
                this.PrimaryIPPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Protocol {
            get {
                return this.ProtocolField;
            }
            set {
                this.ProtocolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SameNetworkAsBase {
            get {
                return this.SameNetworkAsBaseField;
            }
            set {
                this.SameNetworkAsBaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryIPAddress {
            get {
                return this.SecondaryIPAddressField;
            }
            set {
                this.SecondaryIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryIPPort {
            get {
                return this.SecondaryIPPortField;
            }
            set {
                this.SecondaryIPPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SourceInfo[] Sources {
            get {
                return this.SourcesField;
            }
            set {
                this.SourcesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HardwareDeviceInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class HardwareDeviceInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CameraInfo[] CamerasField;
        
        private string HardwareDeviceGUIDField;
        
        private int HardwareDeviceIDField;
        
        private string HardwareDeviceNameField;
        
        private bool IsLicensedField;
        
        private int ServerIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraInfo[] Cameras {
            get {
                return this.CamerasField;
            }
            set {
                this.CamerasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareDeviceGUID {
            get {
                return this.HardwareDeviceGUIDField;
            }
            set {
                this.HardwareDeviceGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HardwareDeviceID {
            get {
                return this.HardwareDeviceIDField;
            }
            set {
                this.HardwareDeviceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareDeviceName {
            get {
                return this.HardwareDeviceNameField;
            }
            set {
                this.HardwareDeviceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLicensed {
            get {
                return this.IsLicensedField;
            }
            set {
                this.IsLicensedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ServerID {
            get {
                return this.ServerIDField;
            }
            set {
                this.ServerIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InternalAddressToServerInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class InternalAddressToServerInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int InternalAddressToServerIDField;
        
        private string InternalAddressToServerIPAddressField;
        
        private int InternalAddressToServerServerIDField;
        
        private string InternalAddressToServerSubnetMaskField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternalAddressToServerID {
            get {
                return this.InternalAddressToServerIDField;
            }
            set {
                this.InternalAddressToServerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternalAddressToServerIPAddress {
            get {
                return this.InternalAddressToServerIPAddressField;
            }
            set {
                this.InternalAddressToServerIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternalAddressToServerServerID {
            get {
                return this.InternalAddressToServerServerIDField;
            }
            set {
                this.InternalAddressToServerServerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternalAddressToServerSubnetMask {
            get {
                return this.InternalAddressToServerSubnetMaskField;
            }
            set {
                this.InternalAddressToServerSubnetMaskField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IPAddressEntryInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class IPAddressEntryInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IPAddressEntryIDField;
        
        private string IPAddressEntryIPAddressField;
        
        private int IPAddressEntryIPPoolIDField;
        
        private int IPAddressEntryPoolTypeIDField;
        
        private string IPAddressEntrySubnetMaskField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IPAddressEntryID {
            get {
                return this.IPAddressEntryIDField;
            }
            set {
                this.IPAddressEntryIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddressEntryIPAddress {
            get {
                return this.IPAddressEntryIPAddressField;
            }
            set {
                this.IPAddressEntryIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IPAddressEntryIPPoolID {
            get {
                return this.IPAddressEntryIPPoolIDField;
            }
            set {
                this.IPAddressEntryIPPoolIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IPAddressEntryPoolTypeID {
            get {
                return this.IPAddressEntryPoolTypeIDField;
            }
            set {
                this.IPAddressEntryPoolTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddressEntrySubnetMask {
            get {
                return this.IPAddressEntrySubnetMaskField;
            }
            set {
                this.IPAddressEntrySubnetMaskField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AlertInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string GUIDField;
        
        private bool HasHistoryField;
        
        private bool IsManualField;
        
        private bool IsRealtimeField;
        
        private int TableIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GUID {
            get {
                return this.GUIDField;
            }
            set {
                this.GUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasHistory {
            get {
                return this.HasHistoryField;
            }
            set {
                this.HasHistoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsManual {
            get {
                return this.IsManualField;
            }
            set {
                this.IsManualField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRealtime {
            get {
                return this.IsRealtimeField;
            }
            set {
                this.IsRealtimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TableID {
            get {
                return this.TableIDField;
            }
            set {
                this.TableIDField = value;
            }
        }
    }
}
