/*
 * Holds the layout tree for one installation. Discover marks the top node and builds one child
 * group from the layout designer entity whose ID is 0; that child's Parse then loads each grid
 * child as a CayugaLayout. The top node holds no layouts and refuses new ones, so layouts and
 * groups are added to child groups. Save walks the top node's child groups and writes every layout
 * back as a GridLayerEntity, using each viewport's camera ID and cell position. DeleteLayout
 * removes a layout both from its group and from the entity store. Discover also sets
 * GuidGenerate._InstallationId, which every later generated layout and viewport ID depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using SeeTec.BusinessLogic;
using SeeTec.BusinessLogic.HeavyweightEntities;
using SeeTec.Base;
using OcularisSharedTools;

namespace CayugaAdapter
{
    public class CayugaLayoutGroup : Veldezo.ILayoutGroup
    {
        /// <summary>
        /// Keyed by the ID each child reported at the moment it was added.
        /// </summary>
        private Dictionary<string, Veldezo.ILayoutGroup> m_childGroups = new Dictionary<string, Veldezo.ILayoutGroup>();
        private Dictionary<string, Veldezo.Layout> m_layouts = new Dictionary<string, Veldezo.Layout>();

        /// <summary>
        /// Replaced by the entity ID in Parse or by a new Guid in CreateNew; the top node from
        /// Discover keeps this text.
        /// </summary>
        private string m_strGuid = "Guid Not Set";
        private string m_strDisplayName = "Display Name Not Set";
        private int m_iUserGroupID;
        private bool m_bCanBeDeleted = true;
        private bool m_bCanAddChildGroup;
        private bool m_bReadOnly;
        private bool m_bTopLevelNode;

        private Veldezo.INVRAdapter m_parentAdapter;
        /// <summary>
        /// Needed by Save and DeleteLayout to reach the entity store; set in Discover and Parse.
        /// </summary>
        private InstallationFacade m_install = null;
        private LightweightEntity _lwEntity = null;

        // only the top level group will succeed in calling parse    
        public void Discover(Veldezo.INVRAdapter adapter, InstallationFacade installObj)
        {
            this.m_parentAdapter = adapter;
            this.m_bTopLevelNode = true;
            this.m_install = installObj;
            // Set before any layout or viewport is created, because GuidGenerate.GetGuid asks
            // InstallationManager for IDs within this installation.
            GuidGenerate._InstallationId = installObj.InstallationID;

            // find the LayoutDesigner entity (type 3012) with id 0
            List<LightweightEntity> mEntities = installObj.EntityAgent.GetLightweightEntitiesByType(SeeTec.Base.EntityType.LayoutDesigner).ToList();
            foreach (LightweightEntity entity in mEntities)
            {
                // Only the first entity with ID 0 is used.
                if (entity.ID == 0) { _lwEntity = entity; break; }
            }   

            {
                CayugaLayoutGroup childLevel = new CayugaLayoutGroup();
                // The child is added before Parse, so its dictionary key is the default "Guid Not
                // Set", not the entity ID that Parse assigns afterwards.
                this.m_childGroups.Add(childLevel.GetID(), childLevel);
                childLevel.Parse(this.m_parentAdapter, installObj, _lwEntity);
               
            }
        }

        private void Parse(Veldezo.INVRAdapter adapter, InstallationFacade installObj, LightweightEntity entity)
        {
            this.m_install = installObj;
            _lwEntity = entity;

            this.m_strDisplayName = entity.Name;
            this.m_strGuid = Convert.ToString(entity.ID);
            this.m_parentAdapter = adapter;

            // Only direct logical children of type Grid are read; other children are not turned
            // into groups or layouts here.
            IEnumerable<LightweightEntity> entityChildren = entity.GetLogicalChildren();

            foreach (var entChild in entityChildren)
            {
                if (entChild.Type == EntityType.Grid)
                {
                    CayugaLayout layout = new CayugaLayout();
                    MethodResult<GridLayerEntity> gridEntity = installObj.EntityAgent.GetHeavyweightEntityByID<GridLayerEntity>(entChild.ID);

                    // A grid whose load returns any error code is skipped without a trace.
                    if (gridEntity.Result.Code == ErrorCode.NoError)
                    {
                        GridLayerEntity gridlayer = gridEntity.ReturnValue;
                        layout.Parse(installObj, this.m_parentAdapter, gridlayer);
                        // Layouts with no viewports are dropped. This covers grids that are not
                        // 1x1 to 4x4 squares, since CayugaLayout.Parse adds no cells for them.
                        if (layout.mViewports.Count > 0)
                            this.m_layouts.Add(layout.GetID(), layout);
                    }
                }
            }
        }

       
        /// <summary>
        /// The new layout is marked new and keyed by its generated ID; it exists only in memory
        /// until Save writes it.
        /// </summary>
        public Veldezo.Layout AddLayout(Veldezo.LayoutDescription desc, string strName)
        {
            CayugaLayout layout = new CayugaLayout();
            layout.Create( m_parentAdapter, desc, strName );
            this.m_layouts.Add(layout.GetID(), layout);
            return layout;
        }

        public IEnumerable<Veldezo.ILayoutGroup> ChildGroups()
        {
            return this.m_childGroups.Values;
        }

        public IEnumerable<Veldezo.Layout> Layouts()
        {
            return this.m_layouts.Values;
        }

        public string GetID()
        {
            return this.m_strGuid;
        }

        public string GetDisplayName()
        {
            return this.m_strDisplayName;
        }

        public int GetUserGroupID()
        {
            return this.m_iUserGroupID;
        }

        public bool CanAddGroup()
        {
            return this.m_bCanAddChildGroup;
        }

        public Veldezo.ILayoutGroup AddGroup(string strName)
        {
            CayugaLayoutGroup childGroup = new CayugaLayoutGroup();
            // CreateNew gives the group a fresh Guid string, not an installation ID, and does not
            // use the parent argument.
            childGroup.CreateNew(this, strName);
            this.m_childGroups.Add(childGroup.GetID(), childGroup);
            return childGroup;
        }

        private void CreateNew(CayugaLayoutGroup parentGroup, string strName)
        {
            this.m_strGuid = Guid.NewGuid().ToString();
            this.m_strDisplayName = strName;
        }

        public bool CanDeleteChildGroup(Veldezo.ILayoutGroup childGroup)
        {
            return false;
        }

        public void DeleteChildGroup(Veldezo.ILayoutGroup childGroup)
        {

        }


        public bool CanChangeName()
        {
            // The top node's name is fixed; other groups can be renamed unless read-only.
            return ((!m_bReadOnly) && (!m_bTopLevelNode));
        }

        public bool SetDisplayName(string name)
        {
            try
            {
                m_strDisplayName = name;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public bool IsReadOnly()
        {
            return false;
        }

        public bool CanDeleteLayout(Veldezo.Layout layout)
        {
            return !m_bReadOnly;
        }

        /// <summary>
        /// Layouts are matched by ID. If none matches, the removal below finds nothing under the
        /// empty key, but the entity deletion still runs. Both steps share one try block, so an ID
        /// that Convert.ToInt64 can't parse throws after the local removal and is only written to
        /// the trace.
        /// </summary>
        public void DeleteLayout(Veldezo.Layout llayout)
        {
            string strLayoutGuid = string.Empty;
            
            try
            {
                // Find the layout in the list that we want to delete
                foreach (KeyValuePair<string, Veldezo.Layout> pair in m_layouts)
                {
                    var value = pair.Value as CayugaLayout;
                    if (value.GetID() == llayout.GetID())
                    {
                        strLayoutGuid = pair.Key;
                        break;
                    }
                }

                // Delete the layout
                m_layouts.Remove(strLayoutGuid);
                // Delete the actual entity itself
                m_install.EntityAgent.DeleteEntity(Convert.ToInt64(llayout.GetID()));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception while deleting the entity: " + ex.Message);
            }
        }


        // A user can only add a layout not at the top layer
        public bool CanAddLayout()
        {
            // The top node holds only the child groups built in Discover, so layouts go into those
            // children.
            if (m_bTopLevelNode == true) { return false; }
            return !m_bReadOnly;
        }

        #region Save


        /// <summary>
        /// Stores every layout of the child groups as a grid layer entity
        /// </summary>
        public void Save()
        {
            // One list is reused for every layout and cleared before each layout fills it.
            List<GridElement> gridElements = new List<GridElement>();

            // Only the child groups' layouts are written, one level deep; this group's own
            // m_layouts are not, so the call belongs on the top node.
            foreach (KeyValuePair<string, Veldezo.ILayoutGroup> pair in m_childGroups)
            {
                var childGroup = pair.Value as CayugaLayoutGroup;
                foreach (KeyValuePair<string, Veldezo.Layout> pair2 in childGroup.m_layouts)
                {
                    var layout = pair2.Value as CayugaLayout;
                    gridElements.Clear();

                    foreach (Veldezo.ViewPort vPort in layout.Viewports())
                    {
                        // Zero when the viewport holds web content, has no carousel camera, or has
                        // no CayugaViewContent.
                        long id = GetContentTypeID(vPort);
                        GridElement element = new GridElement(m_install.InstallationID, id, (vPort as CayugaViewPort).m_iColIndex, (vPort as CayugaViewPort).m_iRowIndex);
                        gridElements.Add(element);

                    }

                    int cols = layout.m_iCols;
                    int rows = layout.m_iRows;
                    string displayName = layout.GetDisplayName();

                    // The layout ID string becomes the entity ID: parsed layouts carry their
                    // entity ID, and created ones carry the ID from GuidGenerate.
                    GridLayerEntity gridLayerEntity = new GridLayerEntity((long)Convert.ToUInt64(layout.GetID()), displayName, (int)EntityType.Grid, gridElements, rows, cols);
                    m_install.EntityAgent.AddEntityWithoutPhysicalParent(gridLayerEntity, 0 , -1);

                    // After storing, the layout counts as existing rather than new; this runs for
                    // every layout, including parsed ones.
                    layout.m_bIsNewLayout = false;
                }
            }
        }

        /// <summary>
        /// Pulls the camera id out of the viewport's first camera and converts it to a long
        /// </summary>
        private long GetContentTypeID(Veldezo.ViewPort viewport)
        {
            long id = 0;
            string ufid = string.Empty;
            char[] delimiter = { '_' };

            Veldezo.ViewContent content = (viewport as CayugaViewPort).GetContent();
            CayugaViewContent videoContent = content as CayugaViewContent;
            if (videoContent == null)
                return id;
            List<Veldezo.CarouselEntry> CCarousel = videoContent.Carousel;
            foreach (Veldezo.CarouselEntry entry in CCarousel)
            {
                if (entry != null)
                {
                    Veldezo.ICamera camera = entry.Camera;
                    {
                        if (camera != null)
                        {
                            // The split expects the shape CayugaLayout.GetCameraId builds,
                            // "<installation>_<server>_<camera>_camera", so slices[2] is the
                            // camera part: "<installation>_7_42_camera" yields 42. Only the first
                            // carousel entry with a camera counts.
                            string[] slices = camera.GetID().Split(delimiter);
                            ufid = slices[2];
                            id = (long)Convert.ToUInt64(ufid);
                            break;
                        }
                    }
                }
            }
            return id;
        }

        #endregion Save
    }
}
