namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing a user group information received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "UserGroupInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class UserGroupInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Holds undeclared elements, so a group sent back to the service keeps them.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Per the existing description, positive numbers are IDs. Other values are passed through
        /// unchanged and not interpreted here.
        /// </summary>
        private int[] GlobalTriggerPrivilegesField;

        /// <summary>
        /// Null when the element is absent.
        /// </summary>
        private UserPrivilegeMaskInfo GroupPrivilegesField;

        private int IDField;

        private string NameField;

        /// <summary>
        /// Same format as GlobalTriggerPrivileges. Either array may be null.
        /// </summary>
        private int[] TriggerPrivilegesField;

        /// <summary>
        /// The array may be null. Each entry carries its own user group ID, which should equal ID
        /// but is not checked against it.
        /// </summary>
        private UserGroupToSiteInfo[] UserGroupToSitesField;

        /// <summary>
        /// Enum values are sent by name through EnumMember. A number outside the declared members
        /// cannot be serialized, and a name the service sends that is not declared here fails
        /// deserialization.
        /// </summary>
        private UserGroupInfo.UserGroupTypes UserGroupTypeField;

        /// <summary>
        /// Null when not sent. Each UserInfo.UserGroupID is expected to equal ID.
        /// </summary>
        private UserInfo[] UsersField;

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
        /// Postitive numers are the clement IDs of the trigger privileges.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int[] GlobalTriggerPrivileges {
            get {
                return this.GlobalTriggerPrivilegesField;
            }
            set {
                this.GlobalTriggerPrivilegesField = value;
            }
        }
        
        /// <summary>
        /// Privileges associated with the user group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserPrivilegeMaskInfo GroupPrivileges {
            get {
                return this.GroupPrivilegesField;
            }
            set {
                this.GroupPrivilegesField = value;
            }
        }
        
        /// <summary>
        /// The ID number of the UserGroup.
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
        /// The name of the UserGroup.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Postitive numers are the clement IDs of the trigger privileges.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int[] TriggerPrivileges {
            get {
                return this.TriggerPrivilegesField;
            }
            set {
                this.TriggerPrivilegesField = value;
            }
        }
        
        /// <summary>
        /// List of sites available to this UserGroup.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserGroupToSiteInfo[] UserGroupToSites {
            get {
                return this.UserGroupToSitesField;
            }
            set {
                this.UserGroupToSitesField = value;
            }
        }
        
        /// <summary>
        /// Types of UserGroups and their function.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserGroupInfo.UserGroupTypes UserGroupType {
            get {
                return this.UserGroupTypeField;
            }
            set {
                this.UserGroupTypeField = value;
            }
        }

        /// <summary>
        /// List of Users associated with this UserGroup.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserInfo[] Users {
            get {
                return this.UsersField;
            }
            set {
                this.UsersField = value;
            }
        }
        
        /// <summary>
        /// Types of UserGroups and their function.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name = "UserGroupInfo.UserGroupTypes", Namespace = "http://schemas.datacontract.org/2004/07/")]
        public enum UserGroupTypes {
            
            /// <summary>
            /// An ordinary user group.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Regular = 0,
            
            /// <summary>
            /// An administrator user group.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Administrator = 1,
        }
    }
}
