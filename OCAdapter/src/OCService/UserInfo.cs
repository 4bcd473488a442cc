using System.Runtime.Serialization;

namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing user information received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "UserInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class UserInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Preserves undeclared elements so that updating a user does not drop them.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// All strings in this class are null when their elements are absent.
        /// </summary>
        private string EmailAddressField;

        /// <summary>
        /// Group-derived privileges are kept apart from Privileges, the user's own set. Either may
        /// be null.
        /// </summary>
        private UserPrivilegeMaskInfo GroupPrivilegesField;

        /// <summary>
        /// Passed through as received. This class neither encrypts nor decrypts it.
        /// </summary>
        private string PasswordField;

        private string PhoneNoField;

        private UserPrivilegeMaskInfo PrivilegesField;

        /// <summary>
        /// The bool fields are false when their element is missing. Their relationship to the int
        /// values in UserPrivilegeMaskInfo is not enforced here.
        /// </summary>
        private bool UserCanLogoffField;

        private bool UserCanMinimizeField;

        private bool UserCanUseClientSetupField;

        /// <summary>
        /// Should match a UserGroupInfo.ID. It is 0 if not sent.
        /// </summary>
        private int UserGroupIDField;

        private int UserIDField;

        /// <summary>
        /// This flag and UserLevel GroupAdmin are separate fields. Nothing here keeps them
        /// consistent.
        /// </summary>
        private bool UserIsGroupAdminField;

        /// <summary>
        /// The numeric order runs from most privileged (0) to least (3). Code that compares levels
        /// numerically depends on this order.
        /// </summary>
        private UserInfo.UserLevels UserLevelField;

        private string UserNameField;

        /// <summary>
        /// The underlying type is byte. Values are still sent by EnumMember name, and an undeclared
        /// value fails serialization.
        /// </summary>
        private UserInfo.UserTypes UserTypeField;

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
        /// The user's email address.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }
        
        /// <summary>
        /// Privileges available to the user from their groups.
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
        /// The user's encrypted password.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        /// <summary>
        /// The user's phone number.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNo {
            get {
                return this.PhoneNoField;
            }
            set {
                this.PhoneNoField = value;
            }
        }
        
        /// <summary>
        /// The personal privileges assigned to the user.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserPrivilegeMaskInfo Privileges {
            get {
                return this.PrivilegesField;
            }
            set {
                this.PrivilegesField = value;
            }
        }
        
        /// <summary>
        /// True if the user can log off.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserCanLogoff {
            get {
                return this.UserCanLogoffField;
            }
            set {
                this.UserCanLogoffField = value;
            }
        }
        
        /// <summary>
        /// True if the user can minimize the client.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserCanMinimize {
            get {
                return this.UserCanMinimizeField;
            }
            set {
                this.UserCanMinimizeField = value;
            }
        }
        
        /// <summary>
        /// True if the user can use the client setup button (client administrators).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserCanUseClientSetup {
            get {
                return this.UserCanUseClientSetupField;
            }
            set {
                this.UserCanUseClientSetupField = value;
            }
        }
        
        /// <summary>
        /// The ID of the user's group.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserGroupID {
            get {
                return this.UserGroupIDField;
            }
            set {
                this.UserGroupIDField = value;
            }
        }
        
        /// <summary>
        /// The ID number of this user.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        /// <summary>
        /// True if the user is a group administrator.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserIsGroupAdmin {
            get {
                return this.UserIsGroupAdminField;
            }
            set {
                this.UserIsGroupAdminField = value;
            }
        }
        
        /// <summary>
        /// The user's privilege level.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserInfo.UserLevels UserLevel {
            get {
                return this.UserLevelField;
            }
            set {
                this.UserLevelField = value;
            }
        }
        
        /// <summary>
        /// The user's username.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        /// <summary>
        /// The type of the user determines whether windows or basic login is used.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserInfo.UserTypes UserType {
            get {
                return this.UserTypeField;
            }
            set {
                this.UserTypeField = value;
            }
        }


        /// <summary>
        /// The user's privilege level.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="UserInfo.UserLevels", Namespace="http://schemas.datacontract.org/2004/07/")]
        public enum UserLevels {
            
            /// <summary>
            /// The superadmin level is used only for built-in superuser access.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            SuperAdmin = 0,
            
            /// <summary>
            /// Admin level gives full administrative access.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Admin = 1,

            /// <summary>
            /// Group administrators have administrative access to users in their group.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            GroupAdmin = 2,
            
            /// <summary>
            /// Regular users have no administrative access.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Regular = 3,
        }
        
        /// <summary>
        /// The type of the user determines whether windows or basic login is used.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name = "UserInfo.UserTypes", Namespace = "http://schemas.datacontract.org/2004/07/")]
        public enum UserTypes : byte {
            
            /// <summary>
            /// Userid and password are stored in the oserver database and verified there as well.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Basic = 0,
            
            /// <summary>
            /// UserId identifies windows user and only login is verified for them.  UserPassword is still stored but generally unused.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            WindowsUser = 1,
            
            /// <summary>
            /// UserId identifies windows user group and only login is verified for them.  UserPassword is still stored but generally unused.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            WindowsGroup = 2,
        }
    }
}
