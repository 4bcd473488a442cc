using System.Runtime.Serialization;

namespace OCAdapter
{
    /// <summary>
    /// One view (layout) of a serialized layout group tree, named like the groups of GroupData.
    /// </summary>
    [DataContract]
    public class ViewData
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Id { get; set; }

        public ViewData(string name, string id)
        {
            Name = name;
            Id = id;
        }
    }
}
