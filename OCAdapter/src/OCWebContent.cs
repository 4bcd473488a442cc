/*
 * Keeps a web page pane's settings in a server record, either by creating a fresh record for a
 * pane or by wrapping one already loaded. Every property change writes the whole record back to
 * the server and then raises change events.
 */
using System;
using System.Windows.Forms;
using OCAdapter.OCService;

namespace OCAdapter
{
    /// <summary>
    /// Web page pane content; its address lives in a ViewWebPageImageInfo record on the server,
    /// written through on every change.
    /// </summary>
    public class OCWebContent : OCViewContent
    {
        private ViewWebPageImageInfo _wpInfo;

        public static OCContentDescription ContentDesc = new OCContentDescription() { m_icon = null, m_strGuid = "WebContent", m_strDisplayName = "Web Page", _png = "web.png" };

        /// <summary>
        /// Creates a new, empty web page record for the pane on the server.
        /// </summary>
        public OCWebContent(ViewPaneInfo parentPane)
        {
            // The new record starts with an empty address and the navigation buttons shown; the ID
            // the server returns is kept so that later updates and the delete address this record.
            _wpInfo = new ViewWebPageImageInfo();
            _wpInfo.ViewWebPageImageLocation = "";
            _wpInfo.ViewWebPageImageNavButtonsVisible = true;
            _wpInfo.ViewWebPageImageViewPaneID = parentPane.ViewPaneID;
            _wpInfo.ViewWebPageImageID = OCAdapter._server.AddViewWebPageImage(_wpInfo);
            // Linking the record to the pane lets the pane hold it until the viewport's Delete
            // clears it.
            parentPane.WebPageImage = _wpInfo;
            _header = OcularisSharedTools.Translator.Lookup("Web Page");
        }

        public OCWebContent(ViewWebPageImageInfo wpInfo)
        {
            // Wraps an existing record without any server call.
            _wpInfo = wpInfo;
            _header = OcularisSharedTools.Translator.Lookup("Web Page");
        }

        public string Url
        {
            get { return _wpInfo.ViewWebPageImageLocation; }
            set
            {
                _wpInfo.ViewWebPageImageLocation = value;
                SaveSettings();
                OnPropertyChanged("Url");
            }
        }

        public bool NavButtonsVisible
        {
            get { return _wpInfo.ViewWebPageImageNavButtonsVisible; }
            set
            {
                _wpInfo.ViewWebPageImageNavButtonsVisible = value;
                SaveSettings();
                OnPropertyChanged("NavButtonsVisible");
            }
        }

        /// <summary>
        /// Writes the whole record, not just the changed field, and then raises OnChanged.
        /// </summary>
        private void SaveSettings()
        {
            OCAdapter._server.UpdateViewWebPageImage(_wpInfo);
            OnChanged(new EventArgs());
        }

        /// <summary>
        /// Removes only the server record; the pane's reference to it is cleared by the viewport's
        /// Delete.
        /// </summary>
        public override void Delete()
        {
            OCAdapter._server.DeleteViewWebPageImage(_wpInfo.ViewWebPageImageID);
        }

        public override Control GetConfigControl()
        {
            return null;
        }

        /// <summary>
        /// Nothing to do here, since each setter already saves.
        /// </summary>
        protected override void UpdateSettings()
        {
        }

        public override object GetWPFControl()
        {
            return null;
        }

        public override object GetWPFConfigControl()
        {
            return null;
        }
    }
}
