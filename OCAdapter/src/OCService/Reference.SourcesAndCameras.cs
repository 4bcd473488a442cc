namespace OCAdapter.OCService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraGroupPrivilegeSet", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CameraGroupPrivilegeSet : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AllowAudioInField;
        
        private bool AllowAudioOutField;
        
        private bool AllowBrowseField;
        
        private bool AllowCreateBookmarksField;
        
        private bool AllowExportImagesField;
        
        private bool AllowExportVideoField;
        
        private bool AllowPTZJoystickField;
        
        private bool AllowPTZPausePatrolField;
        
        private bool AllowPTZPresetField;
        
        private bool AllowStartRecordingField;
        
        private int BrowseLimitField;
        
        private bool CanChangeStreamField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAudioIn {
            get {
                return this.AllowAudioInField;
            }
            set {
                this.AllowAudioInField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAudioOut {
            get {
                return this.AllowAudioOutField;
            }
            set {
                this.AllowAudioOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowBrowse {
            get {
                return this.AllowBrowseField;
            }
            set {
                this.AllowBrowseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowCreateBookmarks {
            get {
                return this.AllowCreateBookmarksField;
            }
            set {
                this.AllowCreateBookmarksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowExportImages {
            get {
                return this.AllowExportImagesField;
            }
            set {
                this.AllowExportImagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowExportVideo {
            get {
                return this.AllowExportVideoField;
            }
            set {
                this.AllowExportVideoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowPTZJoystick {
            get {
                return this.AllowPTZJoystickField;
            }
            set {
                this.AllowPTZJoystickField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowPTZPausePatrol {
            get {
                return this.AllowPTZPausePatrolField;
            }
            set {
                this.AllowPTZPausePatrolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowPTZPreset {
            get {
                return this.AllowPTZPresetField;
            }
            set {
                this.AllowPTZPresetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowStartRecording {
            get {
                return this.AllowStartRecordingField;
            }
            set {
                this.AllowStartRecordingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrowseLimit {
            get {
                return this.BrowseLimitField;
            }
            set {
                this.BrowseLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanChangeStream {
            get {
                return this.CanChangeStreamField;
            }
            set {
                this.CanChangeStreamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SourceInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool ActiveField;

        private bool BrowseDirectField;
        
        private string BrowseURLField;
        
        private CameraInfo CameraField;
        
        private string GUIDField;
        
        private bool IsLicensedField;
        
        private string LabelField;
        
        private bool LiveDirectField;
        
        private string LiveURLField;
        
        private SourceInfo MapToField;
        
        private MicrophoneInfo MicrophoneField;
        
        private int ServerIDField;
        
        private int SourceIDField;
        
        private int SourceTypeIDField;
        
        private SpeakerInfo SpeakerField;
        
        private string TimeLineURLField;
        
        private TriggerInfo[] TriggersField;
        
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
        public bool BrowseDirect {
            get {
                return this.BrowseDirectField;
            }
            set {
                this.BrowseDirectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrowseURL {
            get {
                return this.BrowseURLField;
            }
            set {
                this.BrowseURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraInfo Camera {
            get {
                return this.CameraField;
            }
            set {
                this.CameraField = value;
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
        public bool IsLicensed {
            get {
                return this.IsLicensedField;
            }
            set {
                this.IsLicensedField = value;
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
        public bool LiveDirect {
            get {
                return this.LiveDirectField;
            }
            set {
                this.LiveDirectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiveURL {
            get {
                return this.LiveURLField;
            }
            set {
                this.LiveURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SourceInfo MapTo {
            get {
                return this.MapToField;
            }
            set {
                this.MapToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MicrophoneInfo Microphone {
            get {
                return this.MicrophoneField;
            }
            set {
                this.MicrophoneField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceID {
            get {
                return this.SourceIDField;
            }
            set {
                this.SourceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceTypeID {
            get {
                return this.SourceTypeIDField;
            }
            set {
                this.SourceTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SpeakerInfo Speaker {
            get {
                return this.SpeakerField;
            }
            set {
                this.SpeakerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeLineURL {
            get {
                return this.TimeLineURLField;
            }
            set {
                this.TimeLineURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TriggerInfo[] Triggers {
            get {
                return this.TriggersField;
            }
            set {
                this.TriggersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CameraInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool AbsolutePanTiltField;

        private bool AbsoluteZoomField;
        
        private string AltLabelField;
        
        private CameraStreamInfo[] AvailableStreamsField;
        
        private bool BoxZoomField;
        
        private bool BrightnessField;
        
        private bool BrowseModeField;

        private bool BufferedLiveField;
        
        private CameraDewarpingInfo CameraDewarpingField;
        
        private CameraFailoverInfo CameraFailoversField;
        
        private int CameraIDField;
        
        private System.Nullable<int> CameraOrientationField;
        
        private bool ClickToCenterField;
        
        private string CommentField;
        
        private bool CorridorFormatField;
        
        private bool DirectAccessForLiveField;
        
        private string DirectAccessURLField;
        
        private bool HasPTZField;
        
        private bool ImmervisionEnabledField;
        
        private bool IrisField;
        
        private bool JoystickField;
        
        private System.Nullable<int> LensTypeIDField;
        
        private LensTypeInfo LensTypesField;
        
        private bool LiveModeField;
        
        private string[] LookupIdsField;
        
        private bool ManualFocusField;
        
        private MaskInfo PrivacyMaskField;
        
        private bool RelativePanTiltField;
        
        private bool RelativeZoomField;
        
        private bool SaturationField;
        
        private bool ShutterSpeedField;
        
        private bool StartRecordingField;
        
        private bool TogglePatrollingField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AbsolutePanTilt {
            get {
                return this.AbsolutePanTiltField;
            }
            set {
                this.AbsolutePanTiltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AbsoluteZoom {
            get {
                return this.AbsoluteZoomField;
            }
            set {
                this.AbsoluteZoomField = value;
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
        public CameraStreamInfo[] AvailableStreams {
            get {
                return this.AvailableStreamsField;
            }
            set {
                this.AvailableStreamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BoxZoom {
            get {
                return this.BoxZoomField;
            }
            set {
                this.BoxZoomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Brightness {
            get {
                return this.BrightnessField;
            }
            set {
                this.BrightnessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BrowseMode {
            get {
                return this.BrowseModeField;
            }
            set {
                this.BrowseModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BufferedLive {
            get {
                return this.BufferedLiveField;
            }
            set {
                this.BufferedLiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraDewarpingInfo CameraDewarping {
            get {
                return this.CameraDewarpingField;
            }
            set {
                this.CameraDewarpingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraFailoverInfo CameraFailovers {
            get {
                return this.CameraFailoversField;
            }
            set {
                this.CameraFailoversField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                this.CameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CameraOrientation {
            get {
                return this.CameraOrientationField;
            }
            set {
                this.CameraOrientationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClickToCenter {
            get {
                return this.ClickToCenterField;
            }
            set {
                this.ClickToCenterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CorridorFormat {
            get {
                return this.CorridorFormatField;
            }
            set {
                this.CorridorFormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DirectAccessForLive {
            get {
                return this.DirectAccessForLiveField;
            }
            set {
                this.DirectAccessForLiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectAccessURL {
            get {
                return this.DirectAccessURLField;
            }
            set {
                this.DirectAccessURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPTZ {
            get {
                return this.HasPTZField;
            }
            set {
                this.HasPTZField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImmervisionEnabled {
            get {
                return this.ImmervisionEnabledField;
            }
            set {
                this.ImmervisionEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Iris {
            get {
                return this.IrisField;
            }
            set {
                this.IrisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Joystick {
            get {
                return this.JoystickField;
            }
            set {
                this.JoystickField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LensTypeID {
            get {
                return this.LensTypeIDField;
            }
            set {
                this.LensTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LensTypeInfo LensTypes {
            get {
                return this.LensTypesField;
            }
            set {
                this.LensTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiveMode {
            get {
                return this.LiveModeField;
            }
            set {
                this.LiveModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] LookupIds {
            get {
                return this.LookupIdsField;
            }
            set {
                this.LookupIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManualFocus {
            get {
                return this.ManualFocusField;
            }
            set {
                this.ManualFocusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MaskInfo PrivacyMask {
            get {
                return this.PrivacyMaskField;
            }
            set {
                this.PrivacyMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RelativePanTilt {
            get {
                return this.RelativePanTiltField;
            }
            set {
                this.RelativePanTiltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RelativeZoom {
            get {
                return this.RelativeZoomField;
            }
            set {
                this.RelativeZoomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Saturation {
            get {
                return this.SaturationField;
            }
            set {
                this.SaturationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShutterSpeed {
            get {
                return this.ShutterSpeedField;
            }
            set {
                this.ShutterSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRecording {
            get {
                return this.StartRecordingField;
            }
            set {
                this.StartRecordingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TogglePatrolling {
            get {
                return this.TogglePatrollingField;
            }
            set {
                this.TogglePatrollingField = value;
            }
        }
    }

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TriggerInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class TriggerInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string GuidField;
        
        private int IDField;
        
        private string LabelField;
        
        private int ParentSourceIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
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
        public int ParentSourceID {
            get {
                return this.ParentSourceIDField;
            }
            set {
                this.ParentSourceIDField = value;
            }
        }
    }

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraDewarpingInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CameraDewarpingInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private DewarpingCalibrationInfo DewarpingCalibrationField;
        
        private DewarpingLayoutInfo DewarpingLayoutField;
        
        private DewarpingOrientationInfo DewarpingOrientationField;
        
        private DewarpingTypeInfo DewarpingTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DewarpingCalibrationInfo DewarpingCalibration {
            get {
                return this.DewarpingCalibrationField;
            }
            set {
                this.DewarpingCalibrationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DewarpingLayoutInfo DewarpingLayout {
            get {
                return this.DewarpingLayoutField;
            }
            set {
                this.DewarpingLayoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DewarpingOrientationInfo DewarpingOrientation {
            get {
                return this.DewarpingOrientationField;
            }
            set {
                this.DewarpingOrientationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DewarpingTypeInfo DewarpingType {
            get {
                return this.DewarpingTypeField;
            }
            set {
                this.DewarpingTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaskInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class MaskInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int FK_CamIDField;
        
        private int IDField;
        
        private bool IsOcularisMaskField;
        
        private string PolygonPointsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FK_CamID {
            get {
                return this.FK_CamIDField;
            }
            set {
                this.FK_CamIDField = value;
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
        public bool IsOcularisMask {
            get {
                return this.IsOcularisMaskField;
            }
            set {
                this.IsOcularisMaskField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolygonPoints {
            get {
                return this.PolygonPointsField;
            }
            set {
                this.PolygonPointsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraStreamInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CameraStreamInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int CameraIDField;
        
        private CameraStreamClassificationInfo[] ClassificationsField;
        
        private int CodecIDField;
        
        private double FPSField;
        
        private string GUIDField;
        
        private int HeightField;
        
        private int IDField;
        
        private string MetadataField;
        
        private string NameField;
        
        private int WidthField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                this.CameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraStreamClassificationInfo[] Classifications {
            get {
                return this.ClassificationsField;
            }
            set {
                this.ClassificationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodecID {
            get {
                return this.CodecIDField;
            }
            set {
                this.CodecIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FPS {
            get {
                return this.FPSField;
            }
            set {
                this.FPSField = value;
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
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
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
        public string Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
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
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DewarpingCalibrationInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class DewarpingCalibrationInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DewarpingCameraIDField;
        
        private float FisheyeCenterXField;
        
        private float FisheyeCenterYField;
        
        private float FisheyeRadiusXField;
        
        private float FisheyeRadiusYField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DewarpingCameraID {
            get {
                return this.DewarpingCameraIDField;
            }
            set {
                this.DewarpingCameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float FisheyeCenterX {
            get {
                return this.FisheyeCenterXField;
            }
            set {
                this.FisheyeCenterXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float FisheyeCenterY {
            get {
                return this.FisheyeCenterYField;
            }
            set {
                this.FisheyeCenterYField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float FisheyeRadiusX {
            get {
                return this.FisheyeRadiusXField;
            }
            set {
                this.FisheyeRadiusXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float FisheyeRadiusY {
            get {
                return this.FisheyeRadiusYField;
            }
            set {
                this.FisheyeRadiusYField = value;
            }
        }
    }
}
