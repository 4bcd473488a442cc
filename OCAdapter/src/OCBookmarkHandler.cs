/*
 * Keeps cases, classifications and tags from the server in lists, with maps for lookup by case ID,
 * classification name and tag name. Load fills both; the maps start empty, so lookups find nothing
 * before it runs. NewCase, AddCase and AddTag store the record on the server first and then cache
 * it with the ID the server returns. Bookmarks are fetched separately and only when
 * GetBookmarksForCase first needs them.
 */
using OCAdapter.OCService;
using Veldezo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OCAdapter
{
    /// <summary>
    /// Caches cases, classifications and tags from the server, with lookup maps by ID and by name.
    /// </summary>
    public class OCBookmarkHandler
    {
        #region constructors
        /// <summary>
        /// Null until the first GetBookmarksForCase; DeleteBookmarkById sets it back to null so the
        /// next query fetches again.
        /// </summary>
        private BookmarkInfo[] _bookmarks;
        private List<CaseInfo> _cases = new List<CaseInfo>();
        private Dictionary<int, CaseInfo> _casemap = new Dictionary<int, CaseInfo>();
        private List<ClassificationInfo> _classifications = new List<ClassificationInfo>();
        /// <summary>
        /// The default string comparer is case-sensitive, so a name differing only in case is not
        /// found.
        /// </summary>
        private Dictionary<string, ClassificationInfo> _classlabelmap = new Dictionary<string, ClassificationInfo>();
        private List<TagInfo> _tags = new List<TagInfo>();
        private Dictionary<String, TagInfo> _tagmap = new Dictionary<string, TagInfo>();

        public OCBookmarkHandler()
        {
        }

        #endregion

        #region Methods
        /// <summary>
        /// Maps are cleared first so reloading does not throw on duplicate keys; a duplicate name
        /// or ID from the server still throws.
        /// </summary>
        public void Load()
        {
            _casemap.Clear();
            _classlabelmap.Clear();
            _tagmap.Clear();

            // If an Add below throws, the lists already replaced stay, while the maps are only
            // partly filled.
            _cases = OCAdapter._server.GetCases().ToList();
            foreach (var ci in _cases)
            {
                _casemap.Add(ci.CaseID, ci);
            }

            _classifications = OCAdapter._server.GetClassifications().ToList();
            foreach (var ci in _classifications)
            {
                _classlabelmap.Add(ci.ClassificationName, ci);
            }

            _tags = OCAdapter._server.GetTags().ToList();
            foreach (var t in _tags)
            {
                _tagmap.Add(t.TagName, t);
            }
        }

        public CaseInfo GetCaseByID(int caseID)
        {
            // Throws KeyNotFoundException for an ID that was not loaded.
            return _casemap[caseID];
        }

        /// <summary>
        /// Same steps as AddCase: if the server returns an ID already in the map, Add throws after
        /// the case was stored on the server.
        /// </summary>
        internal CaseInfo NewCase(string caseName, string caseComment)
        {
            var ci = new CaseInfo()
            {
                CaseName = caseName,
                CaseComment = caseComment
            };

            ci.CaseID = OCAdapter._server.AddCase(ci);

            _cases.Add(ci);
            _casemap.Add(ci.CaseID, ci);

            return ci;
        }

        internal ClassificationInfo GetClassificationByName(string name)
        {
            // A null name makes ContainsKey throw ArgumentNullException instead of returning null.
            if (_classlabelmap.ContainsKey(name))
            {
                return _classlabelmap[name];
            }

            return null;
        }

        internal TagInfo TagByName(string name)
        {
            if (_tagmap.ContainsKey(name))
            {
                return _tagmap[name];
            }

            return null;
        }

        /// <summary>
        /// A new list of the names is built on each call, so changing it does not touch the cache.
        /// </summary>
        internal IList<string> GetTags()
        {
            return _tagmap.Keys.ToList();
        }

        /// <summary>
        /// Each entry is a new BookmarkCaseInfo, so editing one does not change the cached
        /// CaseInfo.
        /// </summary>
        internal IList<BookmarkCaseInfo> GetCases()
        {
            var retList = new List<BookmarkCaseInfo>();
            foreach (var ci in _casemap.Values)
            {
                retList.Add(new BookmarkCaseInfo() { CaseID = ci.CaseID, Comment = ci.CaseComment, Label = ci.CaseName });
            }

            return retList;
        }
        internal IList<string> GetClassifications()
        {
            return _classlabelmap.Keys.ToList();
        }

        internal void DeleteBookmarkById(int bookmarkId)
        {
            OCAdapter._server.DeleteBookmark(bookmarkId);
            _bookmarks = null;
        }

        //Admin Support Functions.
        internal List<CaseInfo> GetCaseInfos()
        {
            // Hands out the cached list itself, not a copy; a later Load replaces it, so a held
            // reference keeps the old cases.
            return _cases;
        }


        /// <summary>
        /// -2 and -1 are filter values for GetBookmarksForCase, meaning all bookmarks and bookmarks
        /// without a case.
        /// </summary>
        internal List<CaseInfo> GetAdminCaseInfos()
        {
            var retval = new List<CaseInfo>()
            {                               
                new CaseInfo(){CaseID=-2, CaseName="All"},
                new CaseInfo(){CaseID=-1, CaseName="Unassigned"}
            };

            // The two filter entries come first, followed by the cached cases in their loaded
            // order.
            retval.AddRange(_cases);

            return retval;
        }

        internal List<BookmarkInfo> GetBookmarksForCase(int CaseID)
        {
            if (_bookmarks == null)
            {
                // Fetched once and then cached; bookmarks added later are not seen until a new
                // handler is made.
                _bookmarks = OCAdapter._server.GetBookmarks();
            }

            // For -2 the whole array is copied to a new list, with no filtering.
            if (CaseID == -2)
                return _bookmarks.ToList();

            var retList = new List<BookmarkInfo>();

            foreach (var b in _bookmarks)
            {
                // E.g. with CaseID -1 only bookmarks without a case are kept, and with CaseID 5
                // only those whose case ID is 5; any other negative ID matches nothing unless a
                // case has that ID.
                if (b.BookmarkCaseID == null && CaseID == -1)
                    retList.Add(b);

                if (b.BookmarkCaseID!=null && b.BookmarkCaseID==CaseID)
                    retList.Add(b);
            }

            return retList;
        }

        internal CaseInfo AddCase(string caseName, string caseDescription)
        {
            var result = new CaseInfo();
            result.CaseName = caseName;
            result.CaseComment = caseDescription;
            result.CaseID = OCAdapter._server.AddCase(result);

            _cases.Add(result);
            _casemap.Add(result.CaseID, result);

            return result;
        }

        //Admin Support Functions.
        internal List<ClassificationInfo> GetClassificationInfos()
        {
            
                // Like GetCaseInfos, this is the live list, which Load replaces.
                return _classifications;
            
        }


        internal List<TagInfo> GetTagInfos()
        {
            
            return _tags;      
        }


        internal TagInfo AddTag(string tagName)
        {
            var ti = new TagInfo() { TagName = tagName };
            // The ID comes from the server and is set before the record is cached.
            ti.TagID = OCAdapter._server.AddTag(ti);

            // The server call runs even if the name is already known, but only the first TagInfo
            // for a name is cached.
            if (!_tagmap.ContainsKey(ti.TagName))
            {
                _tagmap.Add(ti.TagName, ti);
                _tags.Add(ti);
            }

            return ti;
        }
        #endregion
    }
}
