// Stand-in for the vendor SDK's heavyweight entities (SeeTec.BusinessLogic.HeavyweightEntities),
// built from installation.xml: only what CayugaAdapter reads or writes. Not the vendor's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using SeeTec.Base;
using SeeTec.Base.Geometry;
using SeeTec.BusinessLogic.HeavyweightEntities;

namespace SeeTec.BusinessLogic
{
    public class HeavyweightEntity
    {
        public long ID { get; protected set; }
        public string Name { get; set; }
        public EntityType Type { get; protected set; }

        internal static HeavyweightEntity FromData(Station st, Node n)
        {
            XElement d = n.Data;
            HeavyweightEntity e;
            switch (n.Type)
            {
                case EntityType.Button:
                    e = new Button { _station = st, _actionID = (long)d.Attribute("action"), AssignedCam = (long?)d.Attribute("cam") ?? -1 };
                    break;
                case EntityType.Tour:
                    e = new Tour { TourGroups = d.Elements("group").Select(g => new TourGroup { TourEntries = g.Elements("step").Select(s => (TourEntry)new TourActionEntry { ServiceID = (long)s.Attribute("service") }).ToList() }).ToList() };
                    break;
                case EntityType.Grid:
                    e = new GridLayerEntity(n.ID, n.Name, (int)n.Type, d.Elements("cell").Select(c => new GridElement(st.ID, (long)c.Attribute("camera"), (int)c.Attribute("col"), (int)c.Attribute("row"))).ToList(), (int)d.Attribute("rows"), (int)d.Attribute("cols"));
                    break;
                case EntityType.VideoSource:
                    e = new VideoSourceEntity
                    {
                        ImageRotation = (ImageRotation)((int?)d.Attribute("rotation") ?? 0),
                        HasAudio = (string)d.Attribute("audio") == "true",
                        Classifications = ((string)d.Attribute("classes")).Split(',').Select(c => c.Split(':')).ToDictionary(c => int.Parse(c[0]), c => int.Parse(c[1]))
                    };
                    break;
                case EntityType.VideoClassifications:
                    e = new VideoClassifications { Classifications = d.Elements("class").Select(c => new VideoClassification { ID = (int)c.Attribute("id"), Name = (string)c.Attribute("name") }).ToList() };
                    break;
                case EntityType.NatList:
                    e = new NatList { Entries = d.Elements("nat").Select(x => new NatListEntry { OriginalAddress = Address((string)x.Attribute("original")), TranslatedAddress = Address((string)x.Attribute("translated")) }).ToList() };
                    break;
                case EntityType.UserProfile:
                    e = new UserProfile();
                    break;
                default:
                    e = new HeavyweightEntity();
                    break;
            }
            e.ID = n.ID;
            e.Name = n.Name;
            e.Type = n.Type;
            return e;
        }

        static DnsEndPoint Address(string hostPort)
        {
            string[] p = hostPort.Split(':');
            return new DnsEndPoint(p[0], int.Parse(p[1]));
        }
    }
}

namespace SeeTec.BusinessLogic.HeavyweightEntities
{
    public class UserProfile : HeavyweightEntity { }

    public class VideoClassification
    {
        public int ID { get; internal set; }
        public string Name { get; internal set; }
        public override string ToString() { return Name; }
    }

    public class VideoClassifications : HeavyweightEntity
    {
        public List<VideoClassification> Classifications { get; internal set; }
    }

    public class NatListEntry
    {
        public DnsEndPoint OriginalAddress { get; internal set; }
        public DnsEndPoint TranslatedAddress { get; internal set; }
    }

    public class NatList : HeavyweightEntity
    {
        public List<NatListEntry> Entries { get; internal set; }
    }

    public class TourEntry { }

    public class TourActionEntry : TourEntry
    {
        /// <summary>The video source the step shows.</summary>
        public long ServiceID { get; internal set; }
    }

    public class TourGroup
    {
        public List<TourEntry> TourEntries { get; internal set; }
    }

    public class Tour : HeavyweightEntity
    {
        public List<TourGroup> TourGroups { get; internal set; }
    }

    public class Button : HeavyweightEntity
    {
        internal Station _station;
        internal long _actionID;

        public bool AssignCam { get { return AssignedCam >= 0; } }
        /// <summary>The video source the button belongs to, -1 for none.</summary>
        public long AssignedCam { get; internal set; }

        /// <summary>Runs the button's action on the server.</summary>
        public Error DoButtonAction() { return _station.TriggerAction(_actionID); }
    }

    public class GridElement
    {
        public GridElement(Guid installationID, long id, int columIndex, int rowIndex)
        {
            ID = id;
            ColumIndex = columIndex;
            RowIndex = rowIndex;
        }

        /// <summary>The camera entity shown in the cell, 0 for none.</summary>
        public long ID { get; private set; }
        public int ColumIndex { get; private set; }
        public int RowIndex { get; private set; }
    }

    public class GridLayerEntity : HeavyweightEntity
    {
        public GridLayerEntity(long id, string name, int entityType, List<GridElement> elements, int rows, int columns)
        {
            ID = id;
            Name = name;
            Type = (EntityType)entityType;
            GridElements = new List<GridElement>(elements);
            NumberRows = rows;
            NumberColums = columns;
        }

        public List<GridElement> GridElements { get; private set; }
        public int NumberRows { get; private set; }
        public int NumberColums { get; private set; }
    }

    public class VideoSourceEntity : HeavyweightEntity
    {
        public ImageRotation ImageRotation { get; set; }
        public bool HasAudio { get; internal set; }
        /// <summary>The video classifications (streams) the source delivers: ID to frame rate.</summary>
        public Dictionary<int, int> Classifications { get; internal set; }
    }
}
