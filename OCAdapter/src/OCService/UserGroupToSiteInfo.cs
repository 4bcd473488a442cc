namespace OCAdapter.OCService {
    /// <summary>
    /// Class describing information on sites available to UserGroups, recieved from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "UserGroupToSiteInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class UserGroupToSiteInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Holds unknown elements so they survive a round trip.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// A nested site record that may be null even when UserGroupToSiteSiteID is set. The two
        /// are not kept in sync here.
        /// </summary>
        private SiteInfo SiteField;

        /// <summary>
        /// A missing element gives 0 for this and the other int IDs.
        /// </summary>
        private int UserGroupToSiteIDField;

        private int UserGroupToSiteSiteIDField;

        private int UserGroupToSiteUserGroupIDField;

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
        /// Information about sites available to UserGroups, recieved from the OcularisService.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SiteInfo Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        /// <summary>
        /// The identifying ID number of this UserGroup to Site optionality pair.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserGroupToSiteID {
            get {
                return this.UserGroupToSiteIDField;
            }
            set {
                this.UserGroupToSiteIDField = value;
            }
        }
        
        /// <summary>
        /// The identifying ID number of the site in the this UserGroup to Site optionality pair.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserGroupToSiteSiteID {
            get {
                return this.UserGroupToSiteSiteIDField;
            }
            set {
                this.UserGroupToSiteSiteIDField = value;
            }
        }

        /// <summary>
        /// The identifying ID number of the UserGroup in the this UserGroup to Site optionality pair.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserGroupToSiteUserGroupID {
            get {
                return this.UserGroupToSiteUserGroupIDField;
            }
            set {
                this.UserGroupToSiteUserGroupIDField = value;
            }
        }
    }
}
