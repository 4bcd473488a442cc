/*
 * Builds a map design from server map layout info. The design text comes from a preloaded design
 * table when one is given, and otherwise from the server. A pin entry is then appended for each
 * shortcut pin of the layout's user group that sits at root level or belongs to this layout.
 * Shortcuts come through the shared per-group cache, and the getters expose the name, ID, text and
 * user group fixed at construction.
 */
using System.Collections.Generic;
using System.Text;
using OCAdapter.OCService;
using Veldezo;

namespace OCAdapter
{
    class OCMapDesign : IMapDesign
    {
        private string _name, _layout, _id;
        private int _parentGroup;
        private MapLayoutInfo _mi;

        private void Instantiate(MapLayoutInfo mi, Dictionary<int, MapDesign> designs, 
            OCGroupShortcutCache shortCuts)
        {
            _mi = mi;
            _name = mi.MapLayoutName;
            _id = "" + mi.MapLayoutID;
            // With a table, the layout ID must be one of its keys, or the indexer throws
            // KeyNotFoundException.
            _layout = designs!=null? designs[mi.MapLayoutID].Design:
                OCAdapter._server.GetDynamicMapLayoutByMapLayoutID(mi.MapLayoutID);

            // need to embed the map shortcuts in the dynamic map layout's staticMapLayouts
            // for that user group, otherwise there's no way to show actual pins on this map
            _parentGroup = mi.MapLayoutUserGroupID.HasValue?mi.MapLayoutUserGroupID.Value:-1;

            var shortcuts = shortCuts.GetGroupShortCuts(_parentGroup);

            // yOffset starts at 10 and grows by 30 per pin, giving 10, 40 and 70 for three pins.
            int yOffset = 10;
            foreach (var pin in shortcuts)
            {
                // include root level pins (-1) and the pins of this map layout
                if (pin.MapShortcutParentMapLayoutID == -1 ||
                    pin.MapShortcutParentMapLayoutID == mi.MapLayoutID)
                {
                    foreach ( var pinInfo in pin.MapPins)
                    {
                        _layout += MakePin(yOffset, pinInfo);
                        yOffset += 30;
                    }
                }
            }
        }

        public OCMapDesign(MapLayoutInfo mi, Dictionary<int, MapDesign>designs,
            OCGroupShortcutCache shortCuts)
        {
            Instantiate(mi, designs, shortCuts);
        }

        public OCMapDesign(MapLayoutInfo mi, OCGroupShortcutCache shortCuts)
        {
            Instantiate(mi, null, shortCuts);
        }

        private string MakePin(int yOffset, MapPinInfo pin)
        {
            StringBuilder sb = new StringBuilder();
            // Each pin becomes three lines: a staticmaplink with the quoted pin name, the move_map
            // action, and an argument line of X, Y, Z, target layout ID and quoted name, ending in
            // CRLF.
            sb.AppendLine("staticmaplink: \"" + pin.MapPinName + "\"");
            sb.AppendLine("a: move_map");
            sb.AppendFormat("arg: {0},{1},{2}, \"{3}\", \"{4}\"\r\n",
                new object[]{pin.MapPinX, pin.MapPinY,
                pin.MapPinZ, pin.MapPinMapLayoutID, pin.MapPinName});
            yOffset += 30;
            return sb.ToString();
        }

        #region IMapDesign Members
        public string Name
        {
            get { return _name; }
        }

        public string GetName()
        {
            return _name;
        }

        public string GetLayout()
        {
            return _layout;
        }

        public string GetID()
        {
            return _id;
        }

        public int GetUserGroupID()
        {
            return _parentGroup;
        }

        internal int GetParentGroupID()
        {
            return _parentGroup;
        }

        #endregion

        internal MapLayoutInfo GetMapLayoutInfo() 
        {
            return _mi;
        }



        public string Label
        {
            get { return _mi.MapLayoutName; }
        }
    }
}
