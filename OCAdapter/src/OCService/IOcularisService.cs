namespace OCAdapter.OCService {
    using OCAdapter = global::OCAdapter;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IOcularisService", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IOcularisService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSystemStatus", ReplyAction="http://tempuri.org/IOcularisService/GetSystemStatusResponse")]
        OCAdapter.OCService.SystemStatusInfo GetSystemStatus(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSystemStatusInfos", ReplyAction="http://tempuri.org/IOcularisService/GetSystemStatusInfosResponse")]
        OCAdapter.OCService.SystemStatusInfo[] GetSystemStatusInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/SetStatusEventsState", ReplyAction="http://tempuri.org/IOcularisService/SetStatusEventsStateResponse")]
        void SetStatusEventsState(bool state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceMappings", ReplyAction="http://tempuri.org/IOcularisService/GetSourceMappingsResponse")]
        System.Collections.Generic.Dictionary<int, int> GetSourceMappings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveSourceMappings", ReplyAction="http://tempuri.org/IOcularisService/RemoveSourceMappingsResponse")]
        void RemoveSourceMappings(int[] mapFromIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSourceMappings", ReplyAction="http://tempuri.org/IOcularisService/AddSourceMappingsResponse")]
        void AddSourceMappings(System.Collections.Generic.Dictionary<int, int> additions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSourceMappings", ReplyAction="http://tempuri.org/IOcularisService/UpdateSourceMappingsResponse")]
        void UpdateSourceMappings(System.Collections.Generic.Dictionary<int, int> updates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpgradeToPermanentMapping", ReplyAction="http://tempuri.org/IOcularisService/UpgradeToPermanentMappingResponse")]
        void UpgradeToPermanentMapping(int[] sourceIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetStreamClassifications", ReplyAction="http://tempuri.org/IOcularisService/GetStreamClassificationsResponse")]
        OCAdapter.OCService.CameraStreamClassificationInfo[] GetStreamClassifications();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateCarouselToCameraStreamClassification", ReplyAction="http://tempuri.org/IOcularisService/UpdateCarouselToCameraStreamClassificationResponse")]
        void UpdateCarouselToCameraStreamClassification(int carouselID, int classificationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateMapPin", ReplyAction="http://tempuri.org/IOcularisService/UpdateMapPinResponse")]
        void UpdateMapPin(OCAdapter.OCService.MapPinInfo mapPinInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapShortcuts", ReplyAction="http://tempuri.org/IOcularisService/GetMapShortcutsResponse")]
        OCAdapter.OCService.MapShortcutInfo[] GetMapShortcuts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapShortcutsByMapLayoutIDUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetMapShortcutsByMapLayoutIDUserGroupIDRespons" +
            "e")]
        OCAdapter.OCService.MapShortcutInfo[] GetMapShortcutsByMapLayoutIDUserGroupID(int mapLayoutID, int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapShortcutsByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetMapShortcutsByUserGroupIDResponse")]
        OCAdapter.OCService.MapShortcutInfo[] GetMapShortcutsByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddMapShortcut", ReplyAction="http://tempuri.org/IOcularisService/AddMapShortcutResponse")]
        int AddMapShortcut(OCAdapter.OCService.MapShortcutInfo mapShortcutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMapShortcut", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapShortcutResponse")]
        void DeleteMapShortcut(int mapShortcutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMapShortcutByUserGroupIDMapLayoutIDMapPinID" +
            "", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapShortcutByUserGroupIDMapLayoutIDMapPin" +
            "IDResponse")]
        void DeleteMapShortcutByUserGroupIDMapLayoutIDMapPinID(int userGroupID, int mapLayoutID, int mapPinID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateMapShortcut", ReplyAction="http://tempuri.org/IOcularisService/UpdateMapShortcutResponse")]
        void UpdateMapShortcut(OCAdapter.OCService.MapShortcutInfo mapShortcutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/GetSourceToMapLayoutResponse")]
        OCAdapter.OCService.SourceToMapLayoutInfo[] GetSourceToMapLayout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSourceToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/DeleteSourceToMapLayoutResponse")]
        void DeleteSourceToMapLayout(int sourceToMapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSourceToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/AddSourceToMapLayoutResponse")]
        int AddSourceToMapLayout(OCAdapter.OCService.SourceToMapLayoutInfo sourceToMapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSourceToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/UpdateSourceToMapLayoutResponse")]
        void UpdateSourceToMapLayout(OCAdapter.OCService.SourceToMapLayoutInfo sourceToMapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetViewToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/GetViewToMapLayoutResponse")]
        OCAdapter.OCService.ViewToMapLayoutInfo[] GetViewToMapLayout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewToMapLayoutResponse")]
        void DeleteViewToMapLayout(int viewToMapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/AddViewToMapLayoutResponse")]
        int AddViewToMapLayout(OCAdapter.OCService.ViewToMapLayoutInfo viewToMapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewToMapLayoutResponse")]
        void UpdateViewToMapLayout(OCAdapter.OCService.ViewToMapLayoutInfo viewToMapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetPolygonToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/GetPolygonToMapLayoutResponse")]
        OCAdapter.OCService.PolygonToMapLayoutInfo[] GetPolygonToMapLayout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeletePolygonToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/DeletePolygonToMapLayoutResponse")]
        void DeletePolygonToMapLayout(int polygonToMapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddPolygonToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/AddPolygonToMapLayoutResponse")]
        int AddPolygonToMapLayout(OCAdapter.OCService.PolygonToMapLayoutInfo polygonToMapLayoutInfo, int mapPinID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdatePolygonToMapLayout", ReplyAction="http://tempuri.org/IOcularisService/UpdatePolygonToMapLayoutResponse")]
        void UpdatePolygonToMapLayout(OCAdapter.OCService.PolygonToMapLayoutInfo polygonToMapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetBookmarks", ReplyAction="http://tempuri.org/IOcularisService/GetBookmarksResponse")]
        OCAdapter.OCService.BookmarkInfo[] GetBookmarks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetBookmarksByCaseID", ReplyAction="http://tempuri.org/IOcularisService/GetBookmarksByCaseIDResponse")]
        OCAdapter.OCService.BookmarkInfo[] GetBookmarksByCaseID(int caseID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteBookmark", ReplyAction="http://tempuri.org/IOcularisService/DeleteBookmarkResponse")]
        void DeleteBookmark(int bookmarkID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteBookmarkFile", ReplyAction="http://tempuri.org/IOcularisService/DeleteBookmarkFileResponse")]
        void DeleteBookmarkFile(int bookmarkFileID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/CreateBookmarkThumb", ReplyAction="http://tempuri.org/IOcularisService/CreateBookmarkThumbResponse")]
        bool CreateBookmarkThumb(byte[] thumb, string strGUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddBookmark", ReplyAction="http://tempuri.org/IOcularisService/AddBookmarkResponse")]
        int AddBookmark(OCAdapter.OCService.BookmarkInfo bookmarkInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddBookmarkFile", ReplyAction="http://tempuri.org/IOcularisService/AddBookmarkFileResponse")]
        int AddBookmarkFile(OCAdapter.OCService.BookmarkFileInfo bookmarkFileInfo, byte[] thumb);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddTagToBookmark", ReplyAction="http://tempuri.org/IOcularisService/AddTagToBookmarkResponse")]
        int AddTagToBookmark(OCAdapter.OCService.TagToBookmarkInfo tagToBookmarkInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetTags", ReplyAction="http://tempuri.org/IOcularisService/GetTagsResponse")]
        OCAdapter.OCService.TagInfo[] GetTags();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddTag", ReplyAction="http://tempuri.org/IOcularisService/AddTagResponse")]
        int AddTag(OCAdapter.OCService.TagInfo tagInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteTag", ReplyAction="http://tempuri.org/IOcularisService/DeleteTagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OCAdapter.OCService.ForeignKeyFault), Action="http://tempuri.org/IOcularisService/DeleteTagForeignKeyFaultFault", Name="ForeignKeyFault", Namespace="http://schemas.datacontract.org/2004/07/")]
        void DeleteTag(int tagID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateTag", ReplyAction="http://tempuri.org/IOcularisService/UpdateTagResponse")]
        void UpdateTag(OCAdapter.OCService.TagInfo tagInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCases", ReplyAction="http://tempuri.org/IOcularisService/GetCasesResponse")]
        OCAdapter.OCService.CaseInfo[] GetCases();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddCase", ReplyAction="http://tempuri.org/IOcularisService/AddCaseResponse")]
        int AddCase(OCAdapter.OCService.CaseInfo caseInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteCase", ReplyAction="http://tempuri.org/IOcularisService/DeleteCaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OCAdapter.OCService.ForeignKeyFault), Action="http://tempuri.org/IOcularisService/DeleteCaseForeignKeyFaultFault", Name="ForeignKeyFault", Namespace="http://schemas.datacontract.org/2004/07/")]
        void DeleteCase(int caseID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateCase", ReplyAction="http://tempuri.org/IOcularisService/UpdateCaseResponse")]
        void UpdateCase(OCAdapter.OCService.CaseInfo caseInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetClassifications", ReplyAction="http://tempuri.org/IOcularisService/GetClassificationsResponse")]
        OCAdapter.OCService.ClassificationInfo[] GetClassifications();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddClassification", ReplyAction="http://tempuri.org/IOcularisService/AddClassificationResponse")]
        int AddClassification(OCAdapter.OCService.ClassificationInfo classificationInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteClassification", ReplyAction="http://tempuri.org/IOcularisService/DeleteClassificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OCAdapter.OCService.ForeignKeyFault), Action="http://tempuri.org/IOcularisService/DeleteClassificationForeignKeyFaultFault", Name="ForeignKeyFault", Namespace="http://schemas.datacontract.org/2004/07/")]
        void DeleteClassification(int classificationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateClassification", ReplyAction="http://tempuri.org/IOcularisService/UpdateClassificationResponse")]
        void UpdateClassification(OCAdapter.OCService.ClassificationInfo classificationInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSites", ReplyAction="http://tempuri.org/IOcularisService/GetSitesResponse")]
        OCAdapter.OCService.SiteInfo[] GetSites();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSite", ReplyAction="http://tempuri.org/IOcularisService/AddSiteResponse")]
        int AddSite(OCAdapter.OCService.SiteInfo siteInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSite", ReplyAction="http://tempuri.org/IOcularisService/DeleteSiteResponse")]
        void DeleteSite(int siteID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSite", ReplyAction="http://tempuri.org/IOcularisService/UpdateSiteResponse")]
        void UpdateSite(OCAdapter.OCService.SiteInfo siteInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddStation", ReplyAction="http://tempuri.org/IOcularisService/AddStationResponse")]
        int AddStation(OCAdapter.OCService.StationInfo stationInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteStation", ReplyAction="http://tempuri.org/IOcularisService/DeleteStationResponse")]
        void DeleteStation(int stationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateStation", ReplyAction="http://tempuri.org/IOcularisService/UpdateStationResponse")]
        void UpdateStation(OCAdapter.OCService.StationInfo stationInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/JoinSite", ReplyAction="http://tempuri.org/IOcularisService/JoinSiteResponse")]
        void JoinSite(OCAdapter.OCService.StationInfo stationInfo, int SiteID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/LeaveSite", ReplyAction="http://tempuri.org/IOcularisService/LeaveSiteResponse")]
        void LeaveSite(OCAdapter.OCService.StationInfo stationInfo, int SiteID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSiteToDistributionGroups", ReplyAction="http://tempuri.org/IOcularisService/GetSiteToDistributionGroupsResponse")]
        OCAdapter.OCService.SiteToDistributionGroupInfo[] GetSiteToDistributionGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSiteToDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/AddSiteToDistributionGroupResponse")]
        int AddSiteToDistributionGroup(OCAdapter.OCService.SiteToDistributionGroupInfo info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveSiteFromDistributionGroupByID", ReplyAction="http://tempuri.org/IOcularisService/RemoveSiteFromDistributionGroupByIDRespon" +
            "se")]
        void RemoveSiteFromDistributionGroupByID(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveSiteFromDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/RemoveSiteFromDistributionGroupResp" +
            "onse")]
        void RemoveSiteFromDistributionGroup(int siteID, int dgId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSnapshot", ReplyAction="http://tempuri.org/IOcularisService/GetSnapshotResponse")]
        System.Drawing.Bitmap GetSnapshot(string url);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSizedSnapshot", ReplyAction="http://tempuri.org/IOcularisService/GetSizedSnapshotResponse")]
        System.Drawing.Bitmap GetSizedSnapshot(string url, int width, int height);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/SaveSnapshot", ReplyAction="http://tempuri.org/IOcularisService/SaveSnapshotResponse")]
        void SaveSnapshot(string imageID, System.Drawing.Bitmap image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMetadataServers", ReplyAction="http://tempuri.org/IOcularisService/GetMetadataServersResponse")]
        OCAdapter.OCService.MetadataServerInfo[] GetMetadataServers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMetadataServerByID", ReplyAction="http://tempuri.org/IOcularisService/DeleteMetadataServerByIDResponse")]
        void DeleteMetadataServerByID(int metadataServerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMetadataServerToSources", ReplyAction="http://tempuri.org/IOcularisService/GetMetadataServerToSourcesResponse")]
        OCAdapter.OCService.MetadataServerToSourceInfo[] GetMetadataServerToSources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddMetadataServerToSource", ReplyAction="http://tempuri.org/IOcularisService/AddMetadataServerToSourceResponse")]
        int AddMetadataServerToSource(OCAdapter.OCService.MetadataServerToSourceInfo metadataServerToSourceInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMetadataServerToSource", ReplyAction="http://tempuri.org/IOcularisService/DeleteMetadataServerToSourceResponse")]
        void DeleteMetadataServerToSource(int metadataServerToSourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetLicenseKeys", ReplyAction="http://tempuri.org/IOcularisService/GetLicenseKeysResponse")]
        OCAdapter.OCService.LicenseKeyInfo GetLicenseKeys();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsCurrentPlanValid", ReplyAction="http://tempuri.org/IOcularisService/IsCurrentPlanValidResponse")]
        bool IsCurrentPlanValid(System.DateTimeOffset expirationDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsSubscriptionLicenseValid", ReplyAction="http://tempuri.org/IOcularisService/IsSubscriptionLicenseValidResponse")]
        bool IsSubscriptionLicenseValid();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RegisterChannel", ReplyAction="http://tempuri.org/IOcularisService/RegisterChannelResponse")]
        OCAdapter.OCService.ServiceDTOs.DataContracts.HDISRegisterResult RegisterChannel(System.Guid system, string channel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeRegisterChannel", ReplyAction="http://tempuri.org/IOcularisService/DeRegisterChannelResponse")]
        OCAdapter.OCService.ServiceDTOs.DataContracts.HDISRegisterResult DeRegisterChannel(System.Guid system, string channel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSystemInfo", ReplyAction="http://tempuri.org/IOcularisService/GetSystemInfoResponse")]
        OCAdapter.OCService.SystemInfoInfo[] GetSystemInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSystemInfoByName", ReplyAction="http://tempuri.org/IOcularisService/GetSystemInfoByNameResponse")]
        OCAdapter.OCService.SystemInfoInfo GetSystemInfoByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSystemInfo", ReplyAction="http://tempuri.org/IOcularisService/AddSystemInfoResponse")]
        int AddSystemInfo(OCAdapter.OCService.SystemInfoInfo systemInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSystemInfoByName", ReplyAction="http://tempuri.org/IOcularisService/UpdateSystemInfoByNameResponse")]
        void UpdateSystemInfoByName(OCAdapter.OCService.SystemInfoInfo systemInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSystemInfoByName", ReplyAction="http://tempuri.org/IOcularisService/DeleteSystemInfoByNameResponse")]
        void DeleteSystemInfoByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCameraValueByKeyName", ReplyAction="http://tempuri.org/IOcularisService/GetCameraValueByKeyNameResponse")]
        string GetCameraValueByKeyName(string cameraGuid, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/SetCameraValueByKeyName", ReplyAction="http://tempuri.org/IOcularisService/SetCameraValueByKeyNameResponse")]
        int SetCameraValueByKeyName(string cameraGuid, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCameraValuesByKeyNames", ReplyAction="http://tempuri.org/IOcularisService/GetCameraValuesByKeyNamesResponse")]
        OCAdapter.OCService.CameraMiscInfo[] GetCameraValuesByKeyNames(string cameraGuid, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetServerValueByKeyName", ReplyAction="http://tempuri.org/IOcularisService/GetServerValueByKeyNameResponse")]
        string GetServerValueByKeyName(string serverGuid, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/SetServerValueByKeyName", ReplyAction="http://tempuri.org/IOcularisService/SetServerValueByKeyNameResponse")]
        int SetServerValueByKeyName(string serverGuid, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetServerValuesByKeyNames", ReplyAction="http://tempuri.org/IOcularisService/GetServerValuesByKeyNamesResponse")]
        OCAdapter.OCService.ServerMiscInfo[] GetServerValuesByKeyNames(string serverGuid, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAssets", ReplyAction="http://tempuri.org/IOcularisService/GetAssetsResponse")]
        OCAdapter.OCService.AssetInfo[] GetAssets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAssetsUsed", ReplyAction="http://tempuri.org/IOcularisService/GetAssetsUsedResponse")]
        int[] GetAssetsUsed();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddAsset", ReplyAction="http://tempuri.org/IOcularisService/AddAssetResponse")]
        int AddAsset(OCAdapter.OCService.AssetInfo assetInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateAsset", ReplyAction="http://tempuri.org/IOcularisService/UpdateAssetResponse")]
        void UpdateAsset(OCAdapter.OCService.AssetInfo assetInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteAsset", ReplyAction="http://tempuri.org/IOcularisService/DeleteAssetResponse")]
        void DeleteAsset(int assetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/CreateAudioAsset", ReplyAction="http://tempuri.org/IOcularisService/CreateAudioAssetResponse")]
        string CreateAudioAsset(string fileGUID, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetDewarpingPluginFiles", ReplyAction="http://tempuri.org/IOcularisService/GetDewarpingPluginFilesResponse")]
        System.Collections.Generic.Dictionary<string, string> GetDewarpingPluginFiles();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetDewarpingPluginFilesByWinVer", ReplyAction="http://tempuri.org/IOcularisService/GetDewarpingPluginFilesByWinVerResponse")]
        System.Collections.Generic.Dictionary<string, string> GetDewarpingPluginFilesByWinVer(bool bIs64Bit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddActionToDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/AddActionToDistributionGroupResponse")]
        int AddActionToDistributionGroup(OCAdapter.OCService.EventSinkActionToDistributionGroupInfo actionToDistGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveActionFromDistributionGroupByID", ReplyAction="http://tempuri.org/IOcularisService/RemoveActionFromDistributionGroupByIDResponse" +
            "")]
        void RemoveActionFromDistributionGroupByID(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveActionFromDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/RemoveActionFromDistributionGroupResp" +
            "onse")]
        void RemoveActionFromDistributionGroup(int actionId, int dgId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/TestSinkAction", ReplyAction="http://tempuri.org/IOcularisService/TestSinkActionResponse")]
        bool TestSinkAction(OCAdapter.OCService.EventSinkActionInfo action);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetViewGroups", ReplyAction="http://tempuri.org/IOcularisService/GetViewGroupsResponse")]
        OCAdapter.OCService.ViewGroupInfo[] GetViewGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetViewGroupByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetViewGroupByUserGroupIDResponse")]
        OCAdapter.OCService.ViewGroupInfo[] GetViewGroupByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserGroupIDForAViewGroup", ReplyAction="http://tempuri.org/IOcularisService/GetUserGroupIDForAViewGroupResponse")]
        int GetUserGroupIDForAViewGroup(int viewGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetViewsByViewGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetViewsByViewGroupIDResponse")]
        OCAdapter.OCService.ViewInfo[] GetViewsByViewGroupID(int viewGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewGroup", ReplyAction="http://tempuri.org/IOcularisService/AddViewGroupResponse")]
        int AddViewGroup(OCAdapter.OCService.ViewGroupInfo viewGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewGroupResponse")]
        void DeleteViewGroup(int viewGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewGroupResponse")]
        void UpdateViewGroup(OCAdapter.OCService.ViewGroupInfo viewGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetViewByID", ReplyAction="http://tempuri.org/IOcularisService/GetViewByIDResponse")]
        OCAdapter.OCService.ViewInfo GetViewByID(int viewID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddView", ReplyAction="http://tempuri.org/IOcularisService/AddViewResponse")]
        int AddView(OCAdapter.OCService.ViewInfo viewInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteView", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewResponse")]
        void DeleteView(int viewID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/CanDeleteView", ReplyAction="http://tempuri.org/IOcularisService/CanDeleteViewResponse")]
        bool CanDeleteView(int viewID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateView", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewResponse")]
        void UpdateView(OCAdapter.OCService.ViewInfo viewInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewAugaInfo", ReplyAction="http://tempuri.org/IOcularisService/AddViewAugaInfoResponse")]
        void AddViewAugaInfo(string AugaInfo, int ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewPane", ReplyAction="http://tempuri.org/IOcularisService/AddViewPaneResponse")]
        int AddViewPane(OCAdapter.OCService.ViewPaneInfo viewPaneInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewPane", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewPaneResponse")]
        void UpdateViewPane(OCAdapter.OCService.ViewPaneInfo viewPaneInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewPane", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewPaneResponse")]
        void DeleteViewPane(int viewPaneID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewCarousel", ReplyAction="http://tempuri.org/IOcularisService/AddViewCarouselResponse")]
        int AddViewCarousel(OCAdapter.OCService.ViewCarouselInfo viewCarouselInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewCarousel", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewCarouselResponse")]
        void DeleteViewCarousel(int viewCarouselID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewCarousel", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewCarouselResponse")]
        void UpdateViewCarousel(OCAdapter.OCService.ViewCarouselInfo viewCarouselInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSourceToViewCarousel", ReplyAction="http://tempuri.org/IOcularisService/AddSourceToViewCarouselResponse")]
        int AddSourceToViewCarousel(OCAdapter.OCService.SourceToViewCarouselInfo sourceToViewCarouselInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSourceToViewCarousel", ReplyAction="http://tempuri.org/IOcularisService/DeleteSourceToViewCarouselResponse")]
        void DeleteSourceToViewCarousel(int sourceToViewCarouselID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSourceToViewCarousel", ReplyAction="http://tempuri.org/IOcularisService/UpdateSourceToViewCarouselResponse")]
        void UpdateSourceToViewCarousel(OCAdapter.OCService.SourceToViewCarouselInfo sourceToViewCarouselInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddCameraFailover", ReplyAction="http://tempuri.org/IOcularisService/AddCameraFailoverResponse")]
        int AddCameraFailover(OCAdapter.OCService.CameraFailoverInfo cameraFailoverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCameraFailoversBySourceID", ReplyAction="http://tempuri.org/IOcularisService/GetCameraFailoversBySourceIDResponse")]
        OCAdapter.OCService.CameraFailoverInfo GetCameraFailoversBySourceID(int sourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceToCameraFailoversByServerID", ReplyAction="http://tempuri.org/IOcularisService/GetSourceToCameraFailoversByServerIDResponse")]
        OCAdapter.OCService.SourceToCameraFailoverInfo[] GetSourceToCameraFailoversByServerID(int serverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceToCameraFailoversBySourceID", ReplyAction="http://tempuri.org/IOcularisService/GetSourceToCameraFailoversBySourceIDRespons" +
            "e")]
        OCAdapter.OCService.SourceToCameraFailoverInfo[] GetSourceToCameraFailoversBySourceID(int sourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteCameraFailover", ReplyAction="http://tempuri.org/IOcularisService/DeleteCameraFailoverResponse")]
        void DeleteCameraFailover(int cameraFailoverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateCameraFailover", ReplyAction="http://tempuri.org/IOcularisService/UpdateCameraFailoverResponse")]
        void UpdateCameraFailover(OCAdapter.OCService.CameraFailoverInfo cameraFailoverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSourceToCameraFailover", ReplyAction="http://tempuri.org/IOcularisService/AddSourceToCameraFailoverResponse")]
        int AddSourceToCameraFailover(OCAdapter.OCService.SourceToCameraFailoverInfo sourceToCameraFailoverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSourceToCameraFailover", ReplyAction="http://tempuri.org/IOcularisService/DeleteSourceToCameraFailoverResponse")]
        void DeleteSourceToCameraFailover(int sourceToCameraFailoverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSourceToCameraFailover", ReplyAction="http://tempuri.org/IOcularisService/UpdateSourceToCameraFailoverResponse")]
        void UpdateSourceToCameraFailover(OCAdapter.OCService.SourceToCameraFailoverInfo sourceToCameraFailoverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewHotSpot", ReplyAction="http://tempuri.org/IOcularisService/AddViewHotSpotResponse")]
        int AddViewHotSpot(OCAdapter.OCService.ViewHotSpotInfo viewHotSpotInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewHotSpot", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewHotSpotResponse")]
        void DeleteViewHotSpot(int viewHotSpotID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewHotSpot", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewHotSpotResponse")]
        void UpdateViewHotSpot(OCAdapter.OCService.ViewHotSpotInfo viewHotSpotInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewPushVideoGroup", ReplyAction="http://tempuri.org/IOcularisService/AddViewPushVideoGroupResponse")]
        int AddViewPushVideoGroup(OCAdapter.OCService.ViewPushVideoGroupInfo viewPushVideoGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewPushVideoGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewPushVideoGroupResponse")]
        void DeleteViewPushVideoGroup(int viewPushVideoGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewPushVideoGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewPushVideoGroupResponse")]
        void UpdateViewPushVideoGroup(OCAdapter.OCService.ViewPushVideoGroupInfo viewPushVideoGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewPushVideo", ReplyAction="http://tempuri.org/IOcularisService/AddViewPushVideoResponse")]
        int AddViewPushVideo(OCAdapter.OCService.ViewPushVideoInfo viewPushVideoInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewPushVideo", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewPushVideoResponse")]
        void DeleteViewPushVideo(int viewPushVideoID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewPushVideo", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewPushVideoResponse")]
        void UpdateViewPushVideo(OCAdapter.OCService.ViewPushVideoInfo viewPushVideoInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewWebPageImage", ReplyAction="http://tempuri.org/IOcularisService/AddViewWebPageImageResponse")]
        int AddViewWebPageImage(OCAdapter.OCService.ViewWebPageImageInfo viewWebPageImageInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewWebPageImage", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewWebPageImageResponse")]
        void DeleteViewWebPageImage(int viewWebPageImageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewWebPageImage", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewWebPageImageResponse")]
        void UpdateViewWebPageImage(OCAdapter.OCService.ViewWebPageImageInfo viewWebPageImageInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddViewBlackScreen", ReplyAction="http://tempuri.org/IOcularisService/AddViewBlackScreenResponse")]
        int AddViewBlackScreen(OCAdapter.OCService.ViewBlackScreenInfo viewBlackScreenInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewBlackScreen", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewBlackScreenResponse")]
        void DeleteViewBlackScreen(int viewBlackScreenID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateViewBlackScreen", ReplyAction="http://tempuri.org/IOcularisService/UpdateViewBlackScreenResponse")]
        void UpdateViewBlackScreen(OCAdapter.OCService.ViewBlackScreenInfo viewBlackScreenInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetViewTypes", ReplyAction="http://tempuri.org/IOcularisService/GetViewTypesResponse")]
        OCAdapter.OCService.ViewTypeInfo[] GetViewTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/CreateMap", ReplyAction="http://tempuri.org/IOcularisService/CreateMapResponse")]
        OCAdapter.OCService.MapInfo CreateMap(string fileGUID, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetExtensionTypes", ReplyAction="http://tempuri.org/IOcularisService/GetExtensionTypesResponse")]
        OCAdapter.OCService.ExtensionTypeInfo[] GetExtensionTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMaps", ReplyAction="http://tempuri.org/IOcularisService/GetMapsResponse")]
        OCAdapter.OCService.MapInfo[] GetMaps();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateMap", ReplyAction="http://tempuri.org/IOcularisService/UpdateMapResponse")]
        void UpdateMap(OCAdapter.OCService.MapInfo mapInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapByID", ReplyAction="http://tempuri.org/IOcularisService/GetMapByIDResponse")]
        OCAdapter.OCService.MapInfo GetMapByID(int mapID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMap", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapResponse")]
        void DeleteMap(int mapID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapLayouts", ReplyAction="http://tempuri.org/IOcularisService/GetMapLayoutsResponse")]
        OCAdapter.OCService.MapLayoutInfo[] GetMapLayouts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetDynamicMapLayoutByMapLayoutID", ReplyAction="http://tempuri.org/IOcularisService/GetDynamicMapLayoutByMapLayoutIDResponse" +
            "")]
        string GetDynamicMapLayoutByMapLayoutID(int mapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetDynamicMapLayouts", ReplyAction="http://tempuri.org/IOcularisService/GetDynamicMapLayoutsResponse")]
        OCAdapter.OCService.MapDesign[] GetDynamicMapLayouts(int groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapLayoutByID", ReplyAction="http://tempuri.org/IOcularisService/GetMapLayoutByIDResponse")]
        OCAdapter.OCService.MapLayoutInfo GetMapLayoutByID(int mapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapLayoutsByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetMapLayoutsByUserGroupIDResponse")]
        OCAdapter.OCService.MapLayoutInfo[] GetMapLayoutsByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeletePolygonsToMapLayoutByMapLayoutID", ReplyAction="http://tempuri.org/IOcularisService/DeletePolygonsToMapLayoutByMapLayoutIDResponse" +
            "")]
        void DeletePolygonsToMapLayoutByMapLayoutID(int mapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSourcesToMapLayoutByMapLayoutID", ReplyAction="http://tempuri.org/IOcularisService/DeleteSourcesToMapLayoutByMapLayo" +
            "utIDResponse")]
        void DeleteSourcesToMapLayoutByMapLayoutID(int mapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteViewsToMapLayoutByMapLayoutID", ReplyAction="http://tempuri.org/IOcularisService/DeleteViewsToMapLayoutByMapLayoutIDResp" +
            "onse")]
        void DeleteViewsToMapLayoutByMapLayoutID(int mapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddMapLayout", ReplyAction="http://tempuri.org/IOcularisService/AddMapLayoutResponse")]
        int AddMapLayout(OCAdapter.OCService.MapLayoutInfo mapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMapLayout", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapLayoutResponse")]
        void DeleteMapLayout(int mapLayoutID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateMapLayout", ReplyAction="http://tempuri.org/IOcularisService/UpdateMapLayoutResponse")]
        void UpdateMapLayout(OCAdapter.OCService.MapLayoutInfo mapLayoutInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapActions", ReplyAction="http://tempuri.org/IOcularisService/GetMapActionsResponse")]
        OCAdapter.OCService.MapActionInfo[] GetMapActions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapActionByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetMapActionByUserGroupIDResponse")]
        OCAdapter.OCService.MapActionInfo GetMapActionByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddMapAction", ReplyAction="http://tempuri.org/IOcularisService/AddMapActionResponse")]
        int AddMapAction(OCAdapter.OCService.MapActionInfo mapActionInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMapAction", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapActionResponse")]
        void DeleteMapAction(int mapActionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateMapAction", ReplyAction="http://tempuri.org/IOcularisService/UpdateMapActionResponse")]
        void UpdateMapAction(OCAdapter.OCService.MapActionInfo mapActionInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddMapActionToMap", ReplyAction="http://tempuri.org/IOcularisService/AddMapActionToMapResponse")]
        int AddMapActionToMap(OCAdapter.OCService.MapActionToMapLayoutInfo mapActionInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateMapActionOnMap", ReplyAction="http://tempuri.org/IOcularisService/UpdateMapActionOnMapResponse")]
        void UpdateMapActionOnMap(OCAdapter.OCService.MapActionToMapLayoutInfo mapActionInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMapActionFromMap", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapActionFromMapResponse")]
        void DeleteMapActionFromMap(int mapActionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UploadIcon", ReplyAction="http://tempuri.org/IOcularisService/UploadIconResponse")]
        bool UploadIcon(byte[] bitmap, int index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/ResetDefaultIcon", ReplyAction="http://tempuri.org/IOcularisService/ResetDefaultIconResponse")]
        bool ResetDefaultIcon(int index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/StartLargeFileUpload", ReplyAction="http://tempuri.org/IOcularisService/StartLargeFileUploadResponse")]
        string StartLargeFileUpload();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AppendLargeFileUpload", ReplyAction="http://tempuri.org/IOcularisService/AppendLargeFileUploadResponse")]
        bool AppendLargeFileUpload(string GUID, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsMapTiling", ReplyAction="http://tempuri.org/IOcularisService/IsMapTilingResponse")]
        bool IsMapTiling(int mapID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapPins", ReplyAction="http://tempuri.org/IOcularisService/GetMapPinsResponse")]
        OCAdapter.OCService.MapPinInfo[] GetMapPins();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMapPinsByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetMapPinsByUserGroupIDResponse")]
        OCAdapter.OCService.MapPinInfo[] GetMapPinsByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddMapPin", ReplyAction="http://tempuri.org/IOcularisService/AddMapPinResponse")]
        int AddMapPin(OCAdapter.OCService.MapPinInfo mapPinInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteMapPin", ReplyAction="http://tempuri.org/IOcularisService/DeleteMapPinResponse")]
        void DeleteMapPin(int mapPinID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetUserGroupIDResponse")]
        int GetUserGroupID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCurrentUser", ReplyAction="http://tempuri.org/IOcularisService/GetCurrentUserResponse")]
        OCAdapter.OCService.UserInfo GetCurrentUser();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsUserValid", ReplyAction="http://tempuri.org/IOcularisService/IsUserValidResponse")]
        OCAdapter.OCService.OcularisService.UserValidationResults IsUserValid(string userName, OCAdapter.OCService.UserInfo.UserTypes userType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsCameraInSystem", ReplyAction="http://tempuri.org/IOcularisService/IsCameraInSystemResponse")]
        bool IsCameraInSystem(string camGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsGroupAdmin", ReplyAction="http://tempuri.org/IOcularisService/IsGroupAdminResponse")]
        bool IsGroupAdmin();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/ValidateUserLogoff", ReplyAction="http://tempuri.org/IOcularisService/ValidateUserLogoffResponse")]
        bool ValidateUserLogoff(string userName, string userPassword, OCAdapter.OCService.UserInfo.UserTypes userType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetPrivilegeGroups", ReplyAction="http://tempuri.org/IOcularisService/GetPrivilegeGroupsResponse")]
        OCAdapter.OCService.PrivilegeGroupInfo[] GetPrivilegeGroups(OCAdapter.OCService.UserGroupInfo ug);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/CreatePrivilegeGroup", ReplyAction="http://tempuri.org/IOcularisService/CreatePrivilegeGroupResponse")]
        OCAdapter.OCService.PrivilegeGroupInfo CreatePrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, OCAdapter.OCService.PrivilegeGroupInfo pg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdatePrivilegeGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdatePrivilegeGroupResponse")]
        bool UpdatePrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, OCAdapter.OCService.PrivilegeGroupInfo pg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeletePrivilegeGroup", ReplyAction="http://tempuri.org/IOcularisService/DeletePrivilegeGroupResponse")]
        bool DeletePrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, OCAdapter.OCService.PrivilegeGroupInfo pg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/MoveCamsToPrivilegeGroup", ReplyAction="http://tempuri.org/IOcularisService/MoveCamsToPrivilegeGroupResponse")]
        void MoveCamsToPrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, int[] cameraIDs, OCAdapter.OCService.PrivilegeGroupInfo pg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventSources", ReplyAction="http://tempuri.org/IOcularisService/GetEventSourcesResponse")]
        OCAdapter.OCService.EventSourceInfo[] GetEventSources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/IsActionEventSourceAdded", ReplyAction="http://tempuri.org/IOcularisService/IsActionEventSourceAddedResponse")]
        bool IsActionEventSourceAdded(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventSource", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventSourceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OCAdapter.OCService.ForeignKeyFault), Action="http://tempuri.org/IOcularisService/DeleteEventSourceForeignKeyFaultFault", Name="ForeignKeyFault", Namespace="http://schemas.datacontract.org/2004/07/")]
        void DeleteEventSource(int eventSourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventRuleToSources", ReplyAction="http://tempuri.org/IOcularisService/GetEventRuleToSourcesResponse")]
        OCAdapter.OCService.EventRuleToSourceInfo[] GetEventRuleToSources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventRuleToSource", ReplyAction="http://tempuri.org/IOcularisService/AddEventRuleToSourceResponse")]
        int AddEventRuleToSource(OCAdapter.OCService.EventRuleToSourceInfo eventRuleToSourceInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventRuleToSource", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventRuleToSourceResponse")]
        void DeleteEventRuleToSource(int eventRuleToSourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventRuleToSourceByEventSensorID", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventRuleToSourceByEventSensorIDR" +
            "esponse")]
        void DeleteEventRuleToSourceByEventSensorID(int eventSensorID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventSensorToSources", ReplyAction="http://tempuri.org/IOcularisService/GetEventSensorToSourcesResponse")]
        OCAdapter.OCService.EventSensorToSourceInfo[] GetEventSensorToSources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventSensorToSource", ReplyAction="http://tempuri.org/IOcularisService/AddEventSensorToSourceResponse")]
        int AddEventSensorToSource(OCAdapter.OCService.EventSensorToSourceInfo eventSensorToSourceInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventSensorToSource", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventSensorToSourceResponse")]
        void DeleteEventSensorToSource(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventRule", ReplyAction="http://tempuri.org/IOcularisService/AddEventRuleResponse")]
        int AddEventRule(OCAdapter.OCService.EventRuleInfo eventRuleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventRule", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventRuleResponse")]
        void DeleteEventRule(int eventRuleID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventRule", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventRuleResponse")]
        void UpdateEventRule(OCAdapter.OCService.EventRuleInfo eventRuleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteHandledEvents", ReplyAction="http://tempuri.org/IOcularisService/DeleteHandledEventsResponse")]
        void DeleteHandledEvents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/BatchHandleEvents", ReplyAction="http://tempuri.org/IOcularisService/BatchHandleEventsResponse")]
        void BatchHandleEvents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/BatchHandle", ReplyAction="http://tempuri.org/IOcularisService/BatchHandleResponse")]
        int BatchHandle(OCAdapter.OCService.ServerCommandContracts.BatchHandle handler);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/BatchHandleEventsByBatchHandleType", ReplyAction="http://tempuri.org/IOcularisService/BatchHandleEventsByBatchHandleTypeRespo" +
            "nse")]
        void BatchHandleEventsByBatchHandleType(int id, OCAdapter.OCService.ServerCommandContracts.BatchHandle.BatchHandleTypes type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetHandledEvents", ReplyAction="http://tempuri.org/IOcularisService/GetHandledEventsResponse")]
        OCAdapter.OCService.EventInfo[] GetHandledEvents(int rowIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetHandledEvents2", ReplyAction="http://tempuri.org/IOcularisService/GetHandledEvents2Response")]
        OCAdapter.OCService.HandledEventsResponse GetHandledEvents2(OCAdapter.OCService.HandledEventsQuery query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventSource", ReplyAction="http://tempuri.org/IOcularisService/AddEventSourceResponse")]
        int AddEventSource(OCAdapter.OCService.EventSourceInfo eventSourceInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventSensor", ReplyAction="http://tempuri.org/IOcularisService/AddEventSensorResponse")]
        int AddEventSensor(OCAdapter.OCService.EventSensorInfo eventSensorInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventSensor", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventSensorResponse")]
        void UpdateEventSensor(OCAdapter.OCService.EventSensorInfo eventSensorInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventSensor", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventSensorResponse")]
        void DeleteEventSensor(int eventSensorID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/VerifyEventParameters", ReplyAction="http://tempuri.org/IOcularisService/VerifyEventParametersResponse")]
        string VerifyEventParameters(OCAdapter.OCService.EventRuleInfo eventRuleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventDistributionGroups", ReplyAction="http://tempuri.org/IOcularisService/GetEventDistributionGroupsResponse")]
        OCAdapter.OCService.EventDistributionGroupInfo[] GetEventDistributionGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/AddEventDistributionGroupResponse")]
        int AddEventDistributionGroup(OCAdapter.OCService.EventDistributionGroupInfo eventDistributionGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventDistributionGroupResponse")]
        void DeleteEventDistributionGroup(int eventDistributionGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventDistributionGroupResponse")]
        void UpdateEventDistributionGroup(OCAdapter.OCService.EventDistributionGroupInfo eventDistributionGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserToEventDistributionGroupsByEventDistrib" +
            "utionGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetUserToEventDistributionGroupsByEventDistrib" +
            "utionGroupIDResponse")]
        OCAdapter.OCService.UserToEventDistributionGroupInfo[] GetUserToEventDistributionGroupsByEventDistributionGroupID(int eventDistributionGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddUserToEventDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/AddUserToEventDistributionGroupResponse")]
        int AddUserToEventDistributionGroup(OCAdapter.OCService.UserToEventDistributionGroupInfo userToEventDistributionGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteUserToEventDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteUserToEventDistributionGroupResponse")]
        void DeleteUserToEventDistributionGroup(int userToEventDistributionGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateUserToEventDistributionGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdateUserToEventDistributionGroupResponse")]
        void UpdateUserToEventDistributionGroup(OCAdapter.OCService.UserToEventDistributionGroupInfo userToEventDistributionGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventFilterByID", ReplyAction="http://tempuri.org/IOcularisService/GetEventFilterByIDResponse")]
        OCAdapter.OCService.EventFilterInfo GetEventFilterByID(int eventDistributionGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventFilter", ReplyAction="http://tempuri.org/IOcularisService/AddEventFilterResponse")]
        int AddEventFilter(OCAdapter.OCService.EventFilterInfo eventFilterInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventFilter", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventFilterResponse")]
        void DeleteEventFilter(int eventFilterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventFilter", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventFilterResponse")]
        void UpdateEventFilter(OCAdapter.OCService.EventFilterInfo eventFilterInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventWeeklyScheduleByID", ReplyAction="http://tempuri.org/IOcularisService/GetEventWeeklyScheduleByIDResponse")]
        OCAdapter.OCService.EventWeeklyScheduleInfo GetEventWeeklyScheduleByID(int eventWeeklyScheduleID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventWeeklySchedule", ReplyAction="http://tempuri.org/IOcularisService/AddEventWeeklyScheduleResponse")]
        int AddEventWeeklySchedule(OCAdapter.OCService.EventWeeklyScheduleInfo eventWeeklyScheduleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventWeeklySchedule", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventWeeklyScheduleResponse")]
        void DeleteEventWeeklySchedule(int eventWeeklyScheduleID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventWeeklySchedule", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventWeeklyScheduleResponse")]
        void UpdateEventWeeklySchedule(OCAdapter.OCService.EventWeeklyScheduleInfo eventWeeklyScheduleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventWeeklyScheduleTime", ReplyAction="http://tempuri.org/IOcularisService/AddEventWeeklyScheduleTimeResponse")]
        int AddEventWeeklyScheduleTime(OCAdapter.OCService.EventWeeklyScheduleTimeInfo eventWeeklyScheduleTimeInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventWeeklyScheduleTime", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventWeeklyScheduleTimeResponse")]
        void DeleteEventWeeklyScheduleTime(int eventWeeklyScheduleTimeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventWeeklyScheduleTime", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventWeeklyScheduleTimeResponse")]
        void UpdateEventWeeklyScheduleTime(OCAdapter.OCService.EventWeeklyScheduleTimeInfo eventWeeklyScheduleTimeInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventHolidayScheduleByID", ReplyAction="http://tempuri.org/IOcularisService/GetEventHolidayScheduleByIDResponse")]
        OCAdapter.OCService.EventHolidayScheduleInfo GetEventHolidayScheduleByID(int eventHolidayScheduleID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventHolidaySchedule", ReplyAction="http://tempuri.org/IOcularisService/AddEventHolidayScheduleResponse")]
        int AddEventHolidaySchedule(OCAdapter.OCService.EventHolidayScheduleInfo eventHolidayScheduleInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventHolidayDatesByIDYear", ReplyAction="http://tempuri.org/IOcularisService/GetEventHolidayDatesByIDYearResponse")]
        OCAdapter.OCService.EventHolidayScheduleDateInfo[] GetEventHolidayDatesByIDYear(int eventHolidayScheduleID, int eventHolidayDateYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventHolidayScheduleDate", ReplyAction="http://tempuri.org/IOcularisService/AddEventHolidayScheduleDateResponse")]
        int AddEventHolidayScheduleDate(OCAdapter.OCService.EventHolidayScheduleDateInfo eventHolidayScheduleDateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventHolidayScheduleDate", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventHolidayScheduleDateResponse")]
        void DeleteEventHolidayScheduleDate(int eventHolidayScheduleDateID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventHolidayScheduleDateTime", ReplyAction="http://tempuri.org/IOcularisService/AddEventHolidayScheduleDateTimeResponse")]
        int AddEventHolidayScheduleDateTime(OCAdapter.OCService.EventHolidayScheduleDateTimeInfo eventHolidayScheduleDateTimeInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventHolidayDateYearCountsByEventHoliday" +
            "ScheduleID", ReplyAction="http://tempuri.org/IOcularisService/GetEventHolidayDateYearCountsByEventHoliday" +
            "ScheduleIDResponse")]
        OCAdapter.OCService.EventHolidayScheduleYearCountInfo[] GetEventHolidayDateYearCountsByEventHolidayScheduleID(int eventHolidayScheduleID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventHolidayScheduleDateTime", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventHolidayScheduleDateTimeResponse" +
            "")]
        void DeleteEventHolidayScheduleDateTime(int eventHolidayScheduleDateTimeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventHolidayScheduleDateTime", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventHolidayScheduleDateTimeRespon" +
            "se")]
        void UpdateEventHolidayScheduleDateTime(OCAdapter.OCService.EventHolidayScheduleDateTimeInfo eventHolidayScheduleDateTimeInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventScheduleTemplateByID", ReplyAction="http://tempuri.org/IOcularisService/GetEventScheduleTemplateByIDResponse")]
        OCAdapter.OCService.EventScheduleTemplateInfo GetEventScheduleTemplateByID(int eventDistributionGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventScheduleTemplate", ReplyAction="http://tempuri.org/IOcularisService/AddEventScheduleTemplateResponse")]
        int AddEventScheduleTemplate(OCAdapter.OCService.EventScheduleTemplateInfo eventScheduleTemplateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventScheduleTemplate", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventScheduleTemplateResponse")]
        void DeleteEventScheduleTemplate(int eventScheduleTemplateID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventScheduleTemplate", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventScheduleTemplateResponse")]
        void UpdateEventScheduleTemplate(OCAdapter.OCService.EventScheduleTemplateInfo eventScheduleTemplateInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetKnownTimezones", ReplyAction="http://tempuri.org/IOcularisService/GetKnownTimezonesResponse")]
        OCAdapter.OCService.TimeZonePair[] GetKnownTimezones();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetTimezone", ReplyAction="http://tempuri.org/IOcularisService/GetTimezoneResponse")]
        OCAdapter.OCService.TimeZonePair GetTimezone();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventExceptions", ReplyAction="http://tempuri.org/IOcularisService/GetEventExceptionsResponse")]
        OCAdapter.OCService.EventExceptionInfo[] GetEventExceptions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventException", ReplyAction="http://tempuri.org/IOcularisService/AddEventExceptionResponse")]
        int AddEventException(OCAdapter.OCService.EventExceptionInfo eventExceptionInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteEventException", ReplyAction="http://tempuri.org/IOcularisService/DeleteEventExceptionResponse")]
        void DeleteEventException(int eventExceptionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventException", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventExceptionResponse")]
        void UpdateEventException(OCAdapter.OCService.EventExceptionInfo eventExceptionInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetScheduledEventFilters", ReplyAction="http://tempuri.org/IOcularisService/GetScheduledEventFiltersResponse")]
        OCAdapter.OCService.ScheduledEventFilterInfo[] GetScheduledEventFilters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/CreateScheduledEventFilter", ReplyAction="http://tempuri.org/IOcularisService/CreateScheduledEventFilterResponse")]
        int CreateScheduledEventFilter(OCAdapter.OCService.ScheduledEventFilterInfo newFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateScheduledEventFilter", ReplyAction="http://tempuri.org/IOcularisService/UpdateScheduledEventFilterResponse")]
        void UpdateScheduledEventFilter(OCAdapter.OCService.ScheduledEventFilterInfo filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteScheduledEventFilter", ReplyAction="http://tempuri.org/IOcularisService/DeleteScheduledEventFilterResponse")]
        void DeleteScheduledEventFilter(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventSinks", ReplyAction="http://tempuri.org/IOcularisService/GetEventSinksResponse")]
        OCAdapter.OCService.EventSinkInfo[] GetEventSinks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventSink", ReplyAction="http://tempuri.org/IOcularisService/AddEventSinkResponse")]
        int AddEventSink(OCAdapter.OCService.EventSinkInfo esi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventSink", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventSinkResponse")]
        void UpdateEventSink(OCAdapter.OCService.EventSinkInfo esi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveEventSink", ReplyAction="http://tempuri.org/IOcularisService/RemoveEventSinkResponse")]
        void RemoveEventSink(int Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddEventSinkAction", ReplyAction="http://tempuri.org/IOcularisService/AddEventSinkActionResponse")]
        int AddEventSinkAction(OCAdapter.OCService.EventSinkActionInfo esai);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateEventSinkAction", ReplyAction="http://tempuri.org/IOcularisService/UpdateEventSinkActionResponse")]
        void UpdateEventSinkAction(OCAdapter.OCService.EventSinkActionInfo esai);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveEventSinkAction", ReplyAction="http://tempuri.org/IOcularisService/RemoveEventSinkActionResponse")]
        void RemoveEventSinkAction(int Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetEventSinkActionsByDistributionGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetEventSinkActionsByDistributionGroupID" +
            "Response")]
        OCAdapter.OCService.EventSinkActionToDistributionGroupInfo[] GetEventSinkActionsByDistributionGroupID(int Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RegisterInternalEvents", ReplyAction="http://tempuri.org/IOcularisService/RegisterInternalEventsResponse")]
        void RegisterInternalEvents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/Ping", ReplyAction="http://tempuri.org/IOcularisService/PingResponse")]
        System.DateTime Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/VerifyVersion", ReplyAction="http://tempuri.org/IOcularisService/VerifyVersionResponse")]
        bool VerifyVersion(string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/SetClientVersion", ReplyAction="http://tempuri.org/IOcularisService/SetClientVersionResponse")]
        void SetClientVersion(string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSessionID", ReplyAction="http://tempuri.org/IOcularisService/GetSessionIDResponse")]
        string GetSessionID();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetMachineIP", ReplyAction="http://tempuri.org/IOcularisService/GetMachineIPResponse")]
        string GetMachineIP();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddToAuditData", ReplyAction="http://tempuri.org/IOcularisService/AddToAuditDataResponse")]
        void AddToAuditData(OCAdapter.OCService.AuditRecordInfo ari);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RegisterExportEvent", ReplyAction="http://tempuri.org/IOcularisService/RegisterExportEventResponse")]
        void RegisterExportEvent(string user, string machine, string cameraurl, string time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAuditConfiguration", ReplyAction="http://tempuri.org/IOcularisService/GetAuditConfigurationResponse")]
        OCAdapter.OCService.AuditConfigurationInfo GetAuditConfiguration();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateAuditConfiguration", ReplyAction="http://tempuri.org/IOcularisService/UpdateAuditConfigurationResponse")]
        void UpdateAuditConfiguration(OCAdapter.OCService.AuditConfigurationInfo acInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAuditRecs", ReplyAction="http://tempuri.org/IOcularisService/GetAuditRecsResponse")]
        OCAdapter.OCService.AuditRecordInfo[] GetAuditRecs(OCAdapter.OCService.AuditRecordInfo auditRec, System.DateTimeOffset endDateTime, int recordCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAuditRecsInRange", ReplyAction="http://tempuri.org/IOcularisService/GetAuditRecsInRangeResponse")]
        OCAdapter.OCService.AuditRecordInfo[] GetAuditRecsInRange(OCAdapter.OCService.AuditRecordInfo auditRec, System.DateTimeOffset endDateTime, int startIndex, int range);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAuditActionTypes", ReplyAction="http://tempuri.org/IOcularisService/GetAuditActionTypesResponse")]
        OCAdapter.OCService.AuditActionTypeInfo[] GetAuditActionTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAuditUsers", ReplyAction="http://tempuri.org/IOcularisService/GetAuditUsersResponse")]
        OCAdapter.OCService.AuditUserInfo[] GetAuditUsers(string ugName, bool isAdmin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAuditUserGroups", ReplyAction="http://tempuri.org/IOcularisService/GetAuditUserGroupsResponse")]
        OCAdapter.OCService.AuditUserGroupInfo[] GetAuditUserGroups(string ugName, string uName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetServers", ReplyAction="http://tempuri.org/IOcularisService/GetServersResponse")]
        OCAdapter.OCService.ServerInfo[] GetServers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateSource", ReplyAction="http://tempuri.org/IOcularisService/UpdateSourceResponse")]
        void UpdateSource(OCAdapter.OCService.SourceInfo source, bool isLicensed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetServersForDisplay", ReplyAction="http://tempuri.org/IOcularisService/GetServersForDisplayResponse")]
        OCAdapter.OCService.ServerInfo[] GetServersForDisplay();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddServer", ReplyAction="http://tempuri.org/IOcularisService/AddServerResponse")]
        OCAdapter.OCService.ServerCommandContracts.AddResult AddServer(OCAdapter.OCService.ServerCommandContracts.ServerData serverData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteServer", ReplyAction="http://tempuri.org/IOcularisService/DeleteServerResponse")]
        void DeleteServer(int serverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateServer", ReplyAction="http://tempuri.org/IOcularisService/UpdateServerResponse")]
        void UpdateServer(int serverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/EditServer", ReplyAction="http://tempuri.org/IOcularisService/EditServerResponse")]
        void EditServer(OCAdapter.OCService.ServerInfo serverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateInternalAddressToServer", ReplyAction="http://tempuri.org/IOcularisService/UpdateInternalAddressToServerResponse")]
        void UpdateInternalAddressToServer(OCAdapter.OCService.InternalAddressToServerInfo internalAddressToServerInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceByID", ReplyAction="http://tempuri.org/IOcularisService/GetSourceByIDResponse")]
        OCAdapter.OCService.SourceInfo GetSourceByID(int sourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceByGUID", ReplyAction="http://tempuri.org/IOcularisService/GetSourceByGUIDResponse")]
        OCAdapter.OCService.SourceInfo GetSourceByGUID(string sourceGUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSource", ReplyAction="http://tempuri.org/IOcularisService/DeleteSourceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OCAdapter.OCService.ForeignKeyFault), Action="http://tempuri.org/IOcularisService/DeleteSourceForeignKeyFaultFault", Name="ForeignKeyFault", Namespace="http://schemas.datacontract.org/2004/07/")]
        void DeleteSource(int sourceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetPrivacyMaskByID", ReplyAction="http://tempuri.org/IOcularisService/GetPrivacyMaskByIDResponse")]
        OCAdapter.OCService.MaskInfo GetPrivacyMaskByID(int maskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeletePrivacyMask", ReplyAction="http://tempuri.org/IOcularisService/DeletePrivacyMaskResponse")]
        void DeletePrivacyMask(int maskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddPrivacyMask", ReplyAction="http://tempuri.org/IOcularisService/AddPrivacyMaskResponse")]
        void AddPrivacyMask(int camID, string polyVert, bool isOcMask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdatePrivacyMask", ReplyAction="http://tempuri.org/IOcularisService/UpdatePrivacyMaskResponse")]
        void UpdatePrivacyMask(int maskID, string polyVert);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetLicensedCamerasForServers", ReplyAction="http://tempuri.org/IOcularisService/GetLicensedCamerasForServersResponse")]
        OCAdapter.OCService.ServerInfo[] GetLicensedCamerasForServers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetIPPools", ReplyAction="http://tempuri.org/IOcularisService/GetIPPoolsResponse")]
        OCAdapter.OCService.IPPoolsInfo[] GetIPPools();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteIPPoolByID", ReplyAction="http://tempuri.org/IOcularisService/DeleteIPPoolByIDResponse")]
        void DeleteIPPoolByID(int ipPoolID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddIPPool", ReplyAction="http://tempuri.org/IOcularisService/AddIPPoolResponse")]
        int AddIPPool(OCAdapter.OCService.IPPoolsInfo ipPool);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateIPPool", ReplyAction="http://tempuri.org/IOcularisService/UpdateIPPoolResponse")]
        void UpdateIPPool(OCAdapter.OCService.IPPoolsInfo ipPool);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetIPAddressEntriesByPoolID", ReplyAction="http://tempuri.org/IOcularisService/GetIPAddressEntriesByPoolIDResponse")]
        OCAdapter.OCService.IPAddressEntryInfo[] GetIPAddressEntriesByPoolID(int poolID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteIPAddressEntryByID", ReplyAction="http://tempuri.org/IOcularisService/DeleteIPAddressEntryByIDResponse")]
        void DeleteIPAddressEntryByID(int ipAddressEntryID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddIPAddressEntry", ReplyAction="http://tempuri.org/IOcularisService/AddIPAddressEntryResponse")]
        int AddIPAddressEntry(OCAdapter.OCService.IPAddressEntryInfo ipAddressEntry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateIPAddressEntry", ReplyAction="http://tempuri.org/IOcularisService/UpdateIPAddressEntryResponse")]
        void UpdateIPAddressEntry(OCAdapter.OCService.IPAddressEntryInfo ipAddressEntry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetInternalNetworkAddresses", ReplyAction="http://tempuri.org/IOcularisService/GetInternalNetworkAddressesResponse")]
        OCAdapter.OCService.InternalNetworkAddressInfo[] GetInternalNetworkAddresses();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddInternalNetworkAddress", ReplyAction="http://tempuri.org/IOcularisService/AddInternalNetworkAddressResponse")]
        int AddInternalNetworkAddress(OCAdapter.OCService.InternalNetworkAddressInfo internalAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateInternalNetworkAddress", ReplyAction="http://tempuri.org/IOcularisService/UpdateInternalNetworkAddressResponse")]
        void UpdateInternalNetworkAddress(OCAdapter.OCService.InternalNetworkAddressInfo internalAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteInternalNetworkByID", ReplyAction="http://tempuri.org/IOcularisService/DeleteInternalNetworkByIDResponse")]
        void DeleteInternalNetworkByID(int internalAddressID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetInternalAddressToServers", ReplyAction="http://tempuri.org/IOcularisService/GetInternalAddressToServersResponse")]
        OCAdapter.OCService.InternalAddressToServerInfo[] GetInternalAddressToServers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetInternalAddressToServersByServerID", ReplyAction="http://tempuri.org/IOcularisService/GetInternalAddressToServersByServerIDR" +
            "esponse")]
        OCAdapter.OCService.InternalAddressToServerInfo[] GetInternalAddressToServersByServerID(int serverID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddInternalAddressToServer", ReplyAction="http://tempuri.org/IOcularisService/AddInternalAddressToServerResponse")]
        int AddInternalAddressToServer(OCAdapter.OCService.InternalAddressToServerInfo internalAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateCamera", ReplyAction="http://tempuri.org/IOcularisService/UpdateCameraResponse")]
        void UpdateCamera(OCAdapter.OCService.CameraInfo cameraInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCameraFilters", ReplyAction="http://tempuri.org/IOcularisService/GetCameraFiltersResponse")]
        OCAdapter.OCService.CameraFilterInfo[] GetCameraFilters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddCameraFilter", ReplyAction="http://tempuri.org/IOcularisService/AddCameraFilterResponse")]
        int AddCameraFilter(OCAdapter.OCService.CameraFilterInfo cameraFilerInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteCameraFilter", ReplyAction="http://tempuri.org/IOcularisService/DeleteCameraFilterResponse")]
        void DeleteCameraFilter(int cameraFilterID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateAlert", ReplyAction="http://tempuri.org/IOcularisService/UpdateAlertResponse")]
        int UpdateAlert(OCAdapter.OCService.AlertInfo alertInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteAlert", ReplyAction="http://tempuri.org/IOcularisService/DeleteAlertResponse")]
        bool DeleteAlert(OCAdapter.OCService.AlertInfo alertInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetLensTypes", ReplyAction="http://tempuri.org/IOcularisService/GetLensTypesResponse")]
        OCAdapter.OCService.LensTypeInfo[] GetLensTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetDewarpingTypes", ReplyAction="http://tempuri.org/IOcularisService/GetDewarpingTypesResponse")]
        OCAdapter.OCService.DewarpingTypeInfo[] GetDewarpingTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAssociations", ReplyAction="http://tempuri.org/IOcularisService/GetAssociationsResponse")]
        OCAdapter.OCService.SourceAssociationInfo GetAssociations(int Parent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddAssociation", ReplyAction="http://tempuri.org/IOcularisService/AddAssociationResponse")]
        void AddAssociation(int Parent, int Child);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/RemoveAssociation", ReplyAction="http://tempuri.org/IOcularisService/RemoveAssociationResponse")]
        void RemoveAssociation(int Parent, int Child);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetCameraGroups", ReplyAction="http://tempuri.org/IOcularisService/GetCameraGroupsResponse")]
        OCAdapter.OCService.CameraGroupInfo[] GetCameraGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddCameraGroup", ReplyAction="http://tempuri.org/IOcularisService/AddCameraGroupResponse")]
        int AddCameraGroup(OCAdapter.OCService.CameraGroupInfo cameraGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteCameraGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteCameraGroupResponse")]
        void DeleteCameraGroup(int cameraGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateCameraGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdateCameraGroupResponse")]
        void UpdateCameraGroup(OCAdapter.OCService.CameraGroupInfo cameraGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetSourceToCameraGroups", ReplyAction="http://tempuri.org/IOcularisService/GetSourceToCameraGroupsResponse")]
        OCAdapter.OCService.SourceToCameraGroupInfo[] GetSourceToCameraGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteSourceToCameraGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteSourceToCameraGroupResponse")]
        void DeleteSourceToCameraGroup(int sourceToCameraGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddSourceToCameraGroup", ReplyAction="http://tempuri.org/IOcularisService/AddSourceToCameraGroupResponse")]
        int AddSourceToCameraGroup(OCAdapter.OCService.SourceToCameraGroupInfo sourceToCameraGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateAssociationList", ReplyAction="http://tempuri.org/IOcularisService/UpdateAssociationListResponse")]
        void UpdateAssociationList(int ServerID, OCAdapter.OCService.SourceAssociationInfo[] associations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetAssociationList", ReplyAction="http://tempuri.org/IOcularisService/GetAssociationListResponse")]
        OCAdapter.OCService.ServerAssociation[] GetAssociationList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetHardwareDevices", ReplyAction="http://tempuri.org/IOcularisService/GetHardwareDevicesResponse")]
        OCAdapter.OCService.HardwareDeviceInfo[] GetHardwareDevices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateHardwareDevice", ReplyAction="http://tempuri.org/IOcularisService/UpdateHardwareDeviceResponse")]
        void UpdateHardwareDevice(OCAdapter.OCService.HardwareDeviceInfo device, bool isLicensed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteHardwareDevice", ReplyAction="http://tempuri.org/IOcularisService/DeleteHardwareDeviceResponse")]
        void DeleteHardwareDevice(int ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserGroups", ReplyAction="http://tempuri.org/IOcularisService/GetUserGroupsResponse")]
        OCAdapter.OCService.UserGroupInfo[] GetUserGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddUserGroup", ReplyAction="http://tempuri.org/IOcularisService/AddUserGroupResponse")]
        int AddUserGroup(OCAdapter.OCService.UserGroupInfo userGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteUserGroup", ReplyAction="http://tempuri.org/IOcularisService/DeleteUserGroupResponse")]
        void DeleteUserGroup(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateUserGroup", ReplyAction="http://tempuri.org/IOcularisService/UpdateUserGroupResponse")]
        void UpdateUserGroup(OCAdapter.OCService.UserGroupInfo userGroupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddUser", ReplyAction="http://tempuri.org/IOcularisService/AddUserResponse")]
        int AddUser(OCAdapter.OCService.UserInfo userInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteUser", ReplyAction="http://tempuri.org/IOcularisService/DeleteUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(OCAdapter.OCService.ForeignKeyFault), Action="http://tempuri.org/IOcularisService/DeleteUserForeignKeyFaultFault", Name="ForeignKeyFault", Namespace="http://schemas.datacontract.org/2004/07/")]
        void DeleteUser(int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateUser", ReplyAction="http://tempuri.org/IOcularisService/UpdateUserResponse")]
        void UpdateUser(OCAdapter.OCService.UserInfo userInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddUserGroupToSite", ReplyAction="http://tempuri.org/IOcularisService/AddUserGroupToSiteResponse")]
        int AddUserGroupToSite(OCAdapter.OCService.UserGroupToSiteInfo userGroupToSiteInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteUserGroupToSite", ReplyAction="http://tempuri.org/IOcularisService/DeleteUserGroupToSiteResponse")]
        void DeleteUserGroupToSite(int userGroupToSiteID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserGroupToSiteByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetUserGroupToSiteByUserGroupIDResponse")]
        OCAdapter.OCService.UserGroupToSiteInfo[] GetUserGroupToSiteByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserGroupSourcePrivilegesByUserGroupID", ReplyAction="http://tempuri.org/IOcularisService/GetUserGroupSourcePrivilegesByUserGroupIDRespo" +
            "nse")]
        OCAdapter.OCService.UserGroupSourcePrivilegeInfo[] GetUserGroupSourcePrivilegesByUserGroupID(int userGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserGroupSourcePrivileges", ReplyAction="http://tempuri.org/IOcularisService/GetUserGroupSourcePrivilegesResponse")]
        OCAdapter.OCService.UserGroupSourcePrivilegeInfo[] GetUserGroupSourcePrivileges();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/AddUserGroupSourcePrivilege", ReplyAction="http://tempuri.org/IOcularisService/AddUserGroupSourcePrivilegeResponse")]
        int AddUserGroupSourcePrivilege(OCAdapter.OCService.UserGroupSourcePrivilegeInfo userGroupSourcePrivilegeInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/DeleteUserGroupSourcePrivilege", ReplyAction="http://tempuri.org/IOcularisService/DeleteUserGroupSourcePrivilegeRespon" +
            "se")]
        void DeleteUserGroupSourcePrivilege(int userGroupSourcePrivilegeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/UpdateUserGroupSourcePrivilege", ReplyAction="http://tempuri.org/IOcularisService/UpdateUserGroupSourcePrivilegeRespon" +
            "se")]
        void UpdateUserGroupSourcePrivilege(OCAdapter.OCService.UserGroupSourcePrivilegeInfo userGroupSourcePrivilegeInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOcularisService/GetUserID", ReplyAction="http://tempuri.org/IOcularisService/GetUserIDResponse")]
        int GetUserID();
    }
}
