/*
 * Describes a map asset from server map info. Its ID joins the Map asset type name and the map ID
 * with a colon, and its URL is the map's thumbnail file value as given.
 */
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    public class OCMapAsset : IAsset
    {
        private MapInfo _mapinfo;
        private OCAdapter _adapter;

        public OCMapAsset(OCAdapter adapter, MapInfo info)
        {
            _adapter = adapter;
            _mapinfo = info;
        }

        public string GetID()
        {
            return AssetType.ToString() + ":" + _mapinfo.MapID.ToString();
        }

        public AssetTypes AssetType
        {
            get { return AssetTypes.Map; }
        }

        public string AssetUrl
        {
            get { return _mapinfo.MapThumbFile; }
        }
    }
}
