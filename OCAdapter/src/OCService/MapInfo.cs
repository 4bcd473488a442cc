namespace OCAdapter.OCService {
    /// <summary>
    /// Class representing a map information received from the OcularisService.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MapInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class MapInfo : global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Keeps unknown elements so they round-trip back to the service.
        /// </summary>
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string MapBaseConfigField;

        private int MapIDField;

        private bool MapIsTilingField;

        /// <summary>
        /// A nested contract. It is null when the element is absent, so callers must check it
        /// before use.
        /// </summary>
        private MapLayoutInfo MapLayoutField;

        /// <summary>
        /// No description is given for this member. The value is passed through as received.
        /// </summary>
        private string MapLocationField;

        private string MapNameField;

        private string MapThumbFileField;

        /// <summary>
        /// A missing element leaves this at 0, which reads the same as an empty file.
        /// </summary>
        private int MapThumbFileSizeField;

        /// <summary>
        /// The tile count fields only mean something when MapIsTiling is true. For other maps they
        /// are 0 when not sent.
        /// </summary>
        private int MapTileIDMaxXField;

        private int MapTileIDMaxYField;

        private int MapTileSizeField;

        /// <summary>
        /// A null value can mean either no error or that the element was not sent.
        /// </summary>
        private string MapTilingErrorField;

        /// <summary>
        /// When the element is missing, this is DateTime.MinValue. No time zone conversion is done
        /// here.
        /// </summary>
        private System.DateTime MapUploadDateField;

        /// <summary>
        /// Refers to an ExtensionTypeInfo.ExtensionTypeID. The value is not checked against the
        /// known types.
        /// </summary>
        private int MapExtensionTypeIDField;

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
        /// A string containing the XML configuration of the base map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapBaseConfig {
            get {
                return this.MapBaseConfigField;
            }
            set {
                this.MapBaseConfigField = value;
            }
        }
        
        /// <summary>
        /// The ID of the map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapID {
            get {
                return this.MapIDField;
            }
            set {
                this.MapIDField = value;
            }
        }
        
        /// <summary>
        /// true if the map is a tiling map, false otherwise.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapIsTiling {
            get {
                return this.MapIsTilingField;
            }
            set {
                this.MapIsTilingField = value;
            }
        }

        /// <summary>
        /// Layout information for the map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MapLayoutInfo MapLayout {
            get {
                return this.MapLayoutField;
            }
            set {
                this.MapLayoutField = value;
            }
        }
        
        /// <summary>
        /// Like every member without an Order, this one is written in alphabetical position, not in
        /// declaration order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapLocation {
            get {
                return this.MapLocationField;
            }
            set {
                this.MapLocationField = value;
            }
        }
        
        /// <summary>
        /// The name of the map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapName {
            get {
                return this.MapNameField;
            }
            set {
                this.MapNameField = value;
            }
        }
        
        /// <summary>
        /// The file containing the thumbnail data.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapThumbFile {
            get {
                return this.MapThumbFileField;
            }
            set {
                this.MapThumbFileField = value;
            }
        }
        
        /// <summary>
        /// The size of the thumb file in bytes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapThumbFileSize {
            get {
                return this.MapThumbFileSizeField;
            }
            set {
                this.MapThumbFileSizeField = value;
            }
        }
        
        /// <summary>
        /// The maximum X tile number for tiled maps.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapTileIDMaxX {
            get {
                return this.MapTileIDMaxXField;
            }
            set {
                this.MapTileIDMaxXField = value;
            }
        }
        
        /// <summary>
        /// The maximum y tile number for tiled maps.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapTileIDMaxY {
            get {
                return this.MapTileIDMaxYField;
            }
            set {
                this.MapTileIDMaxYField = value;
            }
        }
        
        /// <summary>
        /// The size of tiles in tiled maps.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapTileSize {
            get {
                return this.MapTileSizeField;
            }
            set {
                this.MapTileSizeField = value;
            }
        }
        
        /// <summary>
        /// Information about any tiling errors.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MapTilingError {
            get {
                return this.MapTilingErrorField;
            }
            set {
                this.MapTilingErrorField = value;
            }
        }
        
        /// <summary>
        /// The last update time for the map.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MapUploadDate {
            get {
                return this.MapUploadDateField;
            }
            set {
                this.MapUploadDateField = value;
            }
        }
        
        /// <summary>
        /// The type ID of the map, corresponding with a gis plugin.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MapExtensionTypeID {
            get {
                return this.MapExtensionTypeIDField;
            }
            set {
                this.MapExtensionTypeIDField = value;
            }
        }
    }
}
