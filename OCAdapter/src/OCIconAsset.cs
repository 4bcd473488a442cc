/*
 * Describes an icon asset by numeric id. Its ID joins the Icon asset type name and the id with a
 * colon, and its URL points to a PNG named after the id on the adapter's host.
 */
using Veldezo;
using OCAdapter.OCService;

namespace OCAdapter
{
    public class OCIconAsset : IAsset
    {
        internal int _id;
        internal OCAdapter _adapter;

        public OCIconAsset(OCAdapter adapter, int id)
        {
            _adapter = adapter;
            _id = id;
        }

        #region IAsset Members

        public string GetID()
        {
            return AssetType.ToString() + ":" + _id.ToString();
        }

        public Veldezo.AssetTypes AssetType
        {
            get { return AssetTypes.Icon; }
        }

        public string AssetUrl
        {
            // For id 7, the file part of the URL is Icon7.png under the OcularisService/Icons
            // path.
            get { return "http://" + _adapter.Host + "/OcularisService/Icons/Icon" + _id.ToString() + ".png"; }
        }

        #endregion
    }
}
