/*
 * Builds one grid layout, either blank from a square template key (Create) or from a stored
 * GridLayerEntity (Parse), fills it with CayugaViewPort cells, and turns the viewports into a text
 * description in GetAugaString. Both paths place each cell using the row-major ViewLocation array
 * that CayugaLayoutTemplate.GetLocations returns for the layout's key, so the key, m_iRows and
 * m_iCols must agree with that template. m_iRows, m_iCols and m_bIsNewLayout are public so
 * CayugaLayoutGroup.Save can write the grid size back and mark the layout as stored. Viewports
 * live in the base class's m_viewports, keyed by their own ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeeTec.BusinessLogic;
using SeeTec.BusinessLogic.HeavyweightEntities;
using SeeTec.Base;


namespace CayugaAdapter
{
    public class CayugaLayout : Veldezo.Layout
    {


        /// <summary>
        /// Holds a template key such as "ZaldaLia.ViewLayout2x2". It is empty when a parsed grid
        /// has no matching square size.
        /// </summary>
        private string m_strLayoutType = ""; // 1x1, 2x2, etc.

        /// <summary>
        /// Grid height and width; Save copies them into the stored GridLayerEntity, so they must
        /// match the viewports' row and column indexes.
        /// </summary>
        public int m_iRows;
        public int m_iCols;
        /// <summary>
        /// True after Create, false after Parse and after CayugaLayoutGroup.Save has stored the
        /// layout.
        /// </summary>
        public bool m_bIsNewLayout;

        /// <summary>
        /// Supplies the cameras for Cameras() and is handed to each parsed viewport so it can
        /// resolve camera IDs.
        /// </summary>
        private Veldezo.INVRAdapter m_parentAdapter;




        // Create a 'blank' layout
        public void Create(Veldezo.INVRAdapter adapter, Veldezo.LayoutDescription desc, string strName)
        {
            m_parentAdapter = adapter;
            m_strDisplayName = strName;
            // The description's guid is the template key, e.g. "ZaldaLia.ViewLayout2x2", not an
            // identity; the layout's own ID comes from GuidGenerate on the next line, so
            // GuidGenerate._InstallationId must already be set.
            m_strLayoutType = desc.m_strGuid;
            this.m_strGuid = GuidGenerate.GetGuid();
            this.m_bIsNewLayout = true;

            Veldezo.ViewLocation[] viewLocations = CayugaLayoutTemplate.GetLocations(m_strLayoutType);
            // For a key GetRowsAndCols doesn't know, rows and cols keep their values (zero on a
            // fresh object), and the loops below add no viewports.
            GetRowsAndCols(this.m_strLayoutType, ref this.m_iRows, ref this.m_iCols);

            // counter walks the template array in the same row-major order as the loops: in a 2x2
            // layout, row 1 column 0 takes viewLocations[2].
            int counter = 0;
            for (int i = 0; i < m_iRows; i++)
            {
                for (int j = 0; j < m_iCols; j++)
                {
                    CayugaViewPort viewPort = new CayugaViewPort();
                    viewPort.Create(this);
                    viewPort.SetLocation(viewLocations[counter]);
                    // set the col and row index separately
                    viewPort.m_iColIndex = j;
                    viewPort.m_iRowIndex = i;
                    m_viewports.Add(viewPort.GetID(), viewPort);
                    counter++;
                }
            }
        }


        // converts GridLayerEntity to the Layout.. *this* is the Layout (slightly confusing...)
        public void Parse(InstallationFacade installObj, Veldezo.INVRAdapter adapter, GridLayerEntity entity)
        {
            m_parentAdapter = adapter;
            m_strDisplayName = entity.Name;
            m_strGuid = entity.ID.ToString();
            // Only 1x1 to 4x4 square grids get a key; a 2x3 grid gets the empty string, so no
            // viewports are parsed and CayugaLayoutGroup.Parse drops the layout.
            this.m_strLayoutType = GetLayoutType(entity.NumberColums, entity.NumberRows);
            this.m_bIsNewLayout = false;
            // Rows and columns are copied from the entity even when the key is empty.
            this.m_iRows = entity.NumberRows;
            this.m_iCols = entity.NumberColums;

            if (this.m_strLayoutType != string.Empty)
            {
                List<GridElement> gridElements = entity.GridElements;

                foreach (GridElement gridElement in gridElements)
                {
                    CayugaViewPort viewPort = new CayugaViewPort();
                    // The indexes are kept so Save can write them back; with m_iCols = 3, row 1
                    // column 2 selects template cell 1 * 3 + 2 = 5.
                    viewPort.m_iColIndex = gridElement.ColumIndex;
                    viewPort.m_iRowIndex = gridElement.RowIndex;

                    // convert the gride Element's camera Id to something vms understands
                    string strCameraId = GetCameraId(installObj, gridElement.ID);

                    // Template locations are row-major: the element's row and column select its cell.
                    viewPort.Parse(m_parentAdapter, this.m_strLayoutType, gridElement.RowIndex * m_iCols + gridElement.ColumIndex, strCameraId);
                    // The viewport is added even when GetCameraId returned an empty camera ID for
                    // it.
                    m_viewports.Add(viewPort.GetID(), viewPort);
                }
            }
        }

        // Full Camera id is installationId_serverId_camera id, vms doesn't store the serverId
        private string GetCameraId(InstallationFacade installObj, long id)
        {
            string strId = string.Empty;
            
            // The grid element's ID is looked up as an entity; its ID becomes the camera part and
            // its physical parent the server part of the returned string.
            LightweightEntity le = installObj.EntityAgent.GetLightweightEntity(id);
            
            if (le != null)
            {
                long cameraId = le.ID;
                long serverId = le.PhysicalParentID;
            
                // Gives "<installation>_<server>_<camera>_camera";
                // CayugaLayoutGroup.GetContentTypeID splits on '_' and reads the third part back
                // as the camera ID.
                strId = installObj.InstallationID + "_" + serverId.ToString() + "_" + cameraId.ToString() + "_camera";
            }
            

            return strId;
        }


        /// <summary>
        /// Inverse of GetLayoutType; unknown keys leave rows and cols unchanged rather than
        /// resetting them.
        /// </summary>
        private void GetRowsAndCols(string strLayoutType, ref int rows, ref int cols)
        {
            if (strLayoutType.Equals("ZaldaLia.ViewLayout1x1"))
            {
                rows = 1;
                cols = 1;
            }
            else if (strLayoutType.Equals("ZaldaLia.ViewLayout2x2"))
            {
                rows = 2;
                cols = 2;
            }
            else if (strLayoutType.Equals("ZaldaLia.ViewLayout3x3"))
            {
                rows = 3;
                cols = 3;
            }

            else if (strLayoutType.Equals("ZaldaLia.ViewLayout4x4"))
            {
                rows = 4;
                cols = 4;

            }
        }

        /// <summary>
        /// Takes columns first and rows second, matching how Parse passes NumberColums then
        /// NumberRows.
        /// </summary>
        private string GetLayoutType(int iCols, int iRows)
        {
            string strLayoutType = string.Empty;
            if (iCols == 1 && iRows == 1)
            {
                strLayoutType = "ZaldaLia.ViewLayout1x1";
            }
            else if (iCols == 2 && iRows == 2)
            {
                strLayoutType = "ZaldaLia.ViewLayout2x2";
            }
            else if (iCols == 3 && iRows == 3)
            {
                strLayoutType = "ZaldaLia.ViewLayout3x3";
            }

            else if (iCols == 4 && iRows == 4)
            {
                strLayoutType = "ZaldaLia.ViewLayout4x4";
            }
            return strLayoutType;
        }


        /// <summary>
        /// Writes one block per viewport, numbered in Viewports() order. Video content gets a
        /// "vport" line with its relative rectangle to three decimals (e.g. "vport: 0, 0.000,
        /// 0.000, 1.000, 1.000" for a 1x1 layout), one "salvo" line per entry whose camera has live
        /// video, then aspect, quality and frame rate lines. Web content gets a "url" line with the
        /// same rectangle and the quoted address. Content of neither kind writes nothing but still
        /// uses up an index.
        /// </summary>
        public override string GetAugaString()
        {
            System.Text.StringBuilder augaString = new System.Text.StringBuilder();
            int viewPortIndex = 0;
            foreach (Veldezo.ViewPort viewport in Viewports())
            {
                Veldezo.ViewLocation loc = viewport.GetLocation();

                Veldezo.ViewContent content = viewport.GetContent();
                Veldezo.VideoContent videoContent = content as Veldezo.VideoContent;
                if (videoContent != null)
                {
                    augaString.AppendFormat("vport: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n",
                                            viewPortIndex, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2);

                    System.TimeSpan salvoDur = System.TimeSpan.Zero;
                    foreach (Veldezo.CarouselEntry entry in videoContent.Carousel)
                    {
                        if (entry != null && entry.Camera != null &&
                            entry.Camera.HasLive())
                        {
                            // A zero dwell means the content default applies: entries built by
                            // CayugaViewContent all have zero dwell, so with a DefaultDwell of 5 s
                            // each salvo line reads 5000 ms.
                            if (entry.Dwell == System.TimeSpan.Zero)
                                salvoDur = videoContent.DefaultDwell;
                            else
                                salvoDur = entry.Dwell;
                            augaString.AppendFormat("salvo: {0}, 0, {1},{2}&q={3}\r\n", viewPortIndex, salvoDur.TotalMilliseconds, entry.Camera.GetLiveUrl(), videoContent.Quality);
                        }
                    }

                    // keepaspect is written only when aspect keeping is off, and constantquality
                    // only when it is on; framerate and quality are written for every video
                    // viewport.
                    if (!videoContent.KeepAspect)
                    {
                        augaString.Append("keepaspect: " + viewPortIndex.ToString() + ",0\n");

                    }
                    if (videoContent.KeepQuality)
                    {
                        augaString.Append("constantquality: " + viewPortIndex.ToString() + ",1\n");
                    }
                    augaString.Append("framerate: " + viewPortIndex.ToString() + "," + videoContent.FrameRate + "\n");
                    augaString.Append("quality: " + viewPortIndex.ToString() + "," + videoContent.Quality.ToString() + "\n");
                }
                
                if( content is Veldezo.WebContent)
                {
                    Veldezo.WebContent webContent = (Veldezo.WebContent)content;
                    augaString.AppendFormat("url: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, \"{5}\"\r\n",
                        viewPortIndex, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2, webContent.Url);
                }
                viewPortIndex++;
            }
            return augaString.ToString();
        }

        public override void Activate()
        {

        }


        /// <summary>
        /// Returns every camera of the parent adapter, not just those used in this layout; Create
        /// or Parse must have set the adapter first.
        /// </summary>
        public override IEnumerable<Veldezo.ICamera> Cameras()
        {
            return m_parentAdapter.Cameras();
        }

        protected override void LoadViewports()
        {

        }

        public override void SetDisplayNameImpl()
        {

        }
    }
}
