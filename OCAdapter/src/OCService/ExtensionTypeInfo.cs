namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing a map extension type received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "ExtensionTypeInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class ExtensionTypeInfo : global::System.Runtime.Serialization.IExtensibleDataObject {

        /// <summary>
        /// Unknown elements received from the service are kept here and written out again when the
        /// record is sent back.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// If the element is missing, this stays 0, so 0 cannot be told apart from "not sent".
        /// </summary>
        private int ExtensionTypeIDField;

        /// <summary>
        /// The element name is fixed by the property name. Renaming the property breaks
        /// deserialization of this field.
        /// </summary>
        private string ExtensionTypeNameField;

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
        /// The ID of the extension type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtensionTypeID {
            get {
                return this.ExtensionTypeIDField;
            }
            set {
                this.ExtensionTypeIDField = value;
            }
        }

        /// <summary>
        /// The name of the extension type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtensionTypeName {
            get {
                return this.ExtensionTypeNameField;
            }
            set {
                this.ExtensionTypeNameField = value;
            }
        }
    }
}
