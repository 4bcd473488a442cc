namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing a map action received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MapActionInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class MapActionInfo : global::System.Runtime.Serialization.IExtensibleDataObject {

        /// <summary>
        /// Keeps undeclared incoming elements so they survive a round trip to the service.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// An opaque string passed through unchanged. Nothing here parses or checks it.
        /// </summary>
        private string MapActionConfigField;

        /// <summary>
        /// A missing element deserializes as 0.
        /// </summary>
        private int MapActionIDField;

        private string MapActionLabelField;

        /// <summary>
        /// A plain int rather than a nullable one, so "no group" can only arrive as some number, 0
        /// when the element is absent. This differs from MapLayoutInfo, where the group ID is
        /// nullable.
        /// </summary>
        private int MapActionUserGroupIDField;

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
        /// The configuration of the map action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapActionConfig {
            get {
                return this.MapActionConfigField;
            }
            set {
                this.MapActionConfigField = value;
            }
        }

        /// <summary>
        /// The ID of the map action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapActionID {
            get {
                return this.MapActionIDField;
            }
            set {
                this.MapActionIDField = value;
            }
        }

        /// <summary>
        /// The label of the map action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapActionLabel {
            get {
                return this.MapActionLabelField;
            }
            set {
                this.MapActionLabelField = value;
            }
        }

        /// <summary>
        /// The ID of the user group the map action belongs to.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapActionUserGroupID {
            get {
                return this.MapActionUserGroupIDField;
            }
            set {
                this.MapActionUserGroupIDField = value;
            }
        }
    }
}
