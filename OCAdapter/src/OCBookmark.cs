/*
 * Adapts server bookmark records to the IBookmark interface and renders them as XML. OCBookmark
 * keeps the BookmarkInfo record, its files wrapped as BookmarkFile objects, its tag names and a
 * case summary; most properties read and write the record directly, while tags, case and file list
 * sit in separate fields. Status and GetAggregateStatus both reduce per-file statuses to one
 * bookmark status. Status works over the IBookmarkFile list; GetAggregateStatus works over
 * OCBookmarkClip objects built from the record's own file list. ToXML combines the record, the
 * tags, the case and Status into one Bookmark element.
 */
using OCAdapter.OCService;
using Veldezo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OCAdapter
{
    internal class OCBookmark : IBookmark
    {
        public BookmarkInfo _bookmark { get; private set; }
        private BookmarkCaseInfo _bmcInfo;
        private IList<String> _tags = new List<string>();
        private IList<IBookmarkFile> _bookmarkFiles = new List<IBookmarkFile>();
        private List<OCBookmarkClip> _files = new List<OCBookmarkClip>();

        public OCBookmark()
        {
            _bookmark = new BookmarkInfo(); ;
        }

        internal OCBookmark(OCAdapter adapter,
            BookmarkInfo data, 
            IEnumerable<BookmarkFileInfo> bookmarkFiles,
            CaseInfo caseInfo,
            ClassificationInfo classification, 
            IEnumerable<TagInfo> tags)
        {
            _bookmark = data;
            // Each file record is wrapped together with the adapter into a new list. Unlike the
            // other arguments, bookmarkFiles must not be null, because Select throws on null.
            _bookmarkFiles = bookmarkFiles.Select(bf => new BookmarkFile(adapter,bf)).Cast<IBookmarkFile>().ToList();

            if (classification!=null)
                Classification = classification.ClassificationName;

            if (caseInfo != null)
                _bmcInfo=new BookmarkCaseInfo(){CaseID = caseInfo.CaseID,Comment = caseInfo.CaseComment, Label = caseInfo.CaseName};

            if (tags != null)
                _tags = tags.Select(t => t.TagName).ToList();
        
        }
        /// <summary>
        /// Appends one clip per file in the record without clearing the list, so a second call adds
        /// each file again.
        /// </summary>
        internal void LoadClips()
        {
            foreach (var bf in _bookmark.BookmarkFiles)
            {
                _files.Add(new OCBookmarkClip(bf));
            }
        }

        internal void RefreshClips()
        {
            foreach (var clip in _files)
            {
                clip.RefreshStatus();
            }
        }

        internal void Update()
        {
            return;
        }

        internal void AddClip()
        {
            
        }

        internal void RemoveClip(OCBookmarkClip clipToRemove)
        {

        }

        #region IBookmark Implementation
        public int Id
        {
            get
            {
                return _bookmark.BookmarkID;
            }
        }
        public DateTime Occurred
        {
            get
            {
                return _bookmark.BookmarkOccurred;
            }
            set
            {
                _bookmark.BookmarkOccurred = value;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return _bookmark.BookmarkStart;
            }
            set
            {
                _bookmark.BookmarkStart = value;
            }
        }
        public DateTime StopTime
        {
            get
            {
                return _bookmark.BookmarkStop;
            }
            set
            {
                _bookmark.BookmarkStop = value;
            }
        }
        public string Comments
        {
            get
            {
                // OpenCloud stores the comments in the "BookmarkComment" db field.
                return _bookmark.BookmarkComment;
            }
            set
            {
                // OpenCloud stores the comments in the "BookmarkComment" db field.
                _bookmark.BookmarkComment = value;
            }
        }

        public IList<string> Tags
        {
            get
            {
                return _tags;
            }
            set
            {
                _tags = value;
            }
        }
        /// <summary>
        /// Needs BookmarkCaseID to be set, because .Value on a null ID throws
        /// InvalidOperationException.
        /// </summary>
        internal int CaseID
        {
            get
            {
                return _bookmark.BookmarkCaseID.Value;
            }
            set
            {
                _bookmark.BookmarkCaseID = value;


            }
        }
        public BookmarkCaseInfo Case
        {
            get {
                return _bmcInfo;
            }
            set
            {
                _bmcInfo = value;
                // Null takes the bookmark out of its case.
                _bookmark.BookmarkCaseID = value?.CaseID;
            }
        }

        /// <summary>
        /// Works on the record's own Case object, not on the BookmarkCaseInfo from the Case
        /// property. With no case, the getter gives null and the setter does nothing.
        /// </summary>
        public string CaseComment
        {
            get
            {
                if (_bookmark.Case != null)
                    return _bookmark.Case.CaseComment;

                return null;
            }
            set
            {
                if (_bookmark.Case != null)
                    _bookmark.Case.CaseComment = value;
            }
        }

        /// <summary>
        /// Assumes a classification is set; unlike Classification, it does not check for null.
        /// </summary>
        internal int ClassificationID
        {
            get
            {
                return _bookmark.Classification.ClassificationID;
            }
        }

        public string Classification
        {
            get
            {
                return _bookmark.Classification?.ClassificationName;
            }

            set
            {
                // An unknown name yields null, and then the getter gives null.
                _bookmark.Classification = OCAdapter._bookmarkhandler.GetClassificationByName(value);
            }
        }

        /// <summary>
        /// Checks run in order, so Exporting beats Corrupt; no files counts as Corrupt. E.g. one
        /// Completed and one Corrupt file gives Failed, while a NotStarted file among Completed
        /// ones gives NotStarted.
        /// </summary>
        public BookmarkStatuses Status
        {
            get {


                if (!BookmarkFiles.Any())
                    return BookmarkStatuses.Corrupt;

                if (BookmarkFiles.Any(bf => bf.Status == BookmarkFileStatuses.Exporting))
                    return BookmarkStatuses.Exporting;

                if (BookmarkFiles.All(bf => bf.Status == BookmarkFileStatuses.Corrupt))
                    return BookmarkStatuses.Corrupt;

                if (BookmarkFiles.All(bf => bf.Status == BookmarkFileStatuses.Completed))
                    return BookmarkStatuses.OK;

                if (BookmarkFiles.All(bf => bf.Status == BookmarkFileStatuses.Corrupt || bf.Status == BookmarkFileStatuses.Completed))
                    return BookmarkStatuses.Failed;

                return BookmarkStatuses.NotStarted;
            } 
        }

        public IList<IBookmarkFile> BookmarkFiles
        {
            get
            {
                return _bookmarkFiles;
            }
            set
            {
                _bookmarkFiles = value;
            }
        }

        public IBookmarkFile NewBookmarkFile()
        {
            // The new file is not added to BookmarkFiles.
            return new BookmarkFile();
        }

        internal BookmarkInfo BookMarkInfo { get { return _bookmark; } }
                     

        #endregion

        public XElement ToXML()
        {
            var node = new XElement("Bookmark",
                new XElement("Id", _bookmark.BookmarkID),
                new XElement("Occurred", _bookmark.BookmarkOccurred.ToLocalTime().ToString()),
                new XElement("Start", _bookmark.BookmarkStart.ToLocalTime().ToString()),
                new XElement("Stop", _bookmark.BookmarkStop.ToLocalTime().ToString()),
                new XElement("DurationSeconds", Math.Round(_bookmark.BookmarkStop.Subtract(_bookmark.BookmarkStart).TotalSeconds).ToString()),
                new XElement("StartISO8601", _bookmark.BookmarkStart.ToString("s") + "Z"));

            if (!String.IsNullOrEmpty(_bookmark.BookmarkComment))
                node.Add(new XElement("Comment", _bookmark.BookmarkComment));

            // An empty or all-null tag list still adds an empty Tags element.
            if (_tags != null)
            {
                var tmp = new XElement("Tags");

                foreach (var t in _tags)
                {
                    if (t != null)
                    {
                        tmp.Add(new XElement("Tag", t));
                    }
                }

                node.Add(tmp);
            }

            if (_bmcInfo != null)
                node.Add(new XElement("Case", _bmcInfo.Label));

            // Status is computed from BookmarkFiles at this moment, not read from the record.
            node.Add(new XElement("Status", Status.ToString()));

            if (_bookmark.Classification != null)
                node.Add(new XElement("Classification", _bookmark.Classification.ClassificationName));
            if (BookmarkFiles != null)
            {
                var tmp = new XElement("BookmarkFiles");

                // The loop casts each file to BookmarkFile, so any other IBookmarkFile
                // implementation in the list throws InvalidCastException here.
                foreach (BookmarkFile bf in BookmarkFiles)
                {
                    tmp.Add(bf.ToXML());
                }

                node.Add(tmp);
            }

            return node;
        }
    }

    /// <summary>
    /// Wraps one BookmarkFileInfo so its raw status can be read as a BookmarkFileStatuses value.
    /// </summary>
    internal class OCBookmarkClip
    {
        private BookmarkFileInfo _fileinfo;

        public OCBookmarkClip(BookmarkFileInfo fi)
        {
            _fileinfo = fi;
        }

        
        public void RefreshStatus()
        {
        }

        internal BookmarkFileStatuses GetStatus()
        {
            return (BookmarkFileStatuses)_fileinfo.BookmarkFileStatus;
        }

        /// <summary>
        /// NotStarted beats Exporting, and Failed needs every clip done with at least one
        /// Completed. E.g. 2 Completed and 1 Corrupt gives Failed; an empty array gives Corrupt,
        /// as Status does for no files.
        /// </summary>
        internal static BookmarkStatuses GetAggregateStatus(OCBookmarkClip[] clips)
        {
            bool bNotStarted = false;
            bool bExporting = false;
            int ctCompleted = 0;
            int ctDone = 0;


            foreach (var clip in clips)
            {
                // A status other than the four listed changes no counter, and such a clip keeps
                // the result from being OK or Failed.
                switch (clip.GetStatus())
                {
                    case BookmarkFileStatuses.Completed:
                        ctDone++;
                        ctCompleted++;
                        break;
                    case BookmarkFileStatuses.Corrupt:
                        ctDone++;
                        break;
                    case BookmarkFileStatuses.Exporting:
                        bExporting = true;
                        break;
                    case BookmarkFileStatuses.NotStarted:
                        bNotStarted = true;
                        break;
                
                }
            }

            // The length check stops an empty array from matching 0 == 0 and being reported as OK.
            if (clips.Length != 0 && ctCompleted == clips.Length)
            {
                return BookmarkStatuses.OK;
            }

            if (bNotStarted==true)
            {
                return BookmarkStatuses.NotStarted;
            }

            if (bExporting==true)
            {
                return BookmarkStatuses.Exporting;
            }

            // This is reached only when no clip is NotStarted or Exporting; if every finished clip
            // is Corrupt, the result falls through to Corrupt.
            if (ctCompleted!=0 && ctDone==clips.Length)
            {
                return BookmarkStatuses.Failed;
            }

            return BookmarkStatuses.Corrupt;
        }
    }
}
