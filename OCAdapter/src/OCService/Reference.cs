namespace OCAdapter.OCService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class LicenseKeyInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AccessControlActivatedField;
        
        private int AccessControlChannelCountField;
        
        private int AccessControlDoorsField;
        
        private int AnalyticsActivatedField;
        
        private int AnalyticsChannelCountField;
        
        private int AxisCameraStationActivatedField;
        
        private int AxisCameraStationCountField;
        
        private System.DateTimeOffset ExpirationDateField;
        
        private int HDISChannelCountField;
        
        private bool HasBookmarkingField;
        
        private bool HasLocalVideoWallField;
        
        private bool HasRemoteVideoWallField;
        
        private bool HasReportingField;
        
        private bool HasSubscriptionField;
        
        private int InterconnectActivatedField;
        
        private int InterconnectCountField;
        
        private int LNVRCameraCountField;
        
        private int LNVRCamerasActivatedField;
        
        private int NetDVMSCameraCountField;
        
        private int NetDVMSCamerasActivatedField;
        
        private int NetDVRCameraCountField;
        
        private int NetDVRCamerasActivatedField;
        
        private int NetEVSCameraCountField;
        
        private int NetEVSCamerasActivatedField;
        
        private int NonOnSSINVRCameraCountField;
        
        private int OpenSightActivatedField;
        
        private int OpenSightCountField;
        
        private int PelcoCameraCountField;
        
        private int PelcoCamerasActivatedField;
        
        private int ProSightCameraCountField;
        
        private int ProSightCamerasActivatedField;
        
        private int ProductCodeField;
        
        private int RCLCameraCountField;
        
        private int RCLCamerasActivatedField;
        
        private int RecorderLevel_1CameraCountField;
        
        private int RecorderLevel_1CamerasActivatedField;
        
        private int RecorderLevel_2CameraCountField;
        
        private int RecorderLevel_2CamerasActivatedField;
        
        private int RecorderLevel_3CameraCountField;
        
        private int RecorderLevel_3CamerasActivatedField;
        
        private int RemoteVideoWallActivatedField;
        
        private int RemoteVideoWallCountField;
        
        private System.DateTimeOffset SoftwareSupportExpirationDateField;
        
        private int SynopsisActivatedField;
        
        private int SynopsisChannelCountField;
        
        private int ThirdPartyRecorderType1CameraActivatedField;
        
        private int ThirdPartyRecorderType1CameraCountField;
        
        private int ThirdPartyRecorderType2CameraActivatedField;
        
        private int ThirdPartyRecorderType2CameraCountField;
        
        private int ThirdPartyRecorderType3CameraActivatedField;
        
        private int ThirdPartyRecorderType3CameraCountField;
        
        private int ThirdPartyRecorderType4CameraActivatedField;
        
        private int ThirdPartyRecorderType4CameraCountField;
        
        private int ThirdPartyRecorderType5CameraActivatedField;
        
        private int ThirdPartyRecorderType5CameraCountField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccessControlActivated {
            get {
                return this.AccessControlActivatedField;
            }
            set {
                this.AccessControlActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccessControlChannelCount {
            get {
                return this.AccessControlChannelCountField;
            }
            set {
                this.AccessControlChannelCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccessControlDoors {
            get {
                return this.AccessControlDoorsField;
            }
            set {
                this.AccessControlDoorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnalyticsActivated {
            get {
                return this.AnalyticsActivatedField;
            }
            set {
                this.AnalyticsActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnalyticsChannelCount {
            get {
                return this.AnalyticsChannelCountField;
            }
            set {
                this.AnalyticsChannelCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AxisCameraStationActivated {
            get {
                return this.AxisCameraStationActivatedField;
            }
            set {
                this.AxisCameraStationActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AxisCameraStationCount {
            get {
                return this.AxisCameraStationCountField;
            }
            set {
                this.AxisCameraStationCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                this.ExpirationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HDISChannelCount {
            get {
                return this.HDISChannelCountField;
            }
            set {
                this.HDISChannelCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBookmarking {
            get {
                return this.HasBookmarkingField;
            }
            set {
                this.HasBookmarkingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasLocalVideoWall {
            get {
                return this.HasLocalVideoWallField;
            }
            set {
                this.HasLocalVideoWallField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasRemoteVideoWall {
            get {
                return this.HasRemoteVideoWallField;
            }
            set {
                this.HasRemoteVideoWallField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasReporting {
            get {
                return this.HasReportingField;
            }
            set {
                this.HasReportingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSubscription {
            get {
                return this.HasSubscriptionField;
            }
            set {
                this.HasSubscriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterconnectActivated {
            get {
                return this.InterconnectActivatedField;
            }
            set {
                this.InterconnectActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterconnectCount {
            get {
                return this.InterconnectCountField;
            }
            set {
                this.InterconnectCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LNVRCameraCount {
            get {
                return this.LNVRCameraCountField;
            }
            set {
                this.LNVRCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LNVRCamerasActivated {
            get {
                return this.LNVRCamerasActivatedField;
            }
            set {
                this.LNVRCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetDVMSCameraCount {
            get {
                return this.NetDVMSCameraCountField;
            }
            set {
                this.NetDVMSCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetDVMSCamerasActivated {
            get {
                return this.NetDVMSCamerasActivatedField;
            }
            set {
                this.NetDVMSCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetDVRCameraCount {
            get {
                return this.NetDVRCameraCountField;
            }
            set {
                this.NetDVRCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetDVRCamerasActivated {
            get {
                return this.NetDVRCamerasActivatedField;
            }
            set {
                this.NetDVRCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetEVSCameraCount {
            get {
                return this.NetEVSCameraCountField;
            }
            set {
                this.NetEVSCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetEVSCamerasActivated {
            get {
                return this.NetEVSCamerasActivatedField;
            }
            set {
                this.NetEVSCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NonOnSSINVRCameraCount {
            get {
                return this.NonOnSSINVRCameraCountField;
            }
            set {
                this.NonOnSSINVRCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenSightActivated {
            get {
                return this.OpenSightActivatedField;
            }
            set {
                this.OpenSightActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenSightCount {
            get {
                return this.OpenSightCountField;
            }
            set {
                this.OpenSightCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PelcoCameraCount {
            get {
                return this.PelcoCameraCountField;
            }
            set {
                this.PelcoCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PelcoCamerasActivated {
            get {
                return this.PelcoCamerasActivatedField;
            }
            set {
                this.PelcoCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProSightCameraCount {
            get {
                return this.ProSightCameraCountField;
            }
            set {
                this.ProSightCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProSightCamerasActivated {
            get {
                return this.ProSightCamerasActivatedField;
            }
            set {
                this.ProSightCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                this.ProductCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RCLCameraCount {
            get {
                return this.RCLCameraCountField;
            }
            set {
                this.RCLCameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RCLCamerasActivated {
            get {
                return this.RCLCamerasActivatedField;
            }
            set {
                this.RCLCamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecorderLevel_1CameraCount {
            get {
                return this.RecorderLevel_1CameraCountField;
            }
            set {
                this.RecorderLevel_1CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecorderLevel_1CamerasActivated {
            get {
                return this.RecorderLevel_1CamerasActivatedField;
            }
            set {
                this.RecorderLevel_1CamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecorderLevel_2CameraCount {
            get {
                return this.RecorderLevel_2CameraCountField;
            }
            set {
                this.RecorderLevel_2CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecorderLevel_2CamerasActivated {
            get {
                return this.RecorderLevel_2CamerasActivatedField;
            }
            set {
                this.RecorderLevel_2CamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecorderLevel_3CameraCount {
            get {
                return this.RecorderLevel_3CameraCountField;
            }
            set {
                this.RecorderLevel_3CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecorderLevel_3CamerasActivated {
            get {
                return this.RecorderLevel_3CamerasActivatedField;
            }
            set {
                this.RecorderLevel_3CamerasActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RemoteVideoWallActivated {
            get {
                return this.RemoteVideoWallActivatedField;
            }
            set {
                this.RemoteVideoWallActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RemoteVideoWallCount {
            get {
                return this.RemoteVideoWallCountField;
            }
            set {
                this.RemoteVideoWallCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTimeOffset SoftwareSupportExpirationDate {
            get {
                return this.SoftwareSupportExpirationDateField;
            }
            set {
                this.SoftwareSupportExpirationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SynopsisActivated {
            get {
                return this.SynopsisActivatedField;
            }
            set {
                this.SynopsisActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SynopsisChannelCount {
            get {
                return this.SynopsisChannelCountField;
            }
            set {
                this.SynopsisChannelCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType1CameraActivated {
            get {
                return this.ThirdPartyRecorderType1CameraActivatedField;
            }
            set {
                this.ThirdPartyRecorderType1CameraActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType1CameraCount {
            get {
                return this.ThirdPartyRecorderType1CameraCountField;
            }
            set {
                this.ThirdPartyRecorderType1CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType2CameraActivated {
            get {
                return this.ThirdPartyRecorderType2CameraActivatedField;
            }
            set {
                this.ThirdPartyRecorderType2CameraActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType2CameraCount {
            get {
                return this.ThirdPartyRecorderType2CameraCountField;
            }
            set {
                this.ThirdPartyRecorderType2CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType3CameraActivated {
            get {
                return this.ThirdPartyRecorderType3CameraActivatedField;
            }
            set {
                this.ThirdPartyRecorderType3CameraActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType3CameraCount {
            get {
                return this.ThirdPartyRecorderType3CameraCountField;
            }
            set {
                this.ThirdPartyRecorderType3CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType4CameraActivated {
            get {
                return this.ThirdPartyRecorderType4CameraActivatedField;
            }
            set {
                this.ThirdPartyRecorderType4CameraActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType4CameraCount {
            get {
                return this.ThirdPartyRecorderType4CameraCountField;
            }
            set {
                this.ThirdPartyRecorderType4CameraCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType5CameraActivated {
            get {
                return this.ThirdPartyRecorderType5CameraActivatedField;
            }
            set {
                this.ThirdPartyRecorderType5CameraActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThirdPartyRecorderType5CameraCount {
            get {
                return this.ThirdPartyRecorderType5CameraCountField;
            }
            set {
                this.ThirdPartyRecorderType5CameraCountField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssetInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AssetInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AssetAssetTypeIDField;
        
        private int AssetIDField;
        
        private string AssetLocationField;
        
        private string AssetNameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AssetAssetTypeID {
            get {
                return this.AssetAssetTypeIDField;
            }
            set {
                this.AssetAssetTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AssetID {
            get {
                return this.AssetIDField;
            }
            set {
                this.AssetIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssetLocation {
            get {
                return this.AssetLocationField;
            }
            set {
                this.AssetLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssetName {
            get {
                return this.AssetNameField;
            }
            set {
                this.AssetNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventSinkActionInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class EventSinkActionInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ConfigField;
        
        private int EventSinkIDField;
        
        private string GUIDField;
        
        private int IDField;
        
        private string LabelField;
        
        private int MaxActionFrequencyField;
        
        private int MaxActionsPerHourField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Config {
            get {
                return this.ConfigField;
            }
            set {
                this.ConfigField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventSinkID {
            get {
                return this.EventSinkIDField;
            }
            set {
                this.EventSinkIDField = value;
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
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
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
        public int MaxActionFrequency {
            get {
                return this.MaxActionFrequencyField;
            }
            set {
                this.MaxActionFrequencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxActionsPerHour {
            get {
                return this.MaxActionsPerHourField;
            }
            set {
                this.MaxActionsPerHourField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class ViewGroupInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDField;
        
        private string NameField;
        
        private int ParentIDField;
        
        private System.Nullable<int> ParentSharedViewGroupIDField;
        
        private int UserGroupIDField;
        
        private int ViewGroupTypeField;
        
        private ViewGroupInfo[] ViewGroupsField;
        
        private ViewInfo[] ViewsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentID {
            get {
                return this.ParentIDField;
            }
            set {
                this.ParentIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ParentSharedViewGroupID {
            get {
                return this.ParentSharedViewGroupIDField;
            }
            set {
                this.ParentSharedViewGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserGroupID {
            get {
                return this.UserGroupIDField;
            }
            set {
                this.UserGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewGroupType {
            get {
                return this.ViewGroupTypeField;
            }
            set {
                this.ViewGroupTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewGroupInfo[] ViewGroups {
            get {
                return this.ViewGroupsField;
            }
            set {
                this.ViewGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewInfo[] Views {
            get {
                return this.ViewsField;
            }
            set {
                this.ViewsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class ViewInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ViewAugaLayoutInfoField;
        
        private int ViewIDField;
        
        private string ViewNameField;
        
        private ViewPaneInfo[] ViewPanesField;
        
        private System.Nullable<int> ViewParentSharedViewIDField;
        
        private ViewPushVideoGroupInfo ViewPushVideoGroupsField;
        
        private int ViewTypeIDField;
        
        private int ViewViewGroupIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewAugaLayoutInfo {
            get {
                return this.ViewAugaLayoutInfoField;
            }
            set {
                this.ViewAugaLayoutInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewID {
            get {
                return this.ViewIDField;
            }
            set {
                this.ViewIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewName {
            get {
                return this.ViewNameField;
            }
            set {
                this.ViewNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewPaneInfo[] ViewPanes {
            get {
                return this.ViewPanesField;
            }
            set {
                this.ViewPanesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ViewParentSharedViewID {
            get {
                return this.ViewParentSharedViewIDField;
            }
            set {
                this.ViewParentSharedViewIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewPushVideoGroupInfo ViewPushVideoGroups {
            get {
                return this.ViewPushVideoGroupsField;
            }
            set {
                this.ViewPushVideoGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewTypeID {
            get {
                return this.ViewTypeIDField;
            }
            set {
                this.ViewTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewViewGroupID {
            get {
                return this.ViewViewGroupIDField;
            }
            set {
                this.ViewViewGroupIDField = value;
            }
        }
    }
}
