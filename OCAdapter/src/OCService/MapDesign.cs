namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing a map information received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MapDesign", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class MapDesign : global::System.Runtime.Serialization.IExtensibleDataObject {

        /// <summary>
        /// Holds elements the service sends that this contract does not declare, so that sending
        /// the record back keeps them. Replacing or dropping this object loses those fields on the
        /// next round trip.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// The property name is the element name on the wire. Renaming the Design property breaks
        /// the match with the service unless a DataMember Name is given.
        /// </summary>
        private string DesignField;

        /// <summary>
        /// If the element is absent in the message, the value stays at 0.
        /// </summary>
        private int IDField;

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
        /// A base-64 string containing the layout map image.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Design {
            get {
                return this.DesignField;
            }
            set {
                this.DesignField = value;
            }
        }

        /// <summary>
        /// The ID of the layout map.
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
    }
}
