/*
 * Wraps one event record from the service, together with the camera sources looked up in an ID
 * map, and renders it as an XML Event element. The constructor looks up the event's single source
 * and its source list in the map and reduces the tag records to their names. ToXML then reads
 * these fields plus the raw record, adding optional elements only when the matching sub-record
 * exists. The read-only properties expose the same record fields and return null, a default
 * timestamp or a placeholder camera label when a sub-record is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldezo;

using System.Collections;

using System.Xml.Linq;

using OCAdapter.OCService;

namespace OCAdapter.Events
{
    public class Event : IEvent
    {
        private const string ThumbsUrlSuffix = "/OcularisService/EventThumbnails/";

        private EventInfo _handledEvent = null;
        /// <summary>
        /// _source feeds CameraName, CameraUrl and the CameraUrl element, while _sources feeds the
        /// Cameras list; both stay null when no source map is given.
        /// </summary>
        private SourceInfo _source = null;
        private SourceInfo[] _sources = null;
        private string _host;
        /// <summary>
        /// Starts empty so that Tags is not null when the constructor receives no tags.
        /// </summary>
        private IList<string> _tags = new List<string>();

        /// <summary>
        /// handledEvent must not be null, because it is dereferenced at once. Every source ID the
        /// event refers to must be a key in sourceMap, or the dictionary indexer throws
        /// KeyNotFoundException. A null sourceMap skips the source lookups entirely.
        /// </summary>
        public Event(string host, Dictionary<int, SourceInfo> sourceMap, EventInfo handledEvent, IEnumerable<TagInfo> tags)
        {
            _handledEvent = handledEvent;
            _host = host;
            if (sourceMap != null && _handledEvent.EventRuleToSource != null)
            {
                _source = sourceMap[_handledEvent.EventRuleToSource.EventRuleToSourceSourceID];
            }

            if (sourceMap != null && _handledEvent.EventRuleToSources != null)
            {
                List<SourceInfo> sources = new List<SourceInfo>();
                // The resolved array keeps the order of EventRuleToSources, which sets the order
                // of the Camera elements in ToXML.
                foreach (var es in _handledEvent.EventRuleToSources)
                {
                    sources.Add(sourceMap[es.EventRuleToSourceSourceID]);
                }
                _sources = sources.ToArray();
            }

            if (tags != null)
            {
                // Only the names are kept; the tag records themselves are dropped.
                _tags = tags.Select(t => t.TagName).ToList();
            }
        }

        public XElement ToXML()
        {
            // The "s" format gives yyyy-MM-ddTHH:mm:ss with no offset, and the appended Z marks
            // that as UTC. ToLocalTime treats a DateTime of Unspecified kind as UTC. With no
            // sensor the null name concatenates as empty, so Label becomes " / RuleName". With no
            // rule, Priority gets null content and is written as an empty element.
            XElement e = new XElement("Event",
                new XElement("Id", Id),
                new XElement("Description", Description),
                new XElement("Occurred", Occurred.ToLocalTime().ToString()),
                new XElement("OccurredISO8601", Occurred.ToString("s") + "Z"),
                new XElement("IsHandled", IsHandled),
                new XElement("UserName", UserName),
                new XElement("Comments", Comments),
                new XElement("Label", _handledEvent.EventSensor?.SensorName + " / " + _handledEvent.EventRule?.RuleName),
                new XElement("Priority", _handledEvent.EventRule?.RulePriorityID.ToString())
                );

            // HandledTime falls back to a default DateTime when the event is unhandled, so both
            // handled timestamps are written only for handled events.
            if (this.IsHandled)
            {
                e.Add(new XElement("HandledTime", HandledTime.ToLocalTime().ToString()));
                e.Add(new XElement("HandledTimeISO8601", HandledTime.ToString("s") + "Z"));
            }

            if (_handledEvent.EventCase != null)
            {
                e.Add(new XElement("CaseName", _handledEvent.EventCase.CaseName));
                e.Add(new XElement("CaseComment", _handledEvent.EventCase.CaseComment));
            }

            if (_handledEvent.EventClassification != null)
            {
                e.Add(new XElement("ClassificationName", _handledEvent.EventClassification.ClassificationName));
            }

            if (_handledEvent.EventRule != null)
            {
                e.Add(new XElement("EventRuleName", _handledEvent.EventRule.RuleName));
            }

            // Tag elements come from the record's EventTags, not from the Tags property list.
            // Entries without an EventTag are skipped, and the Tags element is still added even if
            // it ends up empty.
            if (_handledEvent.EventTags != null)
            {
                XElement tags = new XElement("Tags");
                foreach (var tag in _handledEvent.EventTags)
                {
                    if (tag.EventTag != null)
                    {
                        tags.Add(new XElement("Tag", new XAttribute("TagName", tag.EventTag.TagName)));
                    }
                }

                e.Add(tags);
            }

            if (_sources != null)
            {
                XElement sources = new XElement("Cameras");
                foreach (var s in _sources)
                {
                    sources.Add(new XElement("Camera",
                        new XAttribute("Url", "ocsguid://" + s.GUID),
                        new XAttribute("Label", s.Label)));
                }

                e.Add(sources);
            }
            
            // Written in every case, so the placeholder label appears when no single source was
            // looked up.
            e.Add(new XElement("CameraName", CameraName));

            if (_source != null)
            {
                e.Add(new XElement("CameraUrl", "ocsguid://" + _source.GUID ));
            }

            // For EventID 42 the URL ends in /OcularisService/EventThumbnails/42.png, while every
            // negative ID shares the one batchhandle.jpg image.
            if (_handledEvent.EventID < 0)
            {
                // This is a 'Batch Response Action', so no thumbnail can be created on demand for it
                e.Add(new XElement("ThumbnailUrl", "http://" + _host + ThumbsUrlSuffix + "batchhandle.jpg"));
            } else {
                // Send url to an on demand thumbnail generation service
                e.Add(new XElement("ThumbnailUrl", "http://" + _host + ThumbsUrlSuffix + _handledEvent.EventID.ToString() + ".png"));
            }

            return e;
        }

        /// <summary>
        /// The unique Event Id
        /// </summary>
        public String Id
        {
            get { return _handledEvent.EventID.ToString(); }
        }

        /// <summary>
        /// The Event Description
        /// </summary>
        public String Description
        {
            get { return _handledEvent.EventDescription; }
        }

        /// <summary>
        /// Has the event been handled?
        /// </summary>
        public Boolean IsHandled
        {
            // Handled status depends only on whether a handled timestamp is present.
            get { return _handledEvent.EventHandled.HasValue; }
        }

        /// <summary>
        /// The Event Occured time stamp
        /// </summary>
        public DateTime Occurred
        {
            get { return _handledEvent.EventOcurred; }
        }

        /// <summary>
        /// The Event handled timestamp
        /// </summary>
        public DateTime HandledTime
        {
            get 
            {
                if (_handledEvent.EventHandled.HasValue)
                {
                    return _handledEvent.EventHandled.Value;
                }
                // DateTime.MinValue for an unhandled event; ToXML never writes this value.
                return new DateTime();
            }
        }

        /// <summary>
        /// The name of the associated Event Case
        /// </summary>
        public String CaseName
        {
            get
            {
                if (_handledEvent.EventCase != null)
                {
                    return _handledEvent.EventCase.CaseName;
                }
                return null;
            }
        }

        public IList<String> Tags
        {
            get { return _tags; }
            // The setter replaces the whole list; ToXML does not read it.
            set { _tags = value; }
        }
        /// <summary>
        /// The Even Case Comments
        /// </summary>
        public String CaseComment
        {
            get
            {
                if (_handledEvent.EventCase != null)
                {
                    return _handledEvent.EventCase.CaseComment;
                }
                return null;
            }
        }

        /// <summary>
        /// The classification name that was applied.
        /// </summary>
        public String ClassificationName
        {
            get
            {
                if (_handledEvent.EventClassification != null)
                {
                    return _handledEvent.EventClassification.ClassificationName;
                }
                return null;
            }
        }

        /// <summary>
        /// The name of the Event Rule that trigger this event
        /// </summary>
        public String EventRuleName
        {
            get
            {
                if (_handledEvent.EventRule != null)
                {
                    return _handledEvent.EventRule.RuleName;
                }
                return null;
            }
        }

        /// <summary>
        /// Label of the source camera from which this event arose.
        /// </summary>
        public String CameraName
        {
            get
            {
                if (_source != null)
                {
                    return _source.Label;
                }
                // Placeholder returned when the event had no single source or no source map was
                // given.
                return "[no camera mapped]";
            }
        }

        /// <summary>
        /// Ocularis URL of the source camera.
        /// </summary>
        public String CameraUrl
        {
            get
            {
                if (_source != null)
                {
                    // Returns the source's LiveURL, unlike the CameraUrl XML element, which is
                    // built from the GUID.
                    return _source.LiveURL;
                }
                return null;
            }
        }

        /// <summary>
        /// The login of the user that handled this alarm
        /// </summary>
        public String UserName
        {
            // Null for an event that no user has handled yet.
            get { return _handledEvent.EventUser?.UserName; }
        }

        /// <summary>
        /// Optional comments that have been applied to the handled event
        /// </summary>
        public String Comments
        {
            get { return _handledEvent.EventComment; }
        }
    }
}
