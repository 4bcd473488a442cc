/*
 * Wraps one server view record (ViewInfo) as a Layout. It keeps a static registry of layouts by
 * view ID, owns the view's push-video group and writes changes back through OCAdapter._server. A
 * layout in the shared group (user group ID -1) loads its own viewports, while a layout given a
 * shared template takes that template's viewports, and a record with a parent shared view ID
 * counts as a mirror. GetAugaString turns the viewports into a line-based text description, which
 * UpdateAugaInfo stores for the view and copies to each registered mirror. Push contents report
 * reordering through events that the layout subscribes to and later unsubscribes from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Veldezo;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.ServiceModel;
using System.Globalization;
using System.Threading;

namespace OCAdapter
{
    [Serializable]	
    public class OCLayout : Layout
    {       
        internal OCService.ViewInfo VI { get { return _vInfo; } }
        private OCService.ViewInfo _vInfo;
        public OCService.ViewPushVideoGroupInfo PushVideoGroup { get { return _pvgInfo; } }
        /// <summary>
        /// Throws when the layout has no parent group, whereas GetUserGroupID below returns 0 in
        /// that case.
        /// </summary>
        public int OwnerGroupID 
        {
            get 
            {
                if (_parentGroup != null)
                {
                   return _parentGroup.GetUserGroupID();
                }
                else
                throw new Exception("No parent");
            }
        }
        private OCLayoutGroup _parentGroup;
        /// <summary>
        /// Computed lazily: a null or empty stored value is replaced by a fresh GetAugaString
        /// result and cached in the record, but it is not sent to the server here. Later viewport
        /// changes show up only once the cached text is emptied.
        /// </summary>
        public override string AugaInfo
        {
            get 
            {
                if (String.IsNullOrEmpty(_vInfo.ViewAugaLayoutInfo))
                    return (_vInfo.ViewAugaLayoutInfo = GetAugaString());
                else
                    return _vInfo.ViewAugaLayoutInfo;
            }
        }
        /// <summary>
        /// Throws KeyNotFoundException for an ID that no constructor has registered.
        /// </summary>
        internal static OCLayout GetLayout(int id)
        {
            return _allLayouts[id];
        }
        internal static void RemoveLayout(int id)
        {
            _allLayouts.Remove(id);
        }
        internal static void ClearLayouts()
        {
            _allLayouts.Clear();
        }
        /// <summary>
        /// Keyed by ViewID. The constructor adds entries with Dictionary.Add, so a second layout
        /// for the same view ID throws.
        /// </summary>
        internal static Dictionary<int, OCLayout> _allLayouts = new Dictionary<int, OCLayout>();
        /// <summary>
        /// A new group gets dwell time 10, an empty password, port "10100" and no push videos. The
        /// ID the server returns is stored back into the group.
        /// </summary>
        OCService.ViewPushVideoGroupInfo CreatePushVideoGroup()
        {
            var pvg = new OCService.ViewPushVideoGroupInfo();
            pvg.ViewPushVideoGroupDwellTime = 10;
            pvg.ViewPushVideoGroupPassword = "";
            pvg.ViewPushVideoGroupPort = "10100";
            pvg.ViewPushVideoGroupViewID = _vInfo.ViewID;
            pvg.PushVideos = new OCService.ViewPushVideoInfo[0];
            pvg.ViewPushVideoGroupID = OCAdapter._server.AddViewPushVideoGroup(pvg);
            return pvg;
        }
        private OCService.ViewPushVideoGroupInfo _pvgInfo;
        /// <summary>
        /// Returns null when no viewport's push content carries that push-video ID.
        /// </summary>
        internal OCPushContent GetPushContentFromPushVideoID(OCService.ViewPushVideoInfo vpi)
        {
            foreach (var vp in mViewports.Values)
            {
                OCPushContent content = (vp as OCViewport).GetContent() as OCPushContent;
                if (content != null && content.GetPushVideoInfo().ViewPushVideoID == vpi.ViewPushVideoID)
                    return content;
            }
            return null;
        }
        /// <summary>
        /// Deletes the matching push video on the server and closes the gap in selection order. For
        /// example, removing index 1 from entries at 0, 1, 2 and 3 turns 2 and 3 into 1 and 2, and
        /// each shifted entry's content is given its new index.
        /// </summary>
        internal void RemovePushViewport(OCPushContent content, OCService.ViewPushVideoInfo vpInfo) 
        {
            
            var pvis = _pvgInfo.PushVideos.ToList<OCService.ViewPushVideoInfo>();
            OCService.ViewPushVideoInfo toRemove = null;
            foreach (OCService.ViewPushVideoInfo pvi in pvis)
            {
                if (pvi.ViewPushVideoID == vpInfo.ViewPushVideoID)
                { 
                    OCAdapter._server.DeleteViewPushVideo(vpInfo.ViewPushVideoID);
                    toRemove = pvi;
                }
                //fixup sequence
                if (pvi.ViewPushVideoSelectionIndex > vpInfo.ViewPushVideoSelectionIndex)
                {
                    pvi.ViewPushVideoSelectionIndex -= 1;
                    OCPushContent ctx = GetPushContentFromPushVideoID(pvi);
                    if (ctx != null)
                        ctx.SetPushIndex(pvi.ViewPushVideoSelectionIndex);
                }
            }
            pvis.Remove(toRemove);
            _pvgInfo.PushVideos = pvis.ToArray<OCService.ViewPushVideoInfo>();
            // Removing a newly built delegate works because delegates for the same method and
            // target compare equal, so this undoes RegisterPushVideoContent.
            content.OnSwapPushIndex -= new OCPushContent.SwapPushIndex(PushSequenceChanged);
            content.OnChangeToPortSettings -= new OCPushContent.ChangeToPortSettings(PushSettingsChanged);
        }
        internal void RegisterPushVideoContent(OCPushContent content)
        {
            content.OnSwapPushIndex += new OCPushContent.SwapPushIndex(PushSequenceChanged);
            content.OnChangeToPortSettings += new OCPushContent.ChangeToPortSettings(PushSettingsChanged);
        }
        /// <summary>
        /// Creates one OCViewport per pane in the record, keyed by the viewport's own ID.
        /// </summary>
        protected override void LoadViewports()
        {
            foreach (OCService.ViewPaneInfo pane in _vInfo.ViewPanes)
            {
                var viewPort = new OCViewport(this,pane,_vInfo);
                this.m_viewports.Add(viewPort.GetID(), viewPort);
            }
        }
        private void PushSettingsChanged(string port, string password)
        {
        }
        /// <summary>
        /// Swaps push order: who moves from its current index to newIndex, and whichever other
        /// content held newIndex takes who's old index. With who at 2 and newIndex 0, the content
        /// at 0 becomes 2 and who becomes 0. Every viewport then refreshes its WPF properties.
        /// </summary>
        private void PushSequenceChanged(OCPushContent who, int newIndex)
        {
            // Read before the loop, because calling SetPushIndex on who changes its PushIndex.
            int oldIndex = who.PushIndex;
            foreach (OCViewport vp in this.mViewports.Values)
            {
                OCPushContent content = vp.GetContent() as OCPushContent;
                if (content != null)
                { 
                    if (content.PushIndex == newIndex && content != who)
                    { 
                        content.SetPushIndex(oldIndex);
                    }
                    if (content.PushIndex == oldIndex && content == who)
                    {
                        content.SetPushIndex(newIndex);
                    }
                    content.UpdateWPFProperties();
                }
                vp.UpdateWPFProperties();
            }
        }
        #region View Group handling
        /// <summary>
        /// Order matters: the push group must exist before it is cached, and the layout is
        /// registered before any viewports load. Viewports come from the record when the parent is
        /// the shared group (ID -1); if a shared template is given, its viewports replace them.
        /// </summary>
        public OCLayout(OCLayout sharedTemplate,OCService.ViewInfo viewInfo, OCLayoutGroup parentGroup)
        {
            _vInfo = viewInfo;
            m_strDisplayName = _vInfo.ViewName;
            m_strGuid = _vInfo.ViewID.ToString();
            // A view without a push group gets one created on the server, so _pvgInfo is set from
            // here on.
            if (_vInfo.ViewPushVideoGroups == null)
                _vInfo.ViewPushVideoGroups = CreatePushVideoGroup();
            _pvgInfo = _vInfo.ViewPushVideoGroups;
            _parentGroup = parentGroup;
            _allLayouts.Add(GetLayoutID(), this);
            if (parentGroup.GetUserGroupID() == -1)
                LoadViewports();
            if (sharedTemplate != null && sharedTemplate.IsShared())
                this.CloneShare(sharedTemplate);
        }
        /// <summary>
        /// Persists the new name, then notifies the parent group before this layout's own
        /// subscribers.
        /// </summary>
        public override void SetDisplayNameImpl()
        {
            _vInfo.ViewName = m_strDisplayName;
            OCAdapter._server.UpdateView(_vInfo);
            _parentGroup.FireChanged();
            if (OnLayoutChanged != null)
                OnLayoutChanged(this);
        }
        public event OCLayoutChanged OnLayoutChanged;
        public delegate void OCLayoutChanged(OCLayout who);
        #endregion
        #region ILayout implementation
        public override void Activate() {}
        /// <summary>
        /// No cameras are reported, and the returned list is empty.
        /// </summary>
        public override IEnumerable<ICamera> Cameras()
        {
            return new List<ICamera>();
        }
        internal int GetLayoutID()
        {
            return _vInfo.ViewID;
        }
        /// <summary>
        /// " [has pvg]" marks a record that has a push-video group.
        /// </summary>
        public override string ToString()
        {
            string extra = "";
            if (_vInfo.ViewPushVideoGroups != null)
                extra = " [has pvg]";
            return base.ToString() + extra;
        }


        /// <summary>
        /// Any failure, such as a missing parent group, is traced and reported as group 0.
        /// </summary>
        public int GetUserGroupID() { try { return _parentGroup.GetUserGroupID(); } catch { System.Diagnostics.Trace.Write("Error in retreving GetUserGroupIDForAViewGroup"); return 0; } }

        #endregion


        /// <summary>
        /// Writes one "salvo:" line per carousel entry whose camera has live video, and a zero
        /// Dwell falls back to DefaultDwell. With vport 2 and a 5 s default, such an entry gives
        /// "salvo: 2, 0, 5000,&lt;live url&gt;". TotalMilliseconds is a double formatted by the
        /// current culture, which GetAugaString sets to en-US.
        /// </summary>
        internal string CreateCarouselString(int vportIndex,OCCameraContent camContent)
        {
            StringBuilder sbReturn = new StringBuilder();
            TimeSpan cameraDwellTime = TimeSpan.Zero;
            foreach (CarouselEntry entry in camContent.Carousel)
            {
                if (entry.Camera != null && entry.Camera.HasLive())
                {
                    if (entry.Dwell == TimeSpan.Zero)
                    {
                        cameraDwellTime = camContent.DefaultDwell;
                    }
                    else
                    {
                        cameraDwellTime = entry.Dwell;
                    }
                    sbReturn.AppendFormat("salvo: {0}, 0, {1},{2}\n", vportIndex, cameraDwellTime.TotalMilliseconds, entry.Camera.GetLiveUrl());
                }
            }
            return sbReturn.ToString();
        }
        /// <summary>
        /// Content that is not an OCVideoViewContent arrives as null and gives no lines. Otherwise
        /// keepaspect is 1 only for KeepOriginal, and constantquality appears only when KeepQuality
        /// is set. Frame rate and quality are written as their enums' integer values, and stream
        /// classification is added only for camera content that has one selected.
        /// </summary>
        internal string CreateVideoPropertiesString(int vportIndex,OCVideoViewContent videoConfig)
        {
            if (videoConfig == null)
                return "";
            StringBuilder sbReturn = new StringBuilder();
            if (videoConfig.Aspect == OCVideoViewContent.AspectRatios.KeepOriginal)
                sbReturn.Append("keepaspect: " + vportIndex.ToString() + ",1\n");
            else
                sbReturn.Append("keepaspect: " + vportIndex.ToString() + ",0\n");
            if (videoConfig.KeepQuality)
                sbReturn.Append("constantquality: " + vportIndex.ToString() + ",1\n");
            sbReturn.Append("framerate: " + vportIndex.ToString() + "," + ((int)videoConfig.FrameRate).ToString() + "\n");
            sbReturn.Append("quality: " + vportIndex.ToString() + "," + ((int)videoConfig.Quality).ToString() + "\n");
            if (videoConfig is OCCameraContent && (videoConfig as OCCameraContent).SelectedStreamClassification != null)
                sbReturn.Append("streamclassification: " + vportIndex.ToString() + "," + (videoConfig as OCCameraContent).SelectedStreamClassification._guid + "," + (videoConfig as OCCameraContent).SelectedStreamClassification._name + "\n");
            return sbReturn.ToString();
        }
        /// <summary>
        /// Drains the queue, so it is empty afterwards. Indices 0, 3 and 5 give "sequence: 0,3,5"
        /// followed by AppendLine's Environment.NewLine, and an empty queue gives "".
        /// </summary>
        internal string CreatePushVideoString(Queue<int> pushSequence)
        {
            StringBuilder sbReturn = new StringBuilder();
            if (pushSequence.Count > 0)
            {
                sbReturn.Append("sequence: ");
                while (pushSequence.Count > 0)
                {
                    sbReturn.Append(pushSequence.Dequeue());
                    if (pushSequence.Count == 0)
                        sbReturn.AppendLine();
                    else
                        sbReturn.Append(',');
                }
            }
            return sbReturn.ToString();
        }
        public override string GetAugaString()
        {
            // With en-US, the "0.000" formats use a '.' decimal separator, so coordinates never
            // put commas into the comma-separated fields. The previous culture is restored before
            // returning.
            CultureInfo oldCulInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            StringBuilder sbReturn = new StringBuilder();
            StringBuilder sbCustomData = new StringBuilder();
            Queue<int> pushSequence = new Queue<int>();

            // Counts every viewport whatever its content, so the indices match positions in
            // Viewports().
            int vportIndex = 0;
            
            foreach (ViewPort port in this.Viewports())
            {
                ViewLocation loc = port.GetLocation();
                ViewContent content = port.GetContent();
                if (content is OCCameraContent)
                {
                    sbReturn.AppendFormat("vport: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n",
                        vportIndex,
                        loc.RelX, loc.RelY, loc.RelX2, loc.RelY2);
                    sbReturn.Append(CreateCarouselString(vportIndex, content as OCCameraContent));
                }
                else if(content is OCHotspotContent)
                {
                    // Hotspots use their own line keyword instead of vport.
                    sbReturn.AppendFormat("hotspot: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n", 
                        vportIndex, 
                        loc.RelX,loc.RelY,loc.RelX2,loc.RelY2);
                }
                else if (content is OCBlankScreenContent)
                {
                    sbReturn.AppendFormat("vport: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n",
                        vportIndex,
                        loc.RelX, loc.RelY, loc.RelX2, loc.RelY2);
                    var bsc = content as OCBlankScreenContent;
                    // Blank-screen settings are collected separately and appended after all
                    // viewport lines and the sequence line.
                    sbCustomData.AppendFormat("customdata: BlackScreen:{0},{1},{2},{3}\n",
                        vportIndex, bsc.Acknowledgement, bsc.DwellTime, bsc.AudioAlert);
                    
                }
                else if (content is OCPushContent)
                {
                    sbReturn.AppendFormat("vport: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n",
                        vportIndex, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2);
                    // Push viewports are listed again, in viewport order, on a single sequence
                    // line at the end.
                    pushSequence.Enqueue(vportIndex);
                }
                else if(content is OCWebContent)
                {
                    var wc = content as OCWebContent;
                    sbReturn.AppendFormat("url: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, \"{5}\"\r\n", vportIndex, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2, wc.Url);
                }
                else
                {
                    sbReturn.AppendFormat("vport: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n", vportIndex, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2);
                }
                // Applies to any content deriving from OCVideoViewContent, including hotspots;
                // other content adds nothing.
                sbReturn.Append(CreateVideoPropertiesString(vportIndex, content as OCVideoViewContent));
                vportIndex++;
            }
            // The final text is the per-viewport lines, then the sequence line, then custom data.
            // A camera viewport at index 0 with RelX 0, RelY 0, RelX2 0.5 and RelY2 0.5 starts
            // with "vport: 0, 0.000, 0.000, 0.500, 0.500".
            sbReturn.Append(CreatePushVideoString(pushSequence));
            sbReturn.Append(sbCustomData.ToString());
            Thread.CurrentThread.CurrentCulture = oldCulInfo;
            return sbReturn.ToString();
        }
        #region CRUD
        /// <summary>
        /// Panes are deleted before the push group and view, so the child records go before their
        /// parents. A mirror's panes and push group are its shared template's, so only its view
        /// goes.
        /// </summary>
        internal void Delete()
        {
            if (IsSharedMirror())
            {
                OCAdapter._server.DeleteView(_vInfo.ViewID);
                return;
            }
            foreach (ViewPort vp in this.mViewports.Values)
            {
                (vp as OCViewport).Delete();
            }
            m_viewports.Clear();
            OCAdapter._server.DeleteViewPushVideoGroup(_pvgInfo.ViewPushVideoGroupID);
            OCAdapter._server.DeleteView(_vInfo.ViewID);
        }

        /// <summary>
        /// Produces a layout line and a view ID line (the parent shared view's ID for a mirror).
        /// Then, for each camera viewport whose first carousel entry has a camera, it adds one line
        /// per entry that has a camera.
        /// </summary>
        public string MapDropText
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("layout:\"" + GetDisplayName() + "\"\n");
                if (_vInfo.ViewParentSharedViewID!=null)
                    sb.AppendLine("view_id:\"" + _vInfo.ViewParentSharedViewID + "\"\n");
                else
                    sb.AppendLine("view_id:\""+ _vInfo.ViewID+"\"\n");
                // Counts qualifying viewports, not entries, so all entries of one viewport share
                // the same number.
                int curEntry = 0;
                foreach (ViewPort viewPort in this.Viewports())
                {
                    ViewContent content = viewPort.GetContent();
                    if (content != null && content is OCCameraContent)
                    {
                        OCCameraContent camContent = (OCCameraContent)content;
                        if (camContent != null && camContent.Carousel.Length > 0 && camContent.Carousel[0].Camera != null)
                        {
                            ViewLocation entryLoc = viewPort.GetLocation();
                            // Dwell times accumulate within a viewport: a zero-dwell entry under a
                            // 5 s default followed by a 3 s entry gives 5000 and then 8000.
                            long curAccumulatedDwellMilis = 0;
                            foreach (CarouselEntry entry in camContent.Carousel)
                            {
                                // Entries without a camera are left out, as in the salvo lines.
                                if (entry.Camera == null)
                                    continue;
                                sb.Append(curEntry.ToString() + ",");
                                if (entry.Dwell == TimeSpan.Zero)
                                {
                                    curAccumulatedDwellMilis += (long)camContent.DefaultDwell.TotalMilliseconds;
                                }
                                else
                                {
                                    curAccumulatedDwellMilis += (long)entry.Dwell.TotalMilliseconds;
                                }

                                sb.Append(curAccumulatedDwellMilis.ToString() + ",");
                                // These values use no fixed format, unlike GetAugaString, and
                                // the invariant culture's '.', so no comma splits a field.
                                sb.Append(entryLoc.RelX.ToString(CultureInfo.InvariantCulture) + ",");
                                sb.Append(entryLoc.RelY.ToString(CultureInfo.InvariantCulture) + ",");
                                sb.Append(entryLoc.RelX2.ToString(CultureInfo.InvariantCulture) + ",");
                                sb.Append(entryLoc.RelY2.ToString(CultureInfo.InvariantCulture) + ",");
                                sb.Append("\"" + entry.Camera.GetLiveUrl() + "\"\n");
                            }
                            curEntry++;
                        }
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Sends the description for this view, then copies it to every mirror of this view. An
        /// exception from either step is only traced.
        /// </summary>
        public void UpdateAugaInfo()
        {
            try
            {
                OCAdapter._server.AddViewAugaInfo(GetAugaString(), GetOcularisID());
                UpdateSharedAugaInfos(GetOcularisID(), GetAugaString());
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Error Updating Auga Info: " + e.Message);
            }
        }

        /// <summary>
        /// Scans the whole static registry, so only mirrors already constructed in this process
        /// receive the text.
        /// </summary>
        internal void UpdateSharedAugaInfos(int parentViewID, string parentAugaInfo)
        {
            foreach (Layout layout in _allLayouts.Values)
            {
                if (layout is OCLayout)
                {
                    OCLayout ocLayout = layout as OCLayout;
                    if (ocLayout.IsSharedMirror() == true)
                    {
                        if (ocLayout.GetMirrorID().Equals(parentViewID))
                        {
                            OCAdapter._server.AddViewAugaInfo(parentAugaInfo, ocLayout.GetOcularisID());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Valid only for a mirror; on a record with no parent shared view ID, Nullable.Value
        /// throws InvalidOperationException.
        /// </summary>
        public int GetMirrorID()
        {
            return VI.ViewParentSharedViewID.Value;
        }
        public int GetOcularisID()
        {
            return VI.ViewID;
        }
        public bool IsSharedMirror()
        {
            if (VI.ViewParentSharedViewID.HasValue == true)
                return true;
            else
                return false;
        }
        #endregion
        /// <summary>
        /// True when the layout sits in the shared group (user group ID -1), unlike IsSharedMirror,
        /// which checks for a parent shared view.
        /// </summary>
        public bool IsShared()
        {
            return _parentGroup.GetUserGroupID() == -1;
        }

        /// <summary>
        /// Takes the template's viewport collection instead of loading panes from this view's
        /// record.
        /// </summary>
        internal void CloneShare(OCLayout sharedLayout)
        {
            this.m_viewports = sharedLayout.m_viewports;
        }

    }
}
