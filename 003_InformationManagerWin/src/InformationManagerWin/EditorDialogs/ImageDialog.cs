/*
 * Collects the settings for inserting an image and hands them back through public properties. When
 * a MarkdownControl is supplied, the Shown handler fills the image combo with paths found under
 * the editor's save path. The OK click copies every field into the properties before closing, so
 * callers should read them only after the dialog returns OK. Toggling the HTML checkbox shows the
 * HTML option panel and enables or clears the caption box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MarkdownEdit.Markdown;
using MarkdownEditLogic;

namespace InformationManagerWin.EditorDialogs
{
    public partial class ImageDialog : Form
    {
        /// <summary>
        /// Stays null unless the three-argument constructor is used; in that case the image list is
        /// left empty.
        /// </summary>
        MarkdownControl ctrl = null;

        public string Link { set; get; }
        public string AlternateText { set; get; }
        public string TitleText { set; get; }
        public string URL { set; get; }
        public bool HTMLMode { set; get; }
        public string Target { set; get; }
        public string Align { set; get; }
        public string CaptionText { set; get; }

        public ImageDialog()
        {
            InitializeComponent();
        }

        public ImageDialog( string alternate )
        {
            InitializeComponent();
            alternateText.Text = alternate;
        }

        /// <summary>
        /// Chains to the alt-text constructor, so the controls exist and alt text is filled before
        /// ctrl is stored.
        /// </summary>
        public ImageDialog( string alternate, MarkdownControl ctrl )
            : this( alternate )
        {
            this.ctrl = ctrl;
        }

        private void ImageDialog_Shown(object sender, EventArgs e)
        {
            // Fill in the list of images
            if (ctrl != null)
            {
                List<string> images = MarkdownEditorHelper.ReadImagesFromPath(ctrl.Logic.GetSavePath() );
                foreach (string s in images)
                {
                    imageUrl.Items.Add( s );
                }
            }
            // Focus and select all so typing replaces any existing text in the combo.
            imageUrl.Focus();
            imageUrl.SelectAll();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The properties are assigned only here; after Cancel they keep their defaults (null
            // strings, false).
            Link = imageUrl.Text;
            AlternateText = alternateText.Text;
            TitleText = titleText.Text;
            HTMLMode = chkHtmlLink.Checked;
            Align = cboImageAlign.Text;
            URL = textURL.Text;
            Target = targetCombo.Text;
            CaptionText = captionText.Text;
            Close();
        }

        private void chkHtmlLink_CheckedChanged(object sender, EventArgs e)
        {
            panelHTML.Visible = chkHtmlLink.Checked;
            labelCaptionText.Enabled = chkHtmlLink.Checked;
            captionText.Enabled = chkHtmlLink.Checked;
            // Clears the caption when the box is disabled, so a caption typed earlier is not
            // returned once HTML mode is turned off.
            if( !captionText.Enabled )
            {
                captionText.Text = "";
            }
        }
    }
}
