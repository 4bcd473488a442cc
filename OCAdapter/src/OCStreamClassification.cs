using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// A stream classification of the base server (such as a high or low resolution stream) that
    /// a camera pane can be set to.
    /// </summary>
    public class OCStreamClassification
    {
        internal int _ocID;
        internal string _guid;
        internal string _name;

        internal OCStreamClassification(CameraStreamClassificationInfo info)
        {
            _ocID = info.ID;
            _guid = info.GUID;
            _name = info.Name;
        }

        public string GetDisplayName()
        {
            return _name;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
