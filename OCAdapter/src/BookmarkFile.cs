/*
 * Wraps a BookmarkFileInfo record from the web service and exposes its label, video and audio
 * URLs, audio start time and status through the bookmark-file interfaces, while the thumbnail
 * bytes are held only in this object. The public constructor makes an empty record marked Queued.
 * The internal constructor wraps an existing record and takes its host from the adapter. ToXML
 * builds a BookmarkFile element from the record and adds thumbnail, data and audio URLs only when
 * a host is set, so objects built with the public constructor emit none. StatusDetail turns the
 * stored status into a translated message, or into the record's creation error when the status is
 * Failed.
 */
using System;
using System.Xml.Linq;
using Veldezo;
using OCAdapter.OCService;
using OcularisSharedTools;

namespace OCAdapter
{
    public class BookmarkFile : IBookmarkFile, IBookmarkFileAudio
    {
        #region Private Variables

        /// <summary>
        /// Path segments placed between the host and the bookmark GUID when ToXML builds the
        /// thumbnail, data and wave URLs.
        /// </summary>
        private const string ThumbsUrlSuffix = "/OcularisService/Bookmarks/Thumb/";
        private const string DataUrlSuffix = "/OcularisService/Bookmarks/Data/";

        private string _host;
        private byte[] _thumbnailData;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the underlying data structure from the web service.
        /// </summary>
        internal BookmarkFileInfo Data { get; private set; }

        #region Constructor

        public BookmarkFile()
        {
            this.Data = new BookmarkFileInfo();
            // The record stores the status as a 16-bit integer, and the Status property casts it
            // back to the enum.
            this.Data.BookmarkFileStatus = Convert.ToInt16(BookmarkFileStatuses.Queued);
        }
        internal BookmarkFile (OCAdapter adapter, BookmarkFileInfo data)
        {
            Data = data;
            _host = adapter.Host;

            // Any colon counts as a port already given, so "srv:8080" is kept as is and "srv"
            // becomes "srv:80".
            if (!_host.Contains(":"))
            {
                _host += ":80";
            }
        }

        #endregion

        #region IBookmarkFile

        public byte[] ThumbnailData
        {
            get
            {
                return _thumbnailData;
            }
            set
            {
                _thumbnailData = value;
            }
        }

        public string Label
        {
            get
            {
                return Data.BookmarkFileLabel;
            }
            set
            {
                Data.BookmarkFileLabel = value;
            }
        }

        public string VideoUrl
        {
            get
            {
                return Data.BookmarkFileVideoUrl;
            }
            set
            {
                Data.BookmarkFileVideoUrl = value;
            }
        }

        public string AudioUrl
        {
            get
            {
                return Data.BookmarkFileAudioUrl;
            }
            set
            {
                Data.BookmarkFileAudioUrl = value;
            }
        }

        public DateTime? AudioStartTime
        {
            get
            {
                return Data.BookmarkFileAudioStartTime;
            }

            set
            {
                Data.BookmarkFileAudioStartTime = value;
            }
        }

        #endregion

        #endregion

        #region Internal Methods

        /// <summary>
        /// Converts a BookmarkFile object to XML.
        /// </summary>
        /// <returns></returns>
        internal XElement ToXML()
        {
            var bookmark = new XElement("BookmarkFile",
                new XElement("Guid", Data.BookmarkFileGUID),
                new XElement("Label", Data.BookmarkFileLabel),
                new XElement("Status", Status.ToString()),
                new XElement("StatusDetail", StatusDetail));

            // Only the internal constructor sets _host, so this branch is skipped for bookmark
            // files created with the public constructor.
            if (!string.IsNullOrEmpty(_host))
            {
                bookmark.Add(new XElement("ThumbnailUrl", "http://" + _host + ThumbsUrlSuffix + Data.BookmarkFileGUID + ".jpg"));
                bookmark.Add(new XElement("OcDBNetworkUrl", "OcDBNetwork://1@" + _host + DataUrlSuffix + Data.BookmarkFileGUID));

                if (Data.BookmarkFileAudioUrl != null && Data.BookmarkFileAudioUrl.Length > 0)
                {
                    // Uses the same Data path as the OcDBNetwork URL and differs only in scheme;
                    // it is added only when an audio URL is present.
                    bookmark.Add(new XElement("OcNetworkWaveUrl", "OcNetworkWave://1@" + _host + DataUrlSuffix + Data.BookmarkFileGUID));
                    // Both null and DateTime.MinValue count as having no start time, and in that
                    // case the element is left out.
                    if (Data.BookmarkFileAudioStartTime != null && Data.BookmarkFileAudioStartTime != DateTime.MinValue)
                    {
                        var dt = Data.BookmarkFileAudioStartTime.Value;
                        string strMS = System.Convert.ToString(dt.Millisecond);

                        string strUTCTime = Data.BookmarkFileAudioStartTime.Value.ToString("yyyy-MM-ddTHH:mm:ss");
                        // The milliseconds follow a colon and are not zero-padded, so 7 ms gives
                        // "...T12:30:05:7Z". The value is formatted as stored and "Z" is appended
                        // without any conversion here.
                        strUTCTime = strUTCTime + ":" + strMS + "Z";
                        
                        bookmark.Add(new XElement("AudioStartTime", strUTCTime));
                    }
                }
            }

            return bookmark;
        }

        #endregion

        #region Status

        public BookmarkFileStatuses Status
        {
            get
            {
                // A stored number that matches no enum member still casts, and StatusDetail then
                // returns "Unknown status.".
                return (BookmarkFileStatuses)Data.BookmarkFileStatus;
            }
            set
            {
                Data.BookmarkFileStatus = Convert.ToInt16(value);
            }
        }

        public string StatusDetail
        {
            get
            {
                switch (Status)
                {
                    case BookmarkFileStatuses.Queued:
                        return Translator.Lookup("Bookmark is queued for creation.");

                    case BookmarkFileStatuses.Creating:
                        return Translator.Lookup("Bookmark is being created...");

                    case BookmarkFileStatuses.Created:
                        return Translator.Lookup("Bookmark created successfully.");

                    case BookmarkFileStatuses.Failed:
                        // The error text comes straight from the record and is not passed through
                        // the translator.
                        return this.Data.BookmarkFileCreationError;
                    default:
                        return "Unknown status.";
                }
            }
        }
        #endregion
    }
}
