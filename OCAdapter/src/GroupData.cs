/*
 * Holds one node of a tree of groups: a name, an id, its views and its child groups. The
 * DataContract attributes let the whole tree serialize along with its members.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace OCAdapter
{
    [DataContract]
    public class GroupData
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public List<ViewData> Views { get; set; }
        [DataMember]
        public List<GroupData> Children { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add views and children straight
        /// away.
        /// </summary>
        public GroupData(string name, string id)
        {
            Name = name;
            Id = id;
            Views = new List<ViewData>();
            Children = new List<GroupData>();
        }
    }
}
