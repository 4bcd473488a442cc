/*
 * A web page content: SetUrl stores the URL and raises OnChanged so the change reaches listeners,
 * and GetConfigControl hands out an editor bound to this content.
 */
using System;
using System.Windows.Forms;

using Veldezo;

namespace CayugaAdapter
{
    public class CayugaWebContent : Veldezo.WebContent
    {

        public void Parse()
        {

        }


        public override Control GetConfigControl()
        {
            CayugaWebContentControl configCtrl = new CayugaWebContentControl();
            // The control reads and writes through this reference, so it must be set before the
            // control loads.
            configCtrl.m_content = this;
            return configCtrl;
        }

        internal void CreateNew(CayugaViewPort ViewPort)
        {
        }


        private void SetAttributes()
        {

        }

        // Set the URL used when loading the page
        internal void SetUrl(string strUrl)
        {

            this.m_strUrl = strUrl;
            this.SetAttributes();
            OnChanged(new EventArgs());
        }


        protected override void UpdateSettings()
        {
            this.SetAttributes();
        }
    }
}
