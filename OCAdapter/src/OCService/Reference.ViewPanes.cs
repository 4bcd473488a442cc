namespace OCAdapter.OCService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewPushVideoGroupInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewPushVideoGroupInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ViewPushVideoInfo[] pushVideosField;
        
        private short viewPushVideoGroupDwellTimeField;
        
        private int viewPushVideoGroupIDField;
        
        private string viewPushVideoGroupPasswordField;
        
        private string viewPushVideoGroupPortField;
        
        private int viewPushVideoGroupViewIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewPushVideoInfo[] PushVideos {
            get {
                return this.pushVideosField;
            }
            set {
                this.pushVideosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ViewPushVideoGroupDwellTime {
            get {
                return this.viewPushVideoGroupDwellTimeField;
            }
            set {
                this.viewPushVideoGroupDwellTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoGroupID {
            get {
                return this.viewPushVideoGroupIDField;
            }
            set {
                this.viewPushVideoGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewPushVideoGroupPassword {
            get {
                return this.viewPushVideoGroupPasswordField;
            }
            set {
                this.viewPushVideoGroupPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewPushVideoGroupPort {
            get {
                return this.viewPushVideoGroupPortField;
            }
            set {
                this.viewPushVideoGroupPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoGroupViewID {
            get {
                return this.viewPushVideoGroupViewIDField;
            }
            set {
                this.viewPushVideoGroupViewIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewPaneInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewPaneInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ViewBlackScreenInfo blackScreenField;
        
        private ViewCarouselInfo carouselsField;
        
        private ViewHotSpotInfo hotSpotField;
        
        private ViewTypePanePositionInfo panePostionField;
        
        private ViewPushVideoInfo pushVideoField;
        
        private int viewPaneIDField;
        
        private bool viewPaneLockContentField;
        
        private int viewPaneViewIDField;
        
        private ViewWebPageImageInfo webPageImageField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewBlackScreenInfo BlackScreen {
            get {
                return this.blackScreenField;
            }
            set {
                this.blackScreenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewCarouselInfo Carousels {
            get {
                return this.carouselsField;
            }
            set {
                this.carouselsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewHotSpotInfo HotSpot {
            get {
                return this.hotSpotField;
            }
            set {
                this.hotSpotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewTypePanePositionInfo PanePostion {
            get {
                return this.panePostionField;
            }
            set {
                this.panePostionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewPushVideoInfo PushVideo {
            get {
                return this.pushVideoField;
            }
            set {
                this.pushVideoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPaneID {
            get {
                return this.viewPaneIDField;
            }
            set {
                this.viewPaneIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewPaneLockContent {
            get {
                return this.viewPaneLockContentField;
            }
            set {
                this.viewPaneLockContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPaneViewID {
            get {
                return this.viewPaneViewIDField;
            }
            set {
                this.viewPaneViewIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewWebPageImageInfo WebPageImage {
            get {
                return this.webPageImageField;
            }
            set {
                this.webPageImageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewBlackScreenInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewBlackScreenInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool viewBlackScreenAcknowledgementRequiredField;
        
        private int viewBlackScreenAspectRatioIDField;
        
        private short viewBlackScreenDwellTimeField;
        
        private int viewBlackScreenFrameRateIDField;
        
        private bool viewBlackScreenHasAudibleAlertField;
        
        private int viewBlackScreenIDField;
        
        private bool viewBlackScreenKeepQualityField;
        
        private int viewBlackScreenQualityIDField;
        
        private int viewBlackScreenViewPaneIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewBlackScreenAcknowledgementRequired {
            get {
                return this.viewBlackScreenAcknowledgementRequiredField;
            }
            set {
                this.viewBlackScreenAcknowledgementRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewBlackScreenAspectRatioID {
            get {
                return this.viewBlackScreenAspectRatioIDField;
            }
            set {
                this.viewBlackScreenAspectRatioIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ViewBlackScreenDwellTime {
            get {
                return this.viewBlackScreenDwellTimeField;
            }
            set {
                this.viewBlackScreenDwellTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewBlackScreenFrameRateID {
            get {
                return this.viewBlackScreenFrameRateIDField;
            }
            set {
                this.viewBlackScreenFrameRateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewBlackScreenHasAudibleAlert {
            get {
                return this.viewBlackScreenHasAudibleAlertField;
            }
            set {
                this.viewBlackScreenHasAudibleAlertField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewBlackScreenID {
            get {
                return this.viewBlackScreenIDField;
            }
            set {
                this.viewBlackScreenIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewBlackScreenKeepQuality {
            get {
                return this.viewBlackScreenKeepQualityField;
            }
            set {
                this.viewBlackScreenKeepQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewBlackScreenQualityID {
            get {
                return this.viewBlackScreenQualityIDField;
            }
            set {
                this.viewBlackScreenQualityIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewBlackScreenViewPaneID {
            get {
                return this.viewBlackScreenViewPaneIDField;
            }
            set {
                this.viewBlackScreenViewPaneIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewCarouselInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewCarouselInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private SourceToViewCarouselInfo[] sourceToViewCarouselsField;
        
        private CameraStreamClassificationInfo streamClassificationInfoField;
        
        private int viewCarouselAspectRatioIDField;
        
        private short viewCarouselDwellTimeField;
        
        private int viewCarouselFrameRateIDField;
        
        private int viewCarouselIDField;
        
        private bool viewCarouselKeepQualityField;
        
        private int viewCarouselQualityIDField;
        
        private int viewCarouselViewPaneIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SourceToViewCarouselInfo[] SourceToViewCarousels {
            get {
                return this.sourceToViewCarouselsField;
            }
            set {
                this.sourceToViewCarouselsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CameraStreamClassificationInfo StreamClassificationInfo {
            get {
                return this.streamClassificationInfoField;
            }
            set {
                this.streamClassificationInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewCarouselAspectRatioID {
            get {
                return this.viewCarouselAspectRatioIDField;
            }
            set {
                this.viewCarouselAspectRatioIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ViewCarouselDwellTime {
            get {
                return this.viewCarouselDwellTimeField;
            }
            set {
                this.viewCarouselDwellTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewCarouselFrameRateID {
            get {
                return this.viewCarouselFrameRateIDField;
            }
            set {
                this.viewCarouselFrameRateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewCarouselID {
            get {
                return this.viewCarouselIDField;
            }
            set {
                this.viewCarouselIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewCarouselKeepQuality {
            get {
                return this.viewCarouselKeepQualityField;
            }
            set {
                this.viewCarouselKeepQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewCarouselQualityID {
            get {
                return this.viewCarouselQualityIDField;
            }
            set {
                this.viewCarouselQualityIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewCarouselViewPaneID {
            get {
                return this.viewCarouselViewPaneIDField;
            }
            set {
                this.viewCarouselViewPaneIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewHotSpotInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewHotSpotInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int viewHotSpotAspectRatioIDField;
        
        private int viewHotSpotFrameRateIDField;
        
        private int viewHotSpotIDField;
        
        private bool viewHotSpotKeepQualityField;
        
        private int viewHotSpotQualityIDField;
        
        private int viewHotSpotViewPaneIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewHotSpotAspectRatioID {
            get {
                return this.viewHotSpotAspectRatioIDField;
            }
            set {
                this.viewHotSpotAspectRatioIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewHotSpotFrameRateID {
            get {
                return this.viewHotSpotFrameRateIDField;
            }
            set {
                this.viewHotSpotFrameRateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewHotSpotID {
            get {
                return this.viewHotSpotIDField;
            }
            set {
                this.viewHotSpotIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewHotSpotKeepQuality {
            get {
                return this.viewHotSpotKeepQualityField;
            }
            set {
                this.viewHotSpotKeepQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewHotSpotQualityID {
            get {
                return this.viewHotSpotQualityIDField;
            }
            set {
                this.viewHotSpotQualityIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewHotSpotViewPaneID {
            get {
                return this.viewHotSpotViewPaneIDField;
            }
            set {
                this.viewHotSpotViewPaneIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewTypePanePositionInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewTypePanePositionInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int viewTypePanePositionIDField;
        
        private int viewTypePanePositionViewTypeIDField;
        
        private float viewTypePanePositionXBottomRightField;
        
        private float viewTypePanePositionXTopLeftField;
        
        private float viewTypePanePositionYBottomRightField;
        
        private float viewTypePanePositionYTopLeftField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewTypePanePositionID {
            get {
                return this.viewTypePanePositionIDField;
            }
            set {
                this.viewTypePanePositionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewTypePanePositionViewTypeID {
            get {
                return this.viewTypePanePositionViewTypeIDField;
            }
            set {
                this.viewTypePanePositionViewTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float ViewTypePanePositionXBottomRight {
            get {
                return this.viewTypePanePositionXBottomRightField;
            }
            set {
                this.viewTypePanePositionXBottomRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float ViewTypePanePositionXTopLeft {
            get {
                return this.viewTypePanePositionXTopLeftField;
            }
            set {
                this.viewTypePanePositionXTopLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float ViewTypePanePositionYBottomRight {
            get {
                return this.viewTypePanePositionYBottomRightField;
            }
            set {
                this.viewTypePanePositionYBottomRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float ViewTypePanePositionYTopLeft {
            get {
                return this.viewTypePanePositionYTopLeftField;
            }
            set {
                this.viewTypePanePositionYTopLeftField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewPushVideoInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewPushVideoInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int viewPushVideoAspectRatioIDField;
        
        private short viewPushVideoDwellTimeField;
        
        private int viewPushVideoFrameRateIDField;
        
        private int viewPushVideoGroupIDField;
        
        private int viewPushVideoIDField;
        
        private bool viewPushVideoKeepQualityField;
        
        private int viewPushVideoQualityIDField;
        
        private byte viewPushVideoSelectionIndexField;
        
        private int viewPushVideoViewPaneIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoAspectRatioID {
            get {
                return this.viewPushVideoAspectRatioIDField;
            }
            set {
                this.viewPushVideoAspectRatioIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ViewPushVideoDwellTime {
            get {
                return this.viewPushVideoDwellTimeField;
            }
            set {
                this.viewPushVideoDwellTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoFrameRateID {
            get {
                return this.viewPushVideoFrameRateIDField;
            }
            set {
                this.viewPushVideoFrameRateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoGroupID {
            get {
                return this.viewPushVideoGroupIDField;
            }
            set {
                this.viewPushVideoGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoID {
            get {
                return this.viewPushVideoIDField;
            }
            set {
                this.viewPushVideoIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewPushVideoKeepQuality {
            get {
                return this.viewPushVideoKeepQualityField;
            }
            set {
                this.viewPushVideoKeepQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoQualityID {
            get {
                return this.viewPushVideoQualityIDField;
            }
            set {
                this.viewPushVideoQualityIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ViewPushVideoSelectionIndex {
            get {
                return this.viewPushVideoSelectionIndexField;
            }
            set {
                this.viewPushVideoSelectionIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewPushVideoViewPaneID {
            get {
                return this.viewPushVideoViewPaneIDField;
            }
            set {
                this.viewPushVideoViewPaneIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewWebPageImageInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewWebPageImageInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int viewWebPageImageIDField;
        
        private string viewWebPageImageLocationField;
        
        private bool viewWebPageImageNavButtonsVisibleField;
        
        private int viewWebPageImageViewPaneIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewWebPageImageID {
            get {
                return this.viewWebPageImageIDField;
            }
            set {
                this.viewWebPageImageIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewWebPageImageLocation {
            get {
                return this.viewWebPageImageLocationField;
            }
            set {
                this.viewWebPageImageLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViewWebPageImageNavButtonsVisible {
            get {
                return this.viewWebPageImageNavButtonsVisibleField;
            }
            set {
                this.viewWebPageImageNavButtonsVisibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewWebPageImageViewPaneID {
            get {
                return this.viewWebPageImageViewPaneIDField;
            }
            set {
                this.viewWebPageImageViewPaneIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceToViewCarouselInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SourceToViewCarouselInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int sourceToViewCarouselCarouselIDField;
        
        private short sourceToViewCarouselDwellTimeField;
        
        private int sourceToViewCarouselIDField;
        
        private byte sourceToViewCarouselSelectionIndexField;
        
        private int sourceToViewCarouselSourceIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceToViewCarouselCarouselID {
            get {
                return this.sourceToViewCarouselCarouselIDField;
            }
            set {
                this.sourceToViewCarouselCarouselIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SourceToViewCarouselDwellTime {
            get {
                return this.sourceToViewCarouselDwellTimeField;
            }
            set {
                this.sourceToViewCarouselDwellTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceToViewCarouselID {
            get {
                return this.sourceToViewCarouselIDField;
            }
            set {
                this.sourceToViewCarouselIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SourceToViewCarouselSelectionIndex {
            get {
                return this.sourceToViewCarouselSelectionIndexField;
            }
            set {
                this.sourceToViewCarouselSelectionIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceToViewCarouselSourceID {
            get {
                return this.sourceToViewCarouselSourceIDField;
            }
            set {
                this.sourceToViewCarouselSourceIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CameraFailoverInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CameraFailoverInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int cameraFailoverIDField;
        
        private int cameraFailoverSourceIDField;
        
        private short cameraFailoverSwitchTimeField;
        
        private SourceToCameraFailoverInfo[] sourceToCameraFailoverField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraFailoverID {
            get {
                return this.cameraFailoverIDField;
            }
            set {
                this.cameraFailoverIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CameraFailoverSourceID {
            get {
                return this.cameraFailoverSourceIDField;
            }
            set {
                this.cameraFailoverSourceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CameraFailoverSwitchTime {
            get {
                return this.cameraFailoverSwitchTimeField;
            }
            set {
                this.cameraFailoverSwitchTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SourceToCameraFailoverInfo[] SourceToCameraFailover {
            get {
                return this.sourceToCameraFailoverField;
            }
            set {
                this.sourceToCameraFailoverField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceToCameraFailoverInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SourceToCameraFailoverInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int sourceToCameraFailoverCameraFailoverIDField;
        
        private int sourceToCameraFailoverIDField;
        
        private short sourceToCameraFailoverSelectionIndexField;
        
        private int sourceToCameraFailoverSourceIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceToCameraFailoverCameraFailoverID {
            get {
                return this.sourceToCameraFailoverCameraFailoverIDField;
            }
            set {
                this.sourceToCameraFailoverCameraFailoverIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceToCameraFailoverID {
            get {
                return this.sourceToCameraFailoverIDField;
            }
            set {
                this.sourceToCameraFailoverIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SourceToCameraFailoverSelectionIndex {
            get {
                return this.sourceToCameraFailoverSelectionIndexField;
            }
            set {
                this.sourceToCameraFailoverSelectionIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceToCameraFailoverSourceID {
            get {
                return this.sourceToCameraFailoverSourceIDField;
            }
            set {
                this.sourceToCameraFailoverSourceIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewTypeInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ViewTypeInfo : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ViewTypePanePositionInfo[] panePositionsField;
        
        private int viewTypeIDField;
        
        private string viewTypeNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewTypePanePositionInfo[] PanePositions {
            get {
                return this.panePositionsField;
            }
            set {
                this.panePositionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewTypeID {
            get {
                return this.viewTypeIDField;
            }
            set {
                this.viewTypeIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewTypeName {
            get {
                return this.viewTypeNameField;
            }
            set {
                this.viewTypeNameField = value;
            }
        }
    }
}
