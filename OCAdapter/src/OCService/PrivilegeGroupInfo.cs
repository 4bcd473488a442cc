namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing a group of camera privileges, received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "PrivilegeGroupInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class PrivilegeGroupInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Keeps unknown elements for the round trip back to the service.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Serialized through System.Drawing.Color's own data contract form. The other side must be
        /// able to handle that same form.
        /// </summary>
        private System.Drawing.Color BackgroundColorField;

        private int IDField;

        private string LabelField;

        /// <summary>
        /// Null when absent. Check it before reading individual privileges.
        /// </summary>
        private CameraGroupPrivilegeSet PrivilegesField;

        /// <summary>
        /// The array may be null or empty. An absent element gives null, not an empty array.
        /// </summary>
        private SourceInfo[] SourcesField;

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
        /// The background color of this group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color BackgroundColor {
            get {
                return this.BackgroundColorField;
            }
            set {
                this.BackgroundColorField = value;
            }
        }
        
        /// <summary>
        /// The identifying ID number of this group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// A string label identifying this group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                this.LabelField = value;
            }
        }

        /// <summary>
        /// The camera privileges associated with this group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CameraGroupPrivilegeSet Privileges {
            get {
                return this.PrivilegesField;
            }
            set {
                this.PrivilegesField = value;
            }
        }
        
        /// <summary>
        /// The list of child sources in this group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SourceInfo[] Sources {
            get {
                return this.SourcesField;
            }
            set {
                this.SourcesField = value;
            }
        }
    }
}
