namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing user privileges recieved from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "UserPrivilegeMaskInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class UserPrivilegeMaskInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Keeps unknown elements so that privileges written back are not stripped.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Each privilege is an int value rather than a bool. This class gives no meaning to
        /// particular numbers. A missing element yields 0.
        /// </summary>
        private int AllowEnterBrowseModeField;

        /// <summary>
        /// Separate from UserInfo.UserCanUseClientSetup. The two are not linked here.
        /// </summary>
        private int AllowEnterClientSetupField;

        private int AllowExportFramesField;

        private int AllowExportVideoField;

        /// <summary>
        /// Separate from UserInfo.UserCanMinimize. Neither value is derived from the other.
        /// </summary>
        private int AllowMinimizeClientField;

        /// <summary>
        /// The wire name comes from the property name. Renaming any of these properties silently
        /// leaves the field at 0.
        /// </summary>
        private int AllowShutDownClientField;

        private int CanChangeStreamField;

        private int CanEventFilterField;

        private int ChangeFeedInPaneField;

        private int ClearVideoPaneField;

        private int CopyToClipBoardField;

        private int CreateBookmarksField;

        private int DeleteBookmarksField;

        private int PushVideoField;

        private int ViewBookmarksField;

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
        /// Privilgege value for allowed to enter browse mode.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowEnterBrowseMode {
            get {
                return this.AllowEnterBrowseModeField;
            }
            set {
                this.AllowEnterBrowseModeField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to enter the client setup screen.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowEnterClientSetup {
            get {
                return this.AllowEnterClientSetupField;
            }
            set {
                this.AllowEnterClientSetupField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to export frames.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowExportFrames {
            get {
                return this.AllowExportFramesField;
            }
            set {
                this.AllowExportFramesField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to export video.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowExportVideo {
            get {
                return this.AllowExportVideoField;
            }
            set {
                this.AllowExportVideoField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to minimize the client.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowMinimizeClient {
            get {
                return this.AllowMinimizeClientField;
            }
            set {
                this.AllowMinimizeClientField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to shut down the client.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AllowShutDownClient {
            get {
                return this.AllowShutDownClientField;
            }
            set {
                this.AllowShutDownClientField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to change streams.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CanChangeStream {
            get {
                return this.CanChangeStreamField;
            }
            set {
                this.CanChangeStreamField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to filter events.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CanEventFilter {
            get {
                return this.CanEventFilterField;
            }
            set {
                this.CanEventFilterField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to change feeds in panes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangeFeedInPane {
            get {
                return this.ChangeFeedInPaneField;
            }
            set {
                this.ChangeFeedInPaneField = value;
            }
        }

        /// <summary>
        /// Privilgege value for allowed to clear panes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ClearVideoPane {
            get {
                return this.ClearVideoPaneField;
            }
            set {
                this.ClearVideoPaneField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to copy frames to the clip board.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CopyToClipBoard {
            get {
                return this.CopyToClipBoardField;
            }
            set {
                this.CopyToClipBoardField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to create bookmarks.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreateBookmarks {
            get {
                return this.CreateBookmarksField;
            }
            set {
                this.CreateBookmarksField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to delete bookmarks.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DeleteBookmarks {
            get {
                return this.DeleteBookmarksField;
            }
            set {
                this.DeleteBookmarksField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to push video to other panes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PushVideo {
            get {
                return this.PushVideoField;
            }
            set {
                this.PushVideoField = value;
            }
        }
        
        /// <summary>
        /// Privilgege value for allowed to view bookmarks.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewBookmarks {
            get {
                return this.ViewBookmarksField;
            }
            set {
                this.ViewBookmarksField = value;
            }
        }
    }
}
