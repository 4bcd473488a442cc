/*
 * A small editor for a CayugaWebContent. On load it shows the content's current URL and a
 * translated button label, and the button passes the typed text to the content through SetUrl.
 * m_content must be assigned before the Load event fires, as CayugaWebContent.GetConfigControl
 * does.
 */
namespace CayugaAdapter
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Veldezo;
    using OcularisSharedTools;

    public class CayugaWebContentControl : System.Windows.Forms.UserControl
    {
        internal CayugaWebContent m_content;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox m_url;
        private Button m_btnSet;

        public CayugaWebContentControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The text is passed as typed, with no checking of the URL.
        /// </summary>
        private void m_btnSet_Click(object sender, EventArgs e)
        {
            this.m_content.SetUrl(this.m_url.Text);
        }

        private void CayugaWebContentControl_Load(object sender, EventArgs e)
        {
            this.m_btnSet.Text = Translator.Lookup("Set");
            this.m_url.Text = this.m_content.Url;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.m_url = new TextBox();
            this.m_btnSet = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(20, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Url";
            this.m_url.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_url.Location = new Point(6, 0x10);
            this.m_url.Name = "m_url";
            this.m_url.Size = new Size(0xeb, 20);
            this.m_url.TabIndex = 1;
            this.m_btnSet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnSet.ForeColor = Color.Black;
            this.m_btnSet.Location = new Point(0xa6, 0x2a);
            this.m_btnSet.Name = "m_btnSet";
            this.m_btnSet.Size = new Size(0x4b, 0x17);
            this.m_btnSet.TabIndex = 2;
            this.m_btnSet.UseVisualStyleBackColor = true;
            this.m_btnSet.Click += new EventHandler(this.m_btnSet_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.m_btnSet);
            base.Controls.Add(this.m_url);
            base.Controls.Add(this.label1);
            base.Name = "CayugaWebContentControl";
            base.Size = new Size(0xf4, 70);
            base.Load += new EventHandler(this.CayugaWebContentControl_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
