namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing layout map information received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MapLayoutInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class MapLayoutInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Stores elements not declared here, so that passing the layout back keeps them.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// XML text held as a plain string. It is not parsed or validated in this class.
        /// </summary>
        private string MapLayoutConfigField;
        
        private int MapLayoutIDField;
        
        /// <summary>
        /// Links back to MapInfo.MapID. MapInfo.MapLayout holds this object in the other direction.
        /// </summary>
        private int MapLayoutMapIDField;
        
        private string MapLayoutNameField;
        
        /// <summary>
        /// Null marks a top-level layout. Because it is nullable, a missing element also gives null
        /// rather than 0.
        /// </summary>
        private System.Nullable<int> MapLayoutParentMapLayoutIDField;
        
        /// <summary>
        /// Null means the layout belongs to no user group, or that the element was not sent.
        /// </summary>
        private System.Nullable<int> MapLayoutUserGroupIDField;

        /// <summary>
        /// Extended data which may be unused.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A string containing the XML configuration of the layout map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapLayoutConfig {
            get {
                return this.MapLayoutConfigField;
            }
            set {
                this.MapLayoutConfigField = value;
            }
        }
        
        /// <summary>
        /// The ID number of the layout map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapLayoutID {
            get {
                return this.MapLayoutIDField;
            }
            set {
                this.MapLayoutIDField = value;
            }
        }
        
        /// <summary>
        /// The map containing the layout map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapLayoutMapID {
            get {
                return this.MapLayoutMapIDField;
            }
            set {
                this.MapLayoutMapIDField = value;
            }
        }
        
        /// <summary>
        /// The name of the layout map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapLayoutName {
            get {
                return this.MapLayoutNameField;
            }
            set {
                this.MapLayoutNameField = value;
            }
        }
        
        /// <summary>
        /// The optional ID of the layout map containing this one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MapLayoutParentMapLayoutID {
            get {
                return this.MapLayoutParentMapLayoutIDField;
            }
            set {
                this.MapLayoutParentMapLayoutIDField = value;
            }
        }
        
        /// <summary>
        /// The ID of the user group to which the layout belongs, if any.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MapLayoutUserGroupID {
            get {
                return this.MapLayoutUserGroupIDField;
            }
            set {
                this.MapLayoutUserGroupIDField = value;
            }
        }
    }
}
