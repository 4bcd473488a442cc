namespace OCAdapter.OCService {
    using OCAdapter = global::OCAdapter;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OcularisServiceClient : System.ServiceModel.ClientBase<OCAdapter.OCService.IOcularisService>, OCAdapter.OCService.IOcularisService {
        
        public OcularisServiceClient() {
        }
        
        public OcularisServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OcularisServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OcularisServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OcularisServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OCAdapter.OCService.SystemStatusInfo GetSystemStatus(int id) {
            return base.Channel.GetSystemStatus(id);
        }
        
        public OCAdapter.OCService.SystemStatusInfo[] GetSystemStatusInfos() {
            return base.Channel.GetSystemStatusInfos();
        }
        
        public void SetStatusEventsState(bool state) {
            base.Channel.SetStatusEventsState(state);
        }
        
        public System.Collections.Generic.Dictionary<int, int> GetSourceMappings() {
            return base.Channel.GetSourceMappings();
        }
        
        public void RemoveSourceMappings(int[] mapFromIDs) {
            base.Channel.RemoveSourceMappings(mapFromIDs);
        }
        
        public void AddSourceMappings(System.Collections.Generic.Dictionary<int, int> additions) {
            base.Channel.AddSourceMappings(additions);
        }
        
        public void UpdateSourceMappings(System.Collections.Generic.Dictionary<int, int> updates) {
            base.Channel.UpdateSourceMappings(updates);
        }
        
        public void UpgradeToPermanentMapping(int[] sourceIDs) {
            base.Channel.UpgradeToPermanentMapping(sourceIDs);
        }
        
        public OCAdapter.OCService.CameraStreamClassificationInfo[] GetStreamClassifications() {
            return base.Channel.GetStreamClassifications();
        }
        
        public void UpdateCarouselToCameraStreamClassification(int carouselID, int classificationID) {
            base.Channel.UpdateCarouselToCameraStreamClassification(carouselID, classificationID);
        }
        
        public void UpdateMapPin(OCAdapter.OCService.MapPinInfo mapPinInfo) {
            base.Channel.UpdateMapPin(mapPinInfo);
        }
        
        public OCAdapter.OCService.MapShortcutInfo[] GetMapShortcuts() {
            return base.Channel.GetMapShortcuts();
        }
        
        public OCAdapter.OCService.MapShortcutInfo[] GetMapShortcutsByMapLayoutIDUserGroupID(int mapLayoutID, int userGroupID) {
            return base.Channel.GetMapShortcutsByMapLayoutIDUserGroupID(mapLayoutID, userGroupID);
        }
        
        public OCAdapter.OCService.MapShortcutInfo[] GetMapShortcutsByUserGroupID(int userGroupID) {
            return base.Channel.GetMapShortcutsByUserGroupID(userGroupID);
        }
        
        public int AddMapShortcut(OCAdapter.OCService.MapShortcutInfo mapShortcutInfo) {
            return base.Channel.AddMapShortcut(mapShortcutInfo);
        }
        
        public void DeleteMapShortcut(int mapShortcutID) {
            base.Channel.DeleteMapShortcut(mapShortcutID);
        }
        
        public void DeleteMapShortcutByUserGroupIDMapLayoutIDMapPinID(int userGroupID, int mapLayoutID, int mapPinID) {
            base.Channel.DeleteMapShortcutByUserGroupIDMapLayoutIDMapPinID(userGroupID, mapLayoutID, mapPinID);
        }
        
        public void UpdateMapShortcut(OCAdapter.OCService.MapShortcutInfo mapShortcutInfo) {
            base.Channel.UpdateMapShortcut(mapShortcutInfo);
        }
        
        public OCAdapter.OCService.SourceToMapLayoutInfo[] GetSourceToMapLayout() {
            return base.Channel.GetSourceToMapLayout();
        }
        
        public void DeleteSourceToMapLayout(int sourceToMapLayoutID) {
            base.Channel.DeleteSourceToMapLayout(sourceToMapLayoutID);
        }
        
        public int AddSourceToMapLayout(OCAdapter.OCService.SourceToMapLayoutInfo sourceToMapLayoutInfo) {
            return base.Channel.AddSourceToMapLayout(sourceToMapLayoutInfo);
        }
        
        public void UpdateSourceToMapLayout(OCAdapter.OCService.SourceToMapLayoutInfo sourceToMapLayoutInfo) {
            base.Channel.UpdateSourceToMapLayout(sourceToMapLayoutInfo);
        }
        
        public OCAdapter.OCService.ViewToMapLayoutInfo[] GetViewToMapLayout() {
            return base.Channel.GetViewToMapLayout();
        }
        
        public void DeleteViewToMapLayout(int viewToMapLayoutID) {
            base.Channel.DeleteViewToMapLayout(viewToMapLayoutID);
        }
        
        public int AddViewToMapLayout(OCAdapter.OCService.ViewToMapLayoutInfo viewToMapLayoutInfo) {
            return base.Channel.AddViewToMapLayout(viewToMapLayoutInfo);
        }
        
        public void UpdateViewToMapLayout(OCAdapter.OCService.ViewToMapLayoutInfo viewToMapLayoutInfo) {
            base.Channel.UpdateViewToMapLayout(viewToMapLayoutInfo);
        }
        
        public OCAdapter.OCService.PolygonToMapLayoutInfo[] GetPolygonToMapLayout() {
            return base.Channel.GetPolygonToMapLayout();
        }
        
        public void DeletePolygonToMapLayout(int polygonToMapLayoutID) {
            base.Channel.DeletePolygonToMapLayout(polygonToMapLayoutID);
        }
        
        public int AddPolygonToMapLayout(OCAdapter.OCService.PolygonToMapLayoutInfo polygonToMapLayoutInfo, int mapPinID) {
            return base.Channel.AddPolygonToMapLayout(polygonToMapLayoutInfo, mapPinID);
        }
        
        public void UpdatePolygonToMapLayout(OCAdapter.OCService.PolygonToMapLayoutInfo polygonToMapLayoutInfo) {
            base.Channel.UpdatePolygonToMapLayout(polygonToMapLayoutInfo);
        }
        
        public OCAdapter.OCService.BookmarkInfo[] GetBookmarks() {
            return base.Channel.GetBookmarks();
        }
        
        public OCAdapter.OCService.BookmarkInfo[] GetBookmarksByCaseID(int caseID) {
            return base.Channel.GetBookmarksByCaseID(caseID);
        }
        
        public void DeleteBookmark(int bookmarkID) {
            base.Channel.DeleteBookmark(bookmarkID);
        }
        
        public void DeleteBookmarkFile(int bookmarkFileID) {
            base.Channel.DeleteBookmarkFile(bookmarkFileID);
        }
        
        public bool CreateBookmarkThumb(byte[] thumb, string strGUID) {
            return base.Channel.CreateBookmarkThumb(thumb, strGUID);
        }
        
        public int AddBookmark(OCAdapter.OCService.BookmarkInfo bookmarkInfo) {
            return base.Channel.AddBookmark(bookmarkInfo);
        }
        
        public int AddBookmarkFile(OCAdapter.OCService.BookmarkFileInfo bookmarkFileInfo, byte[] thumb) {
            return base.Channel.AddBookmarkFile(bookmarkFileInfo, thumb);
        }
        
        public int AddTagToBookmark(OCAdapter.OCService.TagToBookmarkInfo tagToBookmarkInfo) {
            return base.Channel.AddTagToBookmark(tagToBookmarkInfo);
        }
        
        public OCAdapter.OCService.TagInfo[] GetTags() {
            return base.Channel.GetTags();
        }
        
        public int AddTag(OCAdapter.OCService.TagInfo tagInfo) {
            return base.Channel.AddTag(tagInfo);
        }
        
        public void DeleteTag(int tagID) {
            base.Channel.DeleteTag(tagID);
        }
        
        public void UpdateTag(OCAdapter.OCService.TagInfo tagInfo) {
            base.Channel.UpdateTag(tagInfo);
        }
        
        public OCAdapter.OCService.CaseInfo[] GetCases() {
            return base.Channel.GetCases();
        }
        
        public int AddCase(OCAdapter.OCService.CaseInfo caseInfo) {
            return base.Channel.AddCase(caseInfo);
        }
        
        public void DeleteCase(int caseID) {
            base.Channel.DeleteCase(caseID);
        }
        
        public void UpdateCase(OCAdapter.OCService.CaseInfo caseInfo) {
            base.Channel.UpdateCase(caseInfo);
        }
        
        public OCAdapter.OCService.ClassificationInfo[] GetClassifications() {
            return base.Channel.GetClassifications();
        }
        
        public int AddClassification(OCAdapter.OCService.ClassificationInfo classificationInfo) {
            return base.Channel.AddClassification(classificationInfo);
        }
        
        public void DeleteClassification(int classificationID) {
            base.Channel.DeleteClassification(classificationID);
        }
        
        public void UpdateClassification(OCAdapter.OCService.ClassificationInfo classificationInfo) {
            base.Channel.UpdateClassification(classificationInfo);
        }
        
        public OCAdapter.OCService.SiteInfo[] GetSites() {
            return base.Channel.GetSites();
        }
        
        public int AddSite(OCAdapter.OCService.SiteInfo siteInfo) {
            return base.Channel.AddSite(siteInfo);
        }
        
        public void DeleteSite(int siteID) {
            base.Channel.DeleteSite(siteID);
        }
        
        public void UpdateSite(OCAdapter.OCService.SiteInfo siteInfo) {
            base.Channel.UpdateSite(siteInfo);
        }
        
        public int AddStation(OCAdapter.OCService.StationInfo stationInfo) {
            return base.Channel.AddStation(stationInfo);
        }
        
        public void DeleteStation(int stationID) {
            base.Channel.DeleteStation(stationID);
        }
        
        public void UpdateStation(OCAdapter.OCService.StationInfo stationInfo) {
            base.Channel.UpdateStation(stationInfo);
        }
        
        public void JoinSite(OCAdapter.OCService.StationInfo stationInfo, int SiteID) {
            base.Channel.JoinSite(stationInfo, SiteID);
        }
        
        public void LeaveSite(OCAdapter.OCService.StationInfo stationInfo, int SiteID) {
            base.Channel.LeaveSite(stationInfo, SiteID);
        }
        
        public OCAdapter.OCService.SiteToDistributionGroupInfo[] GetSiteToDistributionGroups() {
            return base.Channel.GetSiteToDistributionGroups();
        }
        
        public int AddSiteToDistributionGroup(OCAdapter.OCService.SiteToDistributionGroupInfo info) {
            return base.Channel.AddSiteToDistributionGroup(info);
        }
        
        public void RemoveSiteFromDistributionGroupByID(int id) {
            base.Channel.RemoveSiteFromDistributionGroupByID(id);
        }
        
        public void RemoveSiteFromDistributionGroup(int siteID, int dgId) {
            base.Channel.RemoveSiteFromDistributionGroup(siteID, dgId);
        }
        
        public System.Drawing.Bitmap GetSnapshot(string url) {
            return base.Channel.GetSnapshot(url);
        }
        
        public System.Drawing.Bitmap GetSizedSnapshot(string url, int width, int height) {
            return base.Channel.GetSizedSnapshot(url, width, height);
        }
        
        public void SaveSnapshot(string imageID, System.Drawing.Bitmap image) {
            base.Channel.SaveSnapshot(imageID, image);
        }
        
        public OCAdapter.OCService.MetadataServerInfo[] GetMetadataServers() {
            return base.Channel.GetMetadataServers();
        }
        
        public void DeleteMetadataServerByID(int metadataServerID) {
            base.Channel.DeleteMetadataServerByID(metadataServerID);
        }
        
        public OCAdapter.OCService.MetadataServerToSourceInfo[] GetMetadataServerToSources() {
            return base.Channel.GetMetadataServerToSources();
        }
        
        public int AddMetadataServerToSource(OCAdapter.OCService.MetadataServerToSourceInfo metadataServerToSourceInfo) {
            return base.Channel.AddMetadataServerToSource(metadataServerToSourceInfo);
        }
        
        public void DeleteMetadataServerToSource(int metadataServerToSourceID) {
            base.Channel.DeleteMetadataServerToSource(metadataServerToSourceID);
        }
        
        public OCAdapter.OCService.LicenseKeyInfo GetLicenseKeys() {
            return base.Channel.GetLicenseKeys();
        }
        
        public bool IsCurrentPlanValid(System.DateTimeOffset expirationDate) {
            return base.Channel.IsCurrentPlanValid(expirationDate);
        }
        
        public bool IsSubscriptionLicenseValid() {
            return base.Channel.IsSubscriptionLicenseValid();
        }
        
        public OCAdapter.OCService.ServiceDTOs.DataContracts.HDISRegisterResult RegisterChannel(System.Guid system, string channel) {
            return base.Channel.RegisterChannel(system, channel);
        }
        
        public OCAdapter.OCService.ServiceDTOs.DataContracts.HDISRegisterResult DeRegisterChannel(System.Guid system, string channel) {
            return base.Channel.DeRegisterChannel(system, channel);
        }
        
        public OCAdapter.OCService.SystemInfoInfo[] GetSystemInfo() {
            return base.Channel.GetSystemInfo();
        }
        
        public OCAdapter.OCService.SystemInfoInfo GetSystemInfoByName(string name) {
            return base.Channel.GetSystemInfoByName(name);
        }
        
        public int AddSystemInfo(OCAdapter.OCService.SystemInfoInfo systemInfo) {
            return base.Channel.AddSystemInfo(systemInfo);
        }
        
        public void UpdateSystemInfoByName(OCAdapter.OCService.SystemInfoInfo systemInfo) {
            base.Channel.UpdateSystemInfoByName(systemInfo);
        }
        
        public void DeleteSystemInfoByName(string name) {
            base.Channel.DeleteSystemInfoByName(name);
        }
        
        public string GetCameraValueByKeyName(string cameraGuid, string name) {
            return base.Channel.GetCameraValueByKeyName(cameraGuid, name);
        }
        
        public int SetCameraValueByKeyName(string cameraGuid, string name, string value) {
            return base.Channel.SetCameraValueByKeyName(cameraGuid, name, value);
        }
        
        public OCAdapter.OCService.CameraMiscInfo[] GetCameraValuesByKeyNames(string cameraGuid, string[] names) {
            return base.Channel.GetCameraValuesByKeyNames(cameraGuid, names);
        }
        
        public string GetServerValueByKeyName(string serverGuid, string name) {
            return base.Channel.GetServerValueByKeyName(serverGuid, name);
        }
        
        public int SetServerValueByKeyName(string serverGuid, string name, string value) {
            return base.Channel.SetServerValueByKeyName(serverGuid, name, value);
        }
        
        public OCAdapter.OCService.ServerMiscInfo[] GetServerValuesByKeyNames(string serverGuid, string[] names) {
            return base.Channel.GetServerValuesByKeyNames(serverGuid, names);
        }
        
        public OCAdapter.OCService.AssetInfo[] GetAssets() {
            return base.Channel.GetAssets();
        }
        
        public int[] GetAssetsUsed() {
            return base.Channel.GetAssetsUsed();
        }
        
        public int AddAsset(OCAdapter.OCService.AssetInfo assetInfo) {
            return base.Channel.AddAsset(assetInfo);
        }
        
        public void UpdateAsset(OCAdapter.OCService.AssetInfo assetInfo) {
            base.Channel.UpdateAsset(assetInfo);
        }
        
        public void DeleteAsset(int assetID) {
            base.Channel.DeleteAsset(assetID);
        }
        
        public string CreateAudioAsset(string fileGUID, string name) {
            return base.Channel.CreateAudioAsset(fileGUID, name);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetDewarpingPluginFiles() {
            return base.Channel.GetDewarpingPluginFiles();
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetDewarpingPluginFilesByWinVer(bool bIs64Bit) {
            return base.Channel.GetDewarpingPluginFilesByWinVer(bIs64Bit);
        }
        
        public int AddActionToDistributionGroup(OCAdapter.OCService.EventSinkActionToDistributionGroupInfo actionToDistGroup) {
            return base.Channel.AddActionToDistributionGroup(actionToDistGroup);
        }
        
        public void RemoveActionFromDistributionGroupByID(int id) {
            base.Channel.RemoveActionFromDistributionGroupByID(id);
        }
        
        public void RemoveActionFromDistributionGroup(int actionId, int dgId) {
            base.Channel.RemoveActionFromDistributionGroup(actionId, dgId);
        }
        
        public bool TestSinkAction(OCAdapter.OCService.EventSinkActionInfo action) {
            return base.Channel.TestSinkAction(action);
        }
        
        public OCAdapter.OCService.ViewGroupInfo[] GetViewGroups() {
            return base.Channel.GetViewGroups();
        }
        
        public OCAdapter.OCService.ViewGroupInfo[] GetViewGroupByUserGroupID(int userGroupID) {
            return base.Channel.GetViewGroupByUserGroupID(userGroupID);
        }
        
        public int GetUserGroupIDForAViewGroup(int viewGroupID) {
            return base.Channel.GetUserGroupIDForAViewGroup(viewGroupID);
        }
        
        public OCAdapter.OCService.ViewInfo[] GetViewsByViewGroupID(int viewGroupID) {
            return base.Channel.GetViewsByViewGroupID(viewGroupID);
        }
        
        public int AddViewGroup(OCAdapter.OCService.ViewGroupInfo viewGroupInfo) {
            return base.Channel.AddViewGroup(viewGroupInfo);
        }
        
        public void DeleteViewGroup(int viewGroupID) {
            base.Channel.DeleteViewGroup(viewGroupID);
        }
        
        public void UpdateViewGroup(OCAdapter.OCService.ViewGroupInfo viewGroupInfo) {
            base.Channel.UpdateViewGroup(viewGroupInfo);
        }
        
        public OCAdapter.OCService.ViewInfo GetViewByID(int viewID) {
            return base.Channel.GetViewByID(viewID);
        }
        
        public int AddView(OCAdapter.OCService.ViewInfo viewInfo) {
            return base.Channel.AddView(viewInfo);
        }
        
        public void DeleteView(int viewID) {
            base.Channel.DeleteView(viewID);
        }
        
        public bool CanDeleteView(int viewID) {
            return base.Channel.CanDeleteView(viewID);
        }
        
        public void UpdateView(OCAdapter.OCService.ViewInfo viewInfo) {
            base.Channel.UpdateView(viewInfo);
        }
        
        public void AddViewAugaInfo(string AugaInfo, int ID) {
            base.Channel.AddViewAugaInfo(AugaInfo, ID);
        }
        
        public int AddViewPane(OCAdapter.OCService.ViewPaneInfo viewPaneInfo) {
            return base.Channel.AddViewPane(viewPaneInfo);
        }
        
        public void UpdateViewPane(OCAdapter.OCService.ViewPaneInfo viewPaneInfo) {
            base.Channel.UpdateViewPane(viewPaneInfo);
        }
        
        public void DeleteViewPane(int viewPaneID) {
            base.Channel.DeleteViewPane(viewPaneID);
        }
        
        public int AddViewCarousel(OCAdapter.OCService.ViewCarouselInfo viewCarouselInfo) {
            return base.Channel.AddViewCarousel(viewCarouselInfo);
        }
        
        public void DeleteViewCarousel(int viewCarouselID) {
            base.Channel.DeleteViewCarousel(viewCarouselID);
        }
        
        public void UpdateViewCarousel(OCAdapter.OCService.ViewCarouselInfo viewCarouselInfo) {
            base.Channel.UpdateViewCarousel(viewCarouselInfo);
        }
        
        public int AddSourceToViewCarousel(OCAdapter.OCService.SourceToViewCarouselInfo sourceToViewCarouselInfo) {
            return base.Channel.AddSourceToViewCarousel(sourceToViewCarouselInfo);
        }
        
        public void DeleteSourceToViewCarousel(int sourceToViewCarouselID) {
            base.Channel.DeleteSourceToViewCarousel(sourceToViewCarouselID);
        }
        
        public void UpdateSourceToViewCarousel(OCAdapter.OCService.SourceToViewCarouselInfo sourceToViewCarouselInfo) {
            base.Channel.UpdateSourceToViewCarousel(sourceToViewCarouselInfo);
        }
        
        public int AddCameraFailover(OCAdapter.OCService.CameraFailoverInfo cameraFailoverInfo) {
            return base.Channel.AddCameraFailover(cameraFailoverInfo);
        }
        
        public OCAdapter.OCService.CameraFailoverInfo GetCameraFailoversBySourceID(int sourceID) {
            return base.Channel.GetCameraFailoversBySourceID(sourceID);
        }
        
        public OCAdapter.OCService.SourceToCameraFailoverInfo[] GetSourceToCameraFailoversByServerID(int serverID) {
            return base.Channel.GetSourceToCameraFailoversByServerID(serverID);
        }
        
        public OCAdapter.OCService.SourceToCameraFailoverInfo[] GetSourceToCameraFailoversBySourceID(int sourceID) {
            return base.Channel.GetSourceToCameraFailoversBySourceID(sourceID);
        }
        
        public void DeleteCameraFailover(int cameraFailoverID) {
            base.Channel.DeleteCameraFailover(cameraFailoverID);
        }
        
        public void UpdateCameraFailover(OCAdapter.OCService.CameraFailoverInfo cameraFailoverInfo) {
            base.Channel.UpdateCameraFailover(cameraFailoverInfo);
        }
        
        public int AddSourceToCameraFailover(OCAdapter.OCService.SourceToCameraFailoverInfo sourceToCameraFailoverInfo) {
            return base.Channel.AddSourceToCameraFailover(sourceToCameraFailoverInfo);
        }
        
        public void DeleteSourceToCameraFailover(int sourceToCameraFailoverID) {
            base.Channel.DeleteSourceToCameraFailover(sourceToCameraFailoverID);
        }
        
        public void UpdateSourceToCameraFailover(OCAdapter.OCService.SourceToCameraFailoverInfo sourceToCameraFailoverInfo) {
            base.Channel.UpdateSourceToCameraFailover(sourceToCameraFailoverInfo);
        }
        
        public int AddViewHotSpot(OCAdapter.OCService.ViewHotSpotInfo viewHotSpotInfo) {
            return base.Channel.AddViewHotSpot(viewHotSpotInfo);
        }
        
        public void DeleteViewHotSpot(int viewHotSpotID) {
            base.Channel.DeleteViewHotSpot(viewHotSpotID);
        }
        
        public void UpdateViewHotSpot(OCAdapter.OCService.ViewHotSpotInfo viewHotSpotInfo) {
            base.Channel.UpdateViewHotSpot(viewHotSpotInfo);
        }
        
        public int AddViewPushVideoGroup(OCAdapter.OCService.ViewPushVideoGroupInfo viewPushVideoGroupInfo) {
            return base.Channel.AddViewPushVideoGroup(viewPushVideoGroupInfo);
        }
        
        public void DeleteViewPushVideoGroup(int viewPushVideoGroupID) {
            base.Channel.DeleteViewPushVideoGroup(viewPushVideoGroupID);
        }
        
        public void UpdateViewPushVideoGroup(OCAdapter.OCService.ViewPushVideoGroupInfo viewPushVideoGroupInfo) {
            base.Channel.UpdateViewPushVideoGroup(viewPushVideoGroupInfo);
        }
        
        public int AddViewPushVideo(OCAdapter.OCService.ViewPushVideoInfo viewPushVideoInfo) {
            return base.Channel.AddViewPushVideo(viewPushVideoInfo);
        }
        
        public void DeleteViewPushVideo(int viewPushVideoID) {
            base.Channel.DeleteViewPushVideo(viewPushVideoID);
        }
        
        public void UpdateViewPushVideo(OCAdapter.OCService.ViewPushVideoInfo viewPushVideoInfo) {
            base.Channel.UpdateViewPushVideo(viewPushVideoInfo);
        }
        
        public int AddViewWebPageImage(OCAdapter.OCService.ViewWebPageImageInfo viewWebPageImageInfo) {
            return base.Channel.AddViewWebPageImage(viewWebPageImageInfo);
        }
        
        public void DeleteViewWebPageImage(int viewWebPageImageID) {
            base.Channel.DeleteViewWebPageImage(viewWebPageImageID);
        }
        
        public void UpdateViewWebPageImage(OCAdapter.OCService.ViewWebPageImageInfo viewWebPageImageInfo) {
            base.Channel.UpdateViewWebPageImage(viewWebPageImageInfo);
        }
        
        public int AddViewBlackScreen(OCAdapter.OCService.ViewBlackScreenInfo viewBlackScreenInfo) {
            return base.Channel.AddViewBlackScreen(viewBlackScreenInfo);
        }
        
        public void DeleteViewBlackScreen(int viewBlackScreenID) {
            base.Channel.DeleteViewBlackScreen(viewBlackScreenID);
        }
        
        public void UpdateViewBlackScreen(OCAdapter.OCService.ViewBlackScreenInfo viewBlackScreenInfo) {
            base.Channel.UpdateViewBlackScreen(viewBlackScreenInfo);
        }
        
        public OCAdapter.OCService.ViewTypeInfo[] GetViewTypes() {
            return base.Channel.GetViewTypes();
        }
        
        public OCAdapter.OCService.MapInfo CreateMap(string fileGUID, string name) {
            return base.Channel.CreateMap(fileGUID, name);
        }
        
        public OCAdapter.OCService.ExtensionTypeInfo[] GetExtensionTypes() {
            return base.Channel.GetExtensionTypes();
        }
        
        public OCAdapter.OCService.MapInfo[] GetMaps() {
            return base.Channel.GetMaps();
        }
        
        public void UpdateMap(OCAdapter.OCService.MapInfo mapInfo) {
            base.Channel.UpdateMap(mapInfo);
        }
        
        public OCAdapter.OCService.MapInfo GetMapByID(int mapID) {
            return base.Channel.GetMapByID(mapID);
        }
        
        public void DeleteMap(int mapID) {
            base.Channel.DeleteMap(mapID);
        }
        
        public OCAdapter.OCService.MapLayoutInfo[] GetMapLayouts() {
            return base.Channel.GetMapLayouts();
        }
        
        public string GetDynamicMapLayoutByMapLayoutID(int mapLayoutID) {
            return base.Channel.GetDynamicMapLayoutByMapLayoutID(mapLayoutID);
        }
        
        public OCAdapter.OCService.MapDesign[] GetDynamicMapLayouts(int groupID) {
            return base.Channel.GetDynamicMapLayouts(groupID);
        }
        
        public OCAdapter.OCService.MapLayoutInfo GetMapLayoutByID(int mapLayoutID) {
            return base.Channel.GetMapLayoutByID(mapLayoutID);
        }
        
        public OCAdapter.OCService.MapLayoutInfo[] GetMapLayoutsByUserGroupID(int userGroupID) {
            return base.Channel.GetMapLayoutsByUserGroupID(userGroupID);
        }
        
        public void DeletePolygonsToMapLayoutByMapLayoutID(int mapLayoutID) {
            base.Channel.DeletePolygonsToMapLayoutByMapLayoutID(mapLayoutID);
        }
        
        public void DeleteSourcesToMapLayoutByMapLayoutID(int mapLayoutID) {
            base.Channel.DeleteSourcesToMapLayoutByMapLayoutID(mapLayoutID);
        }
        
        public void DeleteViewsToMapLayoutByMapLayoutID(int mapLayoutID) {
            base.Channel.DeleteViewsToMapLayoutByMapLayoutID(mapLayoutID);
        }
        
        public int AddMapLayout(OCAdapter.OCService.MapLayoutInfo mapLayoutInfo) {
            return base.Channel.AddMapLayout(mapLayoutInfo);
        }
        
        public void DeleteMapLayout(int mapLayoutID) {
            base.Channel.DeleteMapLayout(mapLayoutID);
        }
        
        public void UpdateMapLayout(OCAdapter.OCService.MapLayoutInfo mapLayoutInfo) {
            base.Channel.UpdateMapLayout(mapLayoutInfo);
        }
        
        public OCAdapter.OCService.MapActionInfo[] GetMapActions() {
            return base.Channel.GetMapActions();
        }
        
        public OCAdapter.OCService.MapActionInfo GetMapActionByUserGroupID(int userGroupID) {
            return base.Channel.GetMapActionByUserGroupID(userGroupID);
        }
        
        public int AddMapAction(OCAdapter.OCService.MapActionInfo mapActionInfo) {
            return base.Channel.AddMapAction(mapActionInfo);
        }
        
        public void DeleteMapAction(int mapActionID) {
            base.Channel.DeleteMapAction(mapActionID);
        }
        
        public void UpdateMapAction(OCAdapter.OCService.MapActionInfo mapActionInfo) {
            base.Channel.UpdateMapAction(mapActionInfo);
        }
        
        public int AddMapActionToMap(OCAdapter.OCService.MapActionToMapLayoutInfo mapActionInfo) {
            return base.Channel.AddMapActionToMap(mapActionInfo);
        }
        
        public void UpdateMapActionOnMap(OCAdapter.OCService.MapActionToMapLayoutInfo mapActionInfo) {
            base.Channel.UpdateMapActionOnMap(mapActionInfo);
        }
        
        public void DeleteMapActionFromMap(int mapActionID) {
            base.Channel.DeleteMapActionFromMap(mapActionID);
        }
        
        public bool UploadIcon(byte[] bitmap, int index) {
            return base.Channel.UploadIcon(bitmap, index);
        }
        
        public bool ResetDefaultIcon(int index) {
            return base.Channel.ResetDefaultIcon(index);
        }
        
        public string StartLargeFileUpload() {
            return base.Channel.StartLargeFileUpload();
        }
        
        public bool AppendLargeFileUpload(string GUID, byte[] data) {
            return base.Channel.AppendLargeFileUpload(GUID, data);
        }
        
        public bool IsMapTiling(int mapID) {
            return base.Channel.IsMapTiling(mapID);
        }
        
        public OCAdapter.OCService.MapPinInfo[] GetMapPins() {
            return base.Channel.GetMapPins();
        }
        
        public OCAdapter.OCService.MapPinInfo[] GetMapPinsByUserGroupID(int userGroupID) {
            return base.Channel.GetMapPinsByUserGroupID(userGroupID);
        }
        
        public int AddMapPin(OCAdapter.OCService.MapPinInfo mapPinInfo) {
            return base.Channel.AddMapPin(mapPinInfo);
        }
        
        public void DeleteMapPin(int mapPinID) {
            base.Channel.DeleteMapPin(mapPinID);
        }
        
        public int GetUserGroupID() {
            return base.Channel.GetUserGroupID();
        }
        
        public OCAdapter.OCService.UserInfo GetCurrentUser() {
            return base.Channel.GetCurrentUser();
        }
        
        public OCAdapter.OCService.OcularisService.UserValidationResults IsUserValid(string userName, OCAdapter.OCService.UserInfo.UserTypes userType) {
            return base.Channel.IsUserValid(userName, userType);
        }
        
        public bool IsCameraInSystem(string camGuid) {
            return base.Channel.IsCameraInSystem(camGuid);
        }
        
        public bool IsGroupAdmin() {
            return base.Channel.IsGroupAdmin();
        }
        
        public bool ValidateUserLogoff(string userName, string userPassword, OCAdapter.OCService.UserInfo.UserTypes userType) {
            return base.Channel.ValidateUserLogoff(userName, userPassword, userType);
        }
        
        public OCAdapter.OCService.PrivilegeGroupInfo[] GetPrivilegeGroups(OCAdapter.OCService.UserGroupInfo ug) {
            return base.Channel.GetPrivilegeGroups(ug);
        }
        
        public OCAdapter.OCService.PrivilegeGroupInfo CreatePrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, OCAdapter.OCService.PrivilegeGroupInfo pg) {
            return base.Channel.CreatePrivilegeGroup(ug, pg);
        }
        
        public bool UpdatePrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, OCAdapter.OCService.PrivilegeGroupInfo pg) {
            return base.Channel.UpdatePrivilegeGroup(ug, pg);
        }
        
        public bool DeletePrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, OCAdapter.OCService.PrivilegeGroupInfo pg) {
            return base.Channel.DeletePrivilegeGroup(ug, pg);
        }
        
        public void MoveCamsToPrivilegeGroup(OCAdapter.OCService.UserGroupInfo ug, int[] cameraIDs, OCAdapter.OCService.PrivilegeGroupInfo pg) {
            base.Channel.MoveCamsToPrivilegeGroup(ug, cameraIDs, pg);
        }
        
        public OCAdapter.OCService.EventSourceInfo[] GetEventSources() {
            return base.Channel.GetEventSources();
        }
        
        public bool IsActionEventSourceAdded(string guid) {
            return base.Channel.IsActionEventSourceAdded(guid);
        }
        
        public void DeleteEventSource(int eventSourceID) {
            base.Channel.DeleteEventSource(eventSourceID);
        }
        
        public OCAdapter.OCService.EventRuleToSourceInfo[] GetEventRuleToSources() {
            return base.Channel.GetEventRuleToSources();
        }
        
        public int AddEventRuleToSource(OCAdapter.OCService.EventRuleToSourceInfo eventRuleToSourceInfo) {
            return base.Channel.AddEventRuleToSource(eventRuleToSourceInfo);
        }
        
        public void DeleteEventRuleToSource(int eventRuleToSourceID) {
            base.Channel.DeleteEventRuleToSource(eventRuleToSourceID);
        }
        
        public void DeleteEventRuleToSourceByEventSensorID(int eventSensorID) {
            base.Channel.DeleteEventRuleToSourceByEventSensorID(eventSensorID);
        }
        
        public OCAdapter.OCService.EventSensorToSourceInfo[] GetEventSensorToSources() {
            return base.Channel.GetEventSensorToSources();
        }
        
        public int AddEventSensorToSource(OCAdapter.OCService.EventSensorToSourceInfo eventSensorToSourceInfo) {
            return base.Channel.AddEventSensorToSource(eventSensorToSourceInfo);
        }
        
        public void DeleteEventSensorToSource(int id) {
            base.Channel.DeleteEventSensorToSource(id);
        }
        
        public int AddEventRule(OCAdapter.OCService.EventRuleInfo eventRuleInfo) {
            return base.Channel.AddEventRule(eventRuleInfo);
        }
        
        public void DeleteEventRule(int eventRuleID) {
            base.Channel.DeleteEventRule(eventRuleID);
        }
        
        public void UpdateEventRule(OCAdapter.OCService.EventRuleInfo eventRuleInfo) {
            base.Channel.UpdateEventRule(eventRuleInfo);
        }
        
        public void DeleteHandledEvents() {
            base.Channel.DeleteHandledEvents();
        }
        
        public void BatchHandleEvents() {
            base.Channel.BatchHandleEvents();
        }
        
        public int BatchHandle(OCAdapter.OCService.ServerCommandContracts.BatchHandle handler) {
            return base.Channel.BatchHandle(handler);
        }
        
        public void BatchHandleEventsByBatchHandleType(int id, OCAdapter.OCService.ServerCommandContracts.BatchHandle.BatchHandleTypes type) {
            base.Channel.BatchHandleEventsByBatchHandleType(id, type);
        }
        
        public OCAdapter.OCService.EventInfo[] GetHandledEvents(int rowIndex) {
            return base.Channel.GetHandledEvents(rowIndex);
        }
        
        public OCAdapter.OCService.HandledEventsResponse GetHandledEvents2(OCAdapter.OCService.HandledEventsQuery query) {
            return base.Channel.GetHandledEvents2(query);
        }
        
        public int AddEventSource(OCAdapter.OCService.EventSourceInfo eventSourceInfo) {
            return base.Channel.AddEventSource(eventSourceInfo);
        }
        
        public int AddEventSensor(OCAdapter.OCService.EventSensorInfo eventSensorInfo) {
            return base.Channel.AddEventSensor(eventSensorInfo);
        }
        
        public void UpdateEventSensor(OCAdapter.OCService.EventSensorInfo eventSensorInfo) {
            base.Channel.UpdateEventSensor(eventSensorInfo);
        }
        
        public void DeleteEventSensor(int eventSensorID) {
            base.Channel.DeleteEventSensor(eventSensorID);
        }
        
        public string VerifyEventParameters(OCAdapter.OCService.EventRuleInfo eventRuleInfo) {
            return base.Channel.VerifyEventParameters(eventRuleInfo);
        }
        
        public OCAdapter.OCService.EventDistributionGroupInfo[] GetEventDistributionGroups() {
            return base.Channel.GetEventDistributionGroups();
        }
        
        public int AddEventDistributionGroup(OCAdapter.OCService.EventDistributionGroupInfo eventDistributionGroupInfo) {
            return base.Channel.AddEventDistributionGroup(eventDistributionGroupInfo);
        }
        
        public void DeleteEventDistributionGroup(int eventDistributionGroupID) {
            base.Channel.DeleteEventDistributionGroup(eventDistributionGroupID);
        }
        
        public void UpdateEventDistributionGroup(OCAdapter.OCService.EventDistributionGroupInfo eventDistributionGroupInfo) {
            base.Channel.UpdateEventDistributionGroup(eventDistributionGroupInfo);
        }
        
        public OCAdapter.OCService.UserToEventDistributionGroupInfo[] GetUserToEventDistributionGroupsByEventDistributionGroupID(int eventDistributionGroupID) {
            return base.Channel.GetUserToEventDistributionGroupsByEventDistributionGroupID(eventDistributionGroupID);
        }
        
        public int AddUserToEventDistributionGroup(OCAdapter.OCService.UserToEventDistributionGroupInfo userToEventDistributionGroup) {
            return base.Channel.AddUserToEventDistributionGroup(userToEventDistributionGroup);
        }
        
        public void DeleteUserToEventDistributionGroup(int userToEventDistributionGroupID) {
            base.Channel.DeleteUserToEventDistributionGroup(userToEventDistributionGroupID);
        }
        
        public void UpdateUserToEventDistributionGroup(OCAdapter.OCService.UserToEventDistributionGroupInfo userToEventDistributionGroup) {
            base.Channel.UpdateUserToEventDistributionGroup(userToEventDistributionGroup);
        }
        
        public OCAdapter.OCService.EventFilterInfo GetEventFilterByID(int eventDistributionGroupID) {
            return base.Channel.GetEventFilterByID(eventDistributionGroupID);
        }
        
        public int AddEventFilter(OCAdapter.OCService.EventFilterInfo eventFilterInfo) {
            return base.Channel.AddEventFilter(eventFilterInfo);
        }
        
        public void DeleteEventFilter(int eventFilterID) {
            base.Channel.DeleteEventFilter(eventFilterID);
        }
        
        public void UpdateEventFilter(OCAdapter.OCService.EventFilterInfo eventFilterInfo) {
            base.Channel.UpdateEventFilter(eventFilterInfo);
        }
        
        public OCAdapter.OCService.EventWeeklyScheduleInfo GetEventWeeklyScheduleByID(int eventWeeklyScheduleID) {
            return base.Channel.GetEventWeeklyScheduleByID(eventWeeklyScheduleID);
        }
        
        public int AddEventWeeklySchedule(OCAdapter.OCService.EventWeeklyScheduleInfo eventWeeklyScheduleInfo) {
            return base.Channel.AddEventWeeklySchedule(eventWeeklyScheduleInfo);
        }
        
        public void DeleteEventWeeklySchedule(int eventWeeklyScheduleID) {
            base.Channel.DeleteEventWeeklySchedule(eventWeeklyScheduleID);
        }
        
        public void UpdateEventWeeklySchedule(OCAdapter.OCService.EventWeeklyScheduleInfo eventWeeklyScheduleInfo) {
            base.Channel.UpdateEventWeeklySchedule(eventWeeklyScheduleInfo);
        }
        
        public int AddEventWeeklyScheduleTime(OCAdapter.OCService.EventWeeklyScheduleTimeInfo eventWeeklyScheduleTimeInfo) {
            return base.Channel.AddEventWeeklyScheduleTime(eventWeeklyScheduleTimeInfo);
        }
        
        public void DeleteEventWeeklyScheduleTime(int eventWeeklyScheduleTimeID) {
            base.Channel.DeleteEventWeeklyScheduleTime(eventWeeklyScheduleTimeID);
        }
        
        public void UpdateEventWeeklyScheduleTime(OCAdapter.OCService.EventWeeklyScheduleTimeInfo eventWeeklyScheduleTimeInfo) {
            base.Channel.UpdateEventWeeklyScheduleTime(eventWeeklyScheduleTimeInfo);
        }
        
        public OCAdapter.OCService.EventHolidayScheduleInfo GetEventHolidayScheduleByID(int eventHolidayScheduleID) {
            return base.Channel.GetEventHolidayScheduleByID(eventHolidayScheduleID);
        }
        
        public int AddEventHolidaySchedule(OCAdapter.OCService.EventHolidayScheduleInfo eventHolidayScheduleInfo) {
            return base.Channel.AddEventHolidaySchedule(eventHolidayScheduleInfo);
        }
        
        public OCAdapter.OCService.EventHolidayScheduleDateInfo[] GetEventHolidayDatesByIDYear(int eventHolidayScheduleID, int eventHolidayDateYear) {
            return base.Channel.GetEventHolidayDatesByIDYear(eventHolidayScheduleID, eventHolidayDateYear);
        }
        
        public int AddEventHolidayScheduleDate(OCAdapter.OCService.EventHolidayScheduleDateInfo eventHolidayScheduleDateInfo) {
            return base.Channel.AddEventHolidayScheduleDate(eventHolidayScheduleDateInfo);
        }
        
        public void DeleteEventHolidayScheduleDate(int eventHolidayScheduleDateID) {
            base.Channel.DeleteEventHolidayScheduleDate(eventHolidayScheduleDateID);
        }
        
        public int AddEventHolidayScheduleDateTime(OCAdapter.OCService.EventHolidayScheduleDateTimeInfo eventHolidayScheduleDateTimeInfo) {
            return base.Channel.AddEventHolidayScheduleDateTime(eventHolidayScheduleDateTimeInfo);
        }
        
        public OCAdapter.OCService.EventHolidayScheduleYearCountInfo[] GetEventHolidayDateYearCountsByEventHolidayScheduleID(int eventHolidayScheduleID) {
            return base.Channel.GetEventHolidayDateYearCountsByEventHolidayScheduleID(eventHolidayScheduleID);
        }
        
        public void DeleteEventHolidayScheduleDateTime(int eventHolidayScheduleDateTimeID) {
            base.Channel.DeleteEventHolidayScheduleDateTime(eventHolidayScheduleDateTimeID);
        }
        
        public void UpdateEventHolidayScheduleDateTime(OCAdapter.OCService.EventHolidayScheduleDateTimeInfo eventHolidayScheduleDateTimeInfo) {
            base.Channel.UpdateEventHolidayScheduleDateTime(eventHolidayScheduleDateTimeInfo);
        }
        
        public OCAdapter.OCService.EventScheduleTemplateInfo GetEventScheduleTemplateByID(int eventDistributionGroupID) {
            return base.Channel.GetEventScheduleTemplateByID(eventDistributionGroupID);
        }
        
        public int AddEventScheduleTemplate(OCAdapter.OCService.EventScheduleTemplateInfo eventScheduleTemplateInfo) {
            return base.Channel.AddEventScheduleTemplate(eventScheduleTemplateInfo);
        }
        
        public void DeleteEventScheduleTemplate(int eventScheduleTemplateID) {
            base.Channel.DeleteEventScheduleTemplate(eventScheduleTemplateID);
        }
        
        public void UpdateEventScheduleTemplate(OCAdapter.OCService.EventScheduleTemplateInfo eventScheduleTemplateInfo) {
            base.Channel.UpdateEventScheduleTemplate(eventScheduleTemplateInfo);
        }
        
        public OCAdapter.OCService.TimeZonePair[] GetKnownTimezones() {
            return base.Channel.GetKnownTimezones();
        }
        
        public OCAdapter.OCService.TimeZonePair GetTimezone() {
            return base.Channel.GetTimezone();
        }
        
        public OCAdapter.OCService.EventExceptionInfo[] GetEventExceptions() {
            return base.Channel.GetEventExceptions();
        }
        
        public int AddEventException(OCAdapter.OCService.EventExceptionInfo eventExceptionInfo) {
            return base.Channel.AddEventException(eventExceptionInfo);
        }
        
        public void DeleteEventException(int eventExceptionID) {
            base.Channel.DeleteEventException(eventExceptionID);
        }
        
        public void UpdateEventException(OCAdapter.OCService.EventExceptionInfo eventExceptionInfo) {
            base.Channel.UpdateEventException(eventExceptionInfo);
        }
        
        public OCAdapter.OCService.ScheduledEventFilterInfo[] GetScheduledEventFilters() {
            return base.Channel.GetScheduledEventFilters();
        }
        
        public int CreateScheduledEventFilter(OCAdapter.OCService.ScheduledEventFilterInfo newFilter) {
            return base.Channel.CreateScheduledEventFilter(newFilter);
        }
        
        public void UpdateScheduledEventFilter(OCAdapter.OCService.ScheduledEventFilterInfo filter) {
            base.Channel.UpdateScheduledEventFilter(filter);
        }
        
        public void DeleteScheduledEventFilter(int id) {
            base.Channel.DeleteScheduledEventFilter(id);
        }
        
        public OCAdapter.OCService.EventSinkInfo[] GetEventSinks() {
            return base.Channel.GetEventSinks();
        }
        
        public int AddEventSink(OCAdapter.OCService.EventSinkInfo esi) {
            return base.Channel.AddEventSink(esi);
        }
        
        public void UpdateEventSink(OCAdapter.OCService.EventSinkInfo esi) {
            base.Channel.UpdateEventSink(esi);
        }
        
        public void RemoveEventSink(int Id) {
            base.Channel.RemoveEventSink(Id);
        }
        
        public int AddEventSinkAction(OCAdapter.OCService.EventSinkActionInfo esai) {
            return base.Channel.AddEventSinkAction(esai);
        }
        
        public void UpdateEventSinkAction(OCAdapter.OCService.EventSinkActionInfo esai) {
            base.Channel.UpdateEventSinkAction(esai);
        }
        
        public void RemoveEventSinkAction(int Id) {
            base.Channel.RemoveEventSinkAction(Id);
        }
        
        public OCAdapter.OCService.EventSinkActionToDistributionGroupInfo[] GetEventSinkActionsByDistributionGroupID(int Id) {
            return base.Channel.GetEventSinkActionsByDistributionGroupID(Id);
        }
        
        public void RegisterInternalEvents() {
            base.Channel.RegisterInternalEvents();
        }
        
        public System.DateTime Ping() {
            return base.Channel.Ping();
        }
        
        public bool VerifyVersion(string version) {
            return base.Channel.VerifyVersion(version);
        }
        
        public void SetClientVersion(string version) {
            base.Channel.SetClientVersion(version);
        }
        
        public string GetSessionID() {
            return base.Channel.GetSessionID();
        }
        
        public string GetMachineIP() {
            return base.Channel.GetMachineIP();
        }
        
        public void AddToAuditData(OCAdapter.OCService.AuditRecordInfo ari) {
            base.Channel.AddToAuditData(ari);
        }
        
        public void RegisterExportEvent(string user, string machine, string cameraurl, string time) {
            base.Channel.RegisterExportEvent(user, machine, cameraurl, time);
        }
        
        public OCAdapter.OCService.AuditConfigurationInfo GetAuditConfiguration() {
            return base.Channel.GetAuditConfiguration();
        }
        
        public void UpdateAuditConfiguration(OCAdapter.OCService.AuditConfigurationInfo acInfo) {
            base.Channel.UpdateAuditConfiguration(acInfo);
        }
        
        public OCAdapter.OCService.AuditRecordInfo[] GetAuditRecs(OCAdapter.OCService.AuditRecordInfo auditRec, System.DateTimeOffset endDateTime, int recordCount) {
            return base.Channel.GetAuditRecs(auditRec, endDateTime, recordCount);
        }
        
        public OCAdapter.OCService.AuditRecordInfo[] GetAuditRecsInRange(OCAdapter.OCService.AuditRecordInfo auditRec, System.DateTimeOffset endDateTime, int startIndex, int range) {
            return base.Channel.GetAuditRecsInRange(auditRec, endDateTime, startIndex, range);
        }
        
        public OCAdapter.OCService.AuditActionTypeInfo[] GetAuditActionTypes() {
            return base.Channel.GetAuditActionTypes();
        }
        
        public OCAdapter.OCService.AuditUserInfo[] GetAuditUsers(string ugName, bool isAdmin) {
            return base.Channel.GetAuditUsers(ugName, isAdmin);
        }
        
        public OCAdapter.OCService.AuditUserGroupInfo[] GetAuditUserGroups(string ugName, string uName) {
            return base.Channel.GetAuditUserGroups(ugName, uName);
        }
        
        public OCAdapter.OCService.ServerInfo[] GetServers() {
            return base.Channel.GetServers();
        }
        
        public void UpdateSource(OCAdapter.OCService.SourceInfo source, bool isLicensed) {
            base.Channel.UpdateSource(source, isLicensed);
        }
        
        public OCAdapter.OCService.ServerInfo[] GetServersForDisplay() {
            return base.Channel.GetServersForDisplay();
        }
        
        public OCAdapter.OCService.ServerCommandContracts.AddResult AddServer(OCAdapter.OCService.ServerCommandContracts.ServerData serverData) {
            return base.Channel.AddServer(serverData);
        }
        
        public void DeleteServer(int serverID) {
            base.Channel.DeleteServer(serverID);
        }
        
        public void UpdateServer(int serverID) {
            base.Channel.UpdateServer(serverID);
        }
        
        public void EditServer(OCAdapter.OCService.ServerInfo serverInfo) {
            base.Channel.EditServer(serverInfo);
        }
        
        public void UpdateInternalAddressToServer(OCAdapter.OCService.InternalAddressToServerInfo internalAddressToServerInfo) {
            base.Channel.UpdateInternalAddressToServer(internalAddressToServerInfo);
        }
        
        public OCAdapter.OCService.SourceInfo GetSourceByID(int sourceID) {
            return base.Channel.GetSourceByID(sourceID);
        }
        
        public OCAdapter.OCService.SourceInfo GetSourceByGUID(string sourceGUID) {
            return base.Channel.GetSourceByGUID(sourceGUID);
        }
        
        public void DeleteSource(int sourceID) {
            base.Channel.DeleteSource(sourceID);
        }
        
        public OCAdapter.OCService.MaskInfo GetPrivacyMaskByID(int maskID) {
            return base.Channel.GetPrivacyMaskByID(maskID);
        }
        
        public void DeletePrivacyMask(int maskID) {
            base.Channel.DeletePrivacyMask(maskID);
        }
        
        public void AddPrivacyMask(int camID, string polyVert, bool isOcMask) {
            base.Channel.AddPrivacyMask(camID, polyVert, isOcMask);
        }
        
        public void UpdatePrivacyMask(int maskID, string polyVert) {
            base.Channel.UpdatePrivacyMask(maskID, polyVert);
        }
        
        public OCAdapter.OCService.ServerInfo[] GetLicensedCamerasForServers() {
            return base.Channel.GetLicensedCamerasForServers();
        }
        
        public OCAdapter.OCService.IPPoolsInfo[] GetIPPools() {
            return base.Channel.GetIPPools();
        }
        
        public void DeleteIPPoolByID(int ipPoolID) {
            base.Channel.DeleteIPPoolByID(ipPoolID);
        }
        
        public int AddIPPool(OCAdapter.OCService.IPPoolsInfo ipPool) {
            return base.Channel.AddIPPool(ipPool);
        }
        
        public void UpdateIPPool(OCAdapter.OCService.IPPoolsInfo ipPool) {
            base.Channel.UpdateIPPool(ipPool);
        }
        
        public OCAdapter.OCService.IPAddressEntryInfo[] GetIPAddressEntriesByPoolID(int poolID) {
            return base.Channel.GetIPAddressEntriesByPoolID(poolID);
        }
        
        public void DeleteIPAddressEntryByID(int ipAddressEntryID) {
            base.Channel.DeleteIPAddressEntryByID(ipAddressEntryID);
        }
        
        public int AddIPAddressEntry(OCAdapter.OCService.IPAddressEntryInfo ipAddressEntry) {
            return base.Channel.AddIPAddressEntry(ipAddressEntry);
        }
        
        public void UpdateIPAddressEntry(OCAdapter.OCService.IPAddressEntryInfo ipAddressEntry) {
            base.Channel.UpdateIPAddressEntry(ipAddressEntry);
        }
        
        public OCAdapter.OCService.InternalNetworkAddressInfo[] GetInternalNetworkAddresses() {
            return base.Channel.GetInternalNetworkAddresses();
        }
        
        public int AddInternalNetworkAddress(OCAdapter.OCService.InternalNetworkAddressInfo internalAddress) {
            return base.Channel.AddInternalNetworkAddress(internalAddress);
        }
        
        public void UpdateInternalNetworkAddress(OCAdapter.OCService.InternalNetworkAddressInfo internalAddress) {
            base.Channel.UpdateInternalNetworkAddress(internalAddress);
        }
        
        public void DeleteInternalNetworkByID(int internalAddressID) {
            base.Channel.DeleteInternalNetworkByID(internalAddressID);
        }
        
        public OCAdapter.OCService.InternalAddressToServerInfo[] GetInternalAddressToServers() {
            return base.Channel.GetInternalAddressToServers();
        }
        
        public OCAdapter.OCService.InternalAddressToServerInfo[] GetInternalAddressToServersByServerID(int serverID) {
            return base.Channel.GetInternalAddressToServersByServerID(serverID);
        }
        
        public int AddInternalAddressToServer(OCAdapter.OCService.InternalAddressToServerInfo internalAddress) {
            return base.Channel.AddInternalAddressToServer(internalAddress);
        }
        
        public void UpdateCamera(OCAdapter.OCService.CameraInfo cameraInfo) {
            base.Channel.UpdateCamera(cameraInfo);
        }
        
        public OCAdapter.OCService.CameraFilterInfo[] GetCameraFilters() {
            return base.Channel.GetCameraFilters();
        }
        
        public int AddCameraFilter(OCAdapter.OCService.CameraFilterInfo cameraFilerInfo) {
            return base.Channel.AddCameraFilter(cameraFilerInfo);
        }
        
        public void DeleteCameraFilter(int cameraFilterID) {
            base.Channel.DeleteCameraFilter(cameraFilterID);
        }
        
        public int UpdateAlert(OCAdapter.OCService.AlertInfo alertInfo) {
            return base.Channel.UpdateAlert(alertInfo);
        }
        
        public bool DeleteAlert(OCAdapter.OCService.AlertInfo alertInfo) {
            return base.Channel.DeleteAlert(alertInfo);
        }
        
        public OCAdapter.OCService.LensTypeInfo[] GetLensTypes() {
            return base.Channel.GetLensTypes();
        }
        
        public OCAdapter.OCService.DewarpingTypeInfo[] GetDewarpingTypes() {
            return base.Channel.GetDewarpingTypes();
        }
        
        public OCAdapter.OCService.SourceAssociationInfo GetAssociations(int Parent) {
            return base.Channel.GetAssociations(Parent);
        }
        
        public void AddAssociation(int Parent, int Child) {
            base.Channel.AddAssociation(Parent, Child);
        }
        
        public void RemoveAssociation(int Parent, int Child) {
            base.Channel.RemoveAssociation(Parent, Child);
        }
        
        public OCAdapter.OCService.CameraGroupInfo[] GetCameraGroups() {
            return base.Channel.GetCameraGroups();
        }
        
        public int AddCameraGroup(OCAdapter.OCService.CameraGroupInfo cameraGroupInfo) {
            return base.Channel.AddCameraGroup(cameraGroupInfo);
        }
        
        public void DeleteCameraGroup(int cameraGroupID) {
            base.Channel.DeleteCameraGroup(cameraGroupID);
        }
        
        public void UpdateCameraGroup(OCAdapter.OCService.CameraGroupInfo cameraGroupInfo) {
            base.Channel.UpdateCameraGroup(cameraGroupInfo);
        }
        
        public OCAdapter.OCService.SourceToCameraGroupInfo[] GetSourceToCameraGroups() {
            return base.Channel.GetSourceToCameraGroups();
        }
        
        public void DeleteSourceToCameraGroup(int sourceToCameraGroupID) {
            base.Channel.DeleteSourceToCameraGroup(sourceToCameraGroupID);
        }
        
        public int AddSourceToCameraGroup(OCAdapter.OCService.SourceToCameraGroupInfo sourceToCameraGroupInfo) {
            return base.Channel.AddSourceToCameraGroup(sourceToCameraGroupInfo);
        }
        
        public void UpdateAssociationList(int ServerID, OCAdapter.OCService.SourceAssociationInfo[] associations) {
            base.Channel.UpdateAssociationList(ServerID, associations);
        }
        
        public OCAdapter.OCService.ServerAssociation[] GetAssociationList() {
            return base.Channel.GetAssociationList();
        }
        
        public OCAdapter.OCService.HardwareDeviceInfo[] GetHardwareDevices() {
            return base.Channel.GetHardwareDevices();
        }
        
        public void UpdateHardwareDevice(OCAdapter.OCService.HardwareDeviceInfo device, bool isLicensed) {
            base.Channel.UpdateHardwareDevice(device, isLicensed);
        }
        
        public void DeleteHardwareDevice(int ID) {
            base.Channel.DeleteHardwareDevice(ID);
        }
        
        public OCAdapter.OCService.UserGroupInfo[] GetUserGroups() {
            return base.Channel.GetUserGroups();
        }
        
        public int AddUserGroup(OCAdapter.OCService.UserGroupInfo userGroupInfo) {
            return base.Channel.AddUserGroup(userGroupInfo);
        }
        
        public void DeleteUserGroup(int userGroupID) {
            base.Channel.DeleteUserGroup(userGroupID);
        }
        
        public void UpdateUserGroup(OCAdapter.OCService.UserGroupInfo userGroupInfo) {
            base.Channel.UpdateUserGroup(userGroupInfo);
        }
        
        public int AddUser(OCAdapter.OCService.UserInfo userInfo) {
            return base.Channel.AddUser(userInfo);
        }
        
        public void DeleteUser(int userID) {
            base.Channel.DeleteUser(userID);
        }
        
        public void UpdateUser(OCAdapter.OCService.UserInfo userInfo) {
            base.Channel.UpdateUser(userInfo);
        }
        
        public int AddUserGroupToSite(OCAdapter.OCService.UserGroupToSiteInfo userGroupToSiteInfo) {
            return base.Channel.AddUserGroupToSite(userGroupToSiteInfo);
        }
        
        public void DeleteUserGroupToSite(int userGroupToSiteID) {
            base.Channel.DeleteUserGroupToSite(userGroupToSiteID);
        }
        
        public OCAdapter.OCService.UserGroupToSiteInfo[] GetUserGroupToSiteByUserGroupID(int userGroupID) {
            return base.Channel.GetUserGroupToSiteByUserGroupID(userGroupID);
        }
        
        public OCAdapter.OCService.UserGroupSourcePrivilegeInfo[] GetUserGroupSourcePrivilegesByUserGroupID(int userGroupID) {
            return base.Channel.GetUserGroupSourcePrivilegesByUserGroupID(userGroupID);
        }
        
        public OCAdapter.OCService.UserGroupSourcePrivilegeInfo[] GetUserGroupSourcePrivileges() {
            return base.Channel.GetUserGroupSourcePrivileges();
        }
        
        public int AddUserGroupSourcePrivilege(OCAdapter.OCService.UserGroupSourcePrivilegeInfo userGroupSourcePrivilegeInfo) {
            return base.Channel.AddUserGroupSourcePrivilege(userGroupSourcePrivilegeInfo);
        }
        
        public void DeleteUserGroupSourcePrivilege(int userGroupSourcePrivilegeID) {
            base.Channel.DeleteUserGroupSourcePrivilege(userGroupSourcePrivilegeID);
        }
        
        public void UpdateUserGroupSourcePrivilege(OCAdapter.OCService.UserGroupSourcePrivilegeInfo userGroupSourcePrivilegeInfo) {
            base.Channel.UpdateUserGroupSourcePrivilege(userGroupSourcePrivilegeInfo);
        }
        
        public int GetUserID() {
            return base.Channel.GetUserID();
        }
    }
}
