/*
 * Collects a link's URL, title, new-window flag and rel value. The OK click copies these into
 * public properties and closes the dialog, and the caller reads the properties afterwards.
 */
using System;
using System.Windows.Forms;

namespace InformationManagerWin.EditorDialogs {
    public partial class LinkDialog : Form {
        public string Link { get; set; }
        public string Title { get; set; }
        public bool Blank { get; set; }
        public string Rel { get; set; }
        public bool HtmlLink { get; set; }

        public LinkDialog() {
            InitializeComponent();
        }

        #region Handlers

        private void buttonOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Link = textUrl.Text;
            Title = textTitle.Text;
            Blank = chkBlank.Checked;
            Rel = cmbRel.Text;
            // A new-window link always counts as HTML: if Blank is true and the HTML box is
            // unchecked, HtmlLink is still true.
            HtmlLink = Blank || chkHtmlLink.Checked;
            Close();
        }
        #endregion

        private void LinkDialog_Shown(object sender, EventArgs e)
        {
            textUrl.Focus();
        }
    }

}
