using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Veldezo;

namespace NetDVMSLayoutParser
{
    /// <summary>
    /// One recorder view: a square grid from a template (NetDVMSLayoutTemplate), whose cells are
    /// NetDVMSViewPort objects. A view with a MatrixPort above 0 is one that NetMatrix commands
    /// while it is active (see NetEVSAdapter.ActivateView).
    /// </summary>
    public class NetDVMSLayout : Layout
    {
        private string m_strLayoutType = "";
        private int m_iMatrixPort;
        private string m_strMatrixPassword = "";
        private INVRAdapter m_adapter;

        // Set by Parse; its ViewItems become viewports the first time they are asked for.
        private XmlNode m_viewNode;
        private XmlNamespaceManager m_ns;

        /// <summary>
        /// A new view of the template desc, with one empty viewport per cell.
        /// </summary>
        public void Create(INVRAdapter adapter, LayoutDescription desc, string strName)
        {
            m_adapter = adapter;
            m_strGuid = Guid.NewGuid().ToString();
            m_strDisplayName = strName;
            m_strLayoutType = desc.m_strGuid;

            ViewLocation[] locations = NetDVMSLayoutTemplate.GetLocations(m_strLayoutType);
            if (locations == null)
                return;
            for (int i = 0; i < locations.Length; i++)
            {
                NetDVMSViewPort viewPort = new NetDVMSViewPort();
                viewPort.Create(m_adapter, i, locations[i]);
                m_viewports.Add(viewPort.GetID(), viewPort);
            }
        }

        internal void Parse(INVRAdapter adapter, XmlNode viewNode, XmlNamespaceManager ns)
        {
            m_adapter = adapter;
            m_viewNode = viewNode;
            m_ns = ns;
            m_strGuid = NetDVMSLayoutGroup.GetText(viewNode, "server:Id", ns, Guid.NewGuid().ToString());
            m_strDisplayName = NetDVMSLayoutGroup.GetText(viewNode, "server:Name", ns, "");
            m_strLayoutType = NetDVMSLayoutGroup.GetText(viewNode, "server:LayoutType", ns, "");
            int.TryParse(NetDVMSLayoutGroup.GetText(viewNode, "server:MatrixPort", ns, "0"), out m_iMatrixPort);
            m_strMatrixPassword = NetDVMSLayoutGroup.GetText(viewNode, "server:MatrixPassword", ns, "");
        }

        /// <summary>
        /// Builds the viewports of a parsed view: every template cell gets one, holding the
        /// stored item for that cell or empty video content. Unknown layout types have no cells.
        /// </summary>
        protected override void LoadViewports()
        {
            ViewLocation[] locations = NetDVMSLayoutTemplate.GetLocations(m_strLayoutType);
            if (locations == null)
                return;
            NetDVMSViewPort[] cells = new NetDVMSViewPort[locations.Length];
            if (m_viewNode != null)
            {
                foreach (XmlNode itemNode in m_viewNode.SelectNodes("server:ViewItems/server:ViewItem", m_ns))
                {
                    int index;
                    if (!int.TryParse(NetDVMSLayoutGroup.GetText(itemNode, "server:Index", m_ns, ""), out index) ||
                        index < 0 || index >= cells.Length)
                    {
                        System.Diagnostics.Trace.WriteLine("NetDVMSLayout: view " + m_strGuid + " has an item outside its cells");
                        continue;
                    }
                    cells[index] = new NetDVMSViewPort();
                    cells[index].Parse(m_adapter, index, locations[index], itemNode, m_ns);
                }
            }
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] == null)
                {
                    cells[i] = new NetDVMSViewPort();
                    cells[i].Create(m_adapter, i, locations[i]);
                }
                m_viewports.Add(cells[i].GetID(), cells[i]);
            }
        }

        internal XElement ToXml()
        {
            return new XElement("View",
                new XElement("Id", m_strGuid),
                new XElement("Name", m_strDisplayName),
                new XElement("LayoutType", m_strLayoutType),
                new XElement("MatrixPort", m_iMatrixPort),
                new XElement("MatrixPassword", m_strMatrixPassword),
                new XElement("ViewItems", Viewports().Cast<NetDVMSViewPort>().OrderBy(v => v.Index).Select(v => v.ToXml())));
        }

        public bool IsNetMatrix()
        {
            return m_iMatrixPort > 0;
        }

        public int GetMatrixPort()
        {
            return m_iMatrixPort;
        }

        public string GetMatrixPass()
        {
            return m_strMatrixPassword;
        }

        /// <summary>
        /// Nothing to do here: the adapter's ActivateView starts NetMatrix for the view.
        /// </summary>
        public override void Activate()
        {
        }

        /// <summary>
        /// The cameras shown anywhere in this view, each once.
        /// </summary>
        public override IEnumerable<ICamera> Cameras()
        {
            List<ICamera> cameras = new List<ICamera>();
            foreach (ViewPort viewPort in Viewports())
            {
                VideoContent video = viewPort.GetContent() as VideoContent;
                if (video == null)
                    continue;
                foreach (CarouselEntry entry in video.Carousel)
                {
                    if (entry.Camera != null && !cameras.Contains(entry.Camera))
                        cameras.Add(entry.Camera);
                }
            }
            return cameras;
        }

        /// <summary>
        /// The name is kept in memory and written with the tree on Save.
        /// </summary>
        public override void SetDisplayNameImpl()
        {
        }

        /// <summary>
        /// The viewer text: per viewport, in order, a "vport" line with its corners and a "salvo"
        /// line per camera that has live video (dwell in ms, zero taking the default dwell) plus
        /// its settings, or a "url" line for a web page. Numbers use '.' as decimal point.
        /// </summary>
        public override string GetAugaString()
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            StringBuilder sb = new StringBuilder();
            int index = 0;
            foreach (ViewPort viewPort in Viewports())
            {
                ViewLocation loc = viewPort.GetLocation();
                ViewContent content = viewPort.GetContent();
                WebContent web = content as WebContent;
                VideoContent video = content as VideoContent;
                if (web != null)
                {
                    sb.AppendFormat(inv, "url: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, \"{5}\"\r\n",
                        index, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2, web.Url);
                }
                else
                {
                    sb.AppendFormat(inv, "vport: {0}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}\r\n",
                        index, loc.RelX, loc.RelY, loc.RelX2, loc.RelY2);
                }
                if (video != null)
                {
                    foreach (CarouselEntry entry in video.Carousel)
                    {
                        if (entry.Camera == null || !entry.Camera.HasLive())
                            continue;
                        TimeSpan dwell = entry.Dwell == TimeSpan.Zero ? video.DefaultDwell : entry.Dwell;
                        sb.AppendFormat(inv, "salvo: {0}, 0, {1},{2}\r\n", index, dwell.TotalMilliseconds, entry.Camera.GetLiveUrl());
                    }
                    sb.Append("keepaspect: " + index + "," + (video.KeepAspect ? 1 : 0) + "\n");
                    if (video.KeepQuality)
                        sb.Append("constantquality: " + index + ",1\n");
                    sb.Append("framerate: " + index + "," + video.FrameRate + "\n");
                    sb.Append("quality: " + index + "," + video.Quality + "\n");
                }
                index++;
            }
            return sb.ToString();
        }
    }
}
