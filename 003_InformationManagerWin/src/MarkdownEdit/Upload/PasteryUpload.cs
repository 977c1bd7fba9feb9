/*
 * Uploads a markdown document through PasteryUploader and hands the resulting link to the user.
 * The caller sets Content and Path before showing the form. On Shown, the document's first line
 * becomes the default title. The button handler maps the chosen expiry to a duration, awaits the
 * upload, then copies and opens the returned URL and closes, or shows an error and re-enables the
 * settings.
 */
using DALogic;
using MarkdownEdit.Properties;
using MarkdownEditLogic.Upload.Pastery;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace MarkdownEdit.Upload
{
    public partial class PasteryUpload : Form
	{
		// ReSharper disable StringLiteralTypo

		private ProgressBar progressBar;
		private GroupBox groupBoxSettings;
		private TextBox edtTitle;
		private Label labelExpiresIn;
		private Label label1;
		private Button buttonStartUpload;
		private ComboBox cboExpire;
		private CheckBox chkUpload;
		private Label labelNote;

		/// <summary>
		/// Both values are passed unchanged to Upload; content also supplies the default title.
		/// </summary>
		private string content = "";
		private string path = "";

		#region ctor

		public PasteryUpload()
		{
			InitializeComponent();
            // Index 4 is also what the switch's default branch uses.
            cboExpire.SelectedIndex = 4; // 1 month
		}

		#endregion

		#region Properties

		public string Content
		{
			get { return content; }
			set { content = value; }
		}

		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		#endregion

		private void PasteryUpload_Shown(object sender, EventArgs e)
		{
			// Extract title of markdown document
			string title = content.Split('\r', '\n').FirstOrDefault();
			// Example: "## My Notes " becomes "My Notes"; empty content yields "", so the title
			// box is left unchanged.
			title = title.Trim('#', ' ');
			if (title != "")
				edtTitle.Text = title;
		}

		private async void ButtonStartUpload_Click(object sender, EventArgs e)
		{
			progressBar.Visible = true;
			// Disabling the group blocks a second click while the upload is pending.
			groupBoxSettings.Enabled = false;

			var uploader = new PasteryUploader();
			uploader.Title = edtTitle.Text;
			uploader.UploadImgur = chkUpload.Checked;

			int duration = 1000;
			switch (cboExpire.SelectedIndex)
			{
				// Any other index, including -1 for no selection, gets index 4's value.
				default:
				case 4:
					duration = 43200;
					break;

				case 3:
					duration = 10080;
					break;

				case 2:
					duration = 1440;
					break;

				case 1:
					duration = 60;
					break;

				case 0:
					duration = 10;
					break;
			}

			uploader.Duration = duration;

			string url = "";
			try
			{
				url = await uploader.Upload(content, path);

				// Only a reply starting with "http" counts as success.
				if (url.StartsWith("http"))
				{
                    Clipboard.SetText(url);
                    Process.Start(url);
                    progressBar.Visible = false;
					Close();
				}
				else
					ShowErrorMsg();
			}
			catch
			{
				ShowErrorMsg();
			}

			// Reached after a failure, so the user can retry.
			groupBoxSettings.Enabled = true;
			progressBar.Visible = false;
		}

		private static void ShowErrorMsg()
		{
			MessageBox.Show(Resources.PasteryUpload_Error, CommonRes.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }
	}
}
