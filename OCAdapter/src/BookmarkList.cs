/*
 * Keeps an ordered, writable collection of bookmarks in a List and implements IBookmarkList by
 * passing every list member straight to that List. Indexing, equality and exception behaviour
 * therefore follow List<T>. ToXML serializes the current contents as a single unindented Bookmarks
 * document.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Veldezo;

namespace OCAdapter
{
    public class BookmarkList : IBookmarkList
    {
        /// <summary>
        /// Created in the constructor and never replaced. Every collection member below operates on
        /// this instance.
        /// </summary>
        List<IBookmark> _bookmarks;

        public BookmarkList()
        {
            _bookmarks = new List<IBookmark>();
        }

        public string ToXML()
        {
            // An empty list produces "<Bookmarks />". Otherwise there is one child element per
            // bookmark, in list order.
            XDocument doc = new XDocument();

            XElement bookmarks = new XElement("Bookmarks");
            doc.Add(bookmarks);

            if (_bookmarks != null)
            {
                foreach (IBookmark bookmark in _bookmarks)
                {
                    // Each item must be an OCBookmark. Any other IBookmark implementation makes
                    // this cast throw InvalidCastException during serialization.
                    bookmarks.Add(((OCBookmark)bookmark).ToXML());
                }
            }

            // DisableFormatting returns the XML on one line with no indentation or line breaks.
            return doc.ToString(SaveOptions.DisableFormatting);
        }

        #region IList<IBookmark> Members

        public int IndexOf(IBookmark item)
        {
            return _bookmarks.IndexOf(item);
        }

        public void Insert(int index, IBookmark item)
        {
            _bookmarks.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _bookmarks.RemoveAt(index);
        }

        public IBookmark this[int index]
        {
            get
            {
                return _bookmarks[index];
            }
            set
            {
                _bookmarks[index] = value;
            }
        }

        #endregion

        #region ICollection<IBookmark> Members

        public void Add(IBookmark item)
        {
            _bookmarks.Add(item);
        }

        public void Clear()
        {
            _bookmarks.Clear();
        }

        public bool Contains(IBookmark item)
        {
            return _bookmarks.Contains(item);
        }

        public void CopyTo(IBookmark[] array, int arrayIndex)
        {
            _bookmarks.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return _bookmarks.Count;
            }
        }

        /// <summary>
        /// Always false, so callers may add, insert, replace and remove items freely.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool Remove(IBookmark item)
        {
            return _bookmarks.Remove(item);
        }

        #endregion

        #region IEnumerable<IBookmark> Members

        public IEnumerator<IBookmark> GetEnumerator()
        {
            return _bookmarks.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic enumerator walks the same List. Changing the list during enumeration
        /// makes the enumerator throw, as with List&lt;T&gt;.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _bookmarks.GetEnumerator();
        }


        #endregion
    }
}
