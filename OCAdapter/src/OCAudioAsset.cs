using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    public class OCAudioAsset  : IAsset
    {
        private AssetInfo _info;
        private OCAdapter _adapter;

        public OCAudioAsset(OCAdapter adapter, AssetInfo info)
        {
            _adapter = adapter;
            _info=info;
        }

        #region IAsset implementation
        public string GetID()
        {
            return _info.AssetID.ToString();
        }

        public AssetTypes AssetType
        {
            get {
                return AssetTypes.MediaFile;
            }
        }

        public string AssetUrl
        {
            get {
                // The AssetType enum text is part of the path, e.g. ".../Assets/MediaFile/name".
                return "http://"+_adapter.Host+"/OcularisService/Assets/" + AssetType +"/"+_info.AssetName; ;
            }
        }
        #endregion
    }
}
