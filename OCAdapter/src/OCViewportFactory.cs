/*
 * Builds one view pane per position in the layout's view type, links each pane to the parent view
 * and registers it with the server, which assigns its ID.
 */
using System.Collections.Generic;
using System.Linq;
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    internal class OCViewportFactory
    {

        public static ViewPaneInfo[] CreateAndStoreFromDesc(LayoutDescription desc, ViewInfo parent)
        {
            var result = new List<ViewPaneInfo>();

            // desc.Tag must hold a ViewTypeInfo; otherwise the as cast gives null and this line
            // throws.
            var typeList = (desc.Tag as ViewTypeInfo).PanePositions;
            foreach (var ptype in typeList)
            {
                var newPane = new ViewPaneInfo();

                newPane.PanePostion = ptype;
                newPane.ViewPaneViewID = parent.ViewID;
                
                newPane.ViewPaneID = OCAdapter._server.AddViewPane(newPane);             

                result.Add(newPane);
            }

            return result.ToArray();
        }
        
    }
}
