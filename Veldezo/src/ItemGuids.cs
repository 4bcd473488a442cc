namespace Ocularis
{
    /// <summary>
    /// Fixed ids of items the client knows by id. An adapter joins them to a server or recorder id
    /// ("id:GUID") to name that one's connection alerts.
    /// </summary>
    public static class ItemGuids
    {
        public const string GOT_STATUS_CONNECTION = "843dbeb8-4c11-42a9-bdb6-0b3c48678a39";
        public const string LOST_STATUS_CONNECTION = "e31a803c-3593-460c-a42d-15c29b12a568";
    }
}
