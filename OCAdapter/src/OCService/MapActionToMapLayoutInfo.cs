namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing the placement of a map action on a layout map, received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MapActionToMapLayoutInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class MapActionToMapLayoutInfo : global::System.Runtime.Serialization.IExtensibleDataObject {

        /// <summary>
        /// Preserves elements unknown to this contract, so values written back carry them
        /// unchanged.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// The FOV, position, rotation and scale are carried as strings. Their format is set by
        /// whatever produces and reads them, and this class never checks it.
        /// </summary>
        private string MapActionToMapLayoutFOVField;

        /// <summary>
        /// The ID of the placement row itself, separate from the action and layout IDs below.
        /// </summary>
        private int MapActionToMapLayoutIDField;

        /// <summary>
        /// Should match a MapActionInfo.MapActionID. Nothing here enforces that.
        /// </summary>
        private int MapActionToMapLayoutMapActionIDField;

        /// <summary>
        /// Should match a MapLayoutInfo.MapLayoutID. A missing element deserializes as 0.
        /// </summary>
        private int MapActionToMapLayoutMapLayoutIDField;

        /// <summary>
        /// The spelling forms part of the wire element name. Correcting it without setting
        /// DataMember Name would make this value arrive as null.
        /// </summary>
        private string MapActionToMapLayoutPostitionField;

        private string MapActionToMapLayoutRotationField;

        private string MapActionToMapLayoutScaleField;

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
        /// The field of view of the placed action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapActionToMapLayoutFOV {
            get {
                return this.MapActionToMapLayoutFOVField;
            }
            set {
                this.MapActionToMapLayoutFOVField = value;
            }
        }

        /// <summary>
        /// The ID of this placement.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapActionToMapLayoutID {
            get {
                return this.MapActionToMapLayoutIDField;
            }
            set {
                this.MapActionToMapLayoutIDField = value;
            }
        }

        /// <summary>
        /// The ID of the placed map action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapActionToMapLayoutMapActionID {
            get {
                return this.MapActionToMapLayoutMapActionIDField;
            }
            set {
                this.MapActionToMapLayoutMapActionIDField = value;
            }
        }

        /// <summary>
        /// The ID of the layout map holding the action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapActionToMapLayoutMapLayoutID {
            get {
                return this.MapActionToMapLayoutMapLayoutIDField;
            }
            set {
                this.MapActionToMapLayoutMapLayoutIDField = value;
            }
        }

        /// <summary>
        /// The position of the placed action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapActionToMapLayoutPostition {
            get {
                return this.MapActionToMapLayoutPostitionField;
            }
            set {
                this.MapActionToMapLayoutPostitionField = value;
            }
        }

        /// <summary>
        /// The rotation of the placed action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapActionToMapLayoutRotation {
            get {
                return this.MapActionToMapLayoutRotationField;
            }
            set {
                this.MapActionToMapLayoutRotationField = value;
            }
        }

        /// <summary>
        /// The scale of the placed action.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapActionToMapLayoutScale {
            get {
                return this.MapActionToMapLayoutScaleField;
            }
            set {
                this.MapActionToMapLayoutScaleField = value;
            }
        }
    }
}
