/*
 * Lets the user upload one local file to a server chosen from the stored FTP profiles. On load the
 * profiles are read from disk, and FtpProfileID picks the one to preselect, falling back to the
 * first. Each change of selection copies that profile's ID into FtpProfileID and its folder into
 * the folder box. Browsing and uploading each use a clone of the selected profile whose folder is
 * replaced by the box text, so the stored profile is left as it is. Results and errors are shown
 * in the status label.
 */
using System;
using System.Windows.Forms;
using FTP.Logic;
using FTP.Resources;

namespace FTP.UI
{
    /// <summary>
    /// Uploads a local file into a folder of an FTP profile: pick the profile, pick the folder, upload.
    /// </summary>
    public partial class FTPFileUploadDialog : Form
    {
        private ManageProfiles _profiles = new ManageProfiles();

        /// <summary>
        /// The profile chosen at the start; afterwards the profile used, "" when none was chosen.
        /// </summary>
        public string FtpProfileID { get; set; } = "";

        /// <summary>
        /// The file to upload.
        /// </summary>
        public string LocalFile { get; set; }

        /// <summary>
        /// The name the file gets on the server.
        /// </summary>
        public string FileName { get; set; }

        public FTPFileUploadDialog()
        {
            InitializeComponent();
        }

        private FTPSetting SelectedProfile
        {
            get { return comboProfiles.SelectedItem as FTPSetting; }
        }

        private void FTPFileUploadDialog_Load(object sender, EventArgs e)
        {
            textFileName.Text = FileName;
            FillProfiles(FtpProfileID);
        }

        private void FillProfiles(string selectedID)
        {
            // Reloads from disk on each call, so profiles edited in the settings dialog appear
            // here.
            _profiles = new ManageProfiles();
            _profiles.LoadProfiles();
            comboProfiles.Items.Clear();
            foreach (var profile in _profiles.FTPProfiles)
            {
                comboProfiles.Items.Add(profile);
                // Compares against the parameter, not FtpProfileID, because setting SelectedItem
                // raises SelectedIndexChanged, which overwrites FtpProfileID while the loop is
                // still running.
                if (profile.UniqueID == selectedID)
                {
                    comboProfiles.SelectedItem = profile;
                }
            }
            // If the wanted ID is absent, for example "" or a deleted profile, the first profile
            // is used; with no profiles nothing is selected.
            if (comboProfiles.SelectedItem == null && comboProfiles.Items.Count > 0)
            {
                comboProfiles.SelectedIndex = 0;
            }
            // Called explicitly because an empty list raises no selection event, yet the ID and
            // folder still have to be reset to "".
            UpdateProfile();
        }

        private void UpdateProfile()
        {
            FtpProfileID = SelectedProfile != null ? SelectedProfile.UniqueID : "";
            // Whenever the selection changes, this discards any folder typed into the box.
            textFolder.Text = SelectedProfile != null ? SelectedProfile.Directories : "";
        }

        private void comboProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProfile();
        }

        private void comboProfiles_Format(object sender, ListControlConvertEventArgs e)
        {
            // The cast relies on FillProfiles adding only FTPSetting items.
            e.Value = ((FTPSetting)e.ListItem).Profilname;
        }

        private void btnProfiles_Click(object sender, EventArgs e)
        {
            using (var settings = new frmConnectionSettings())
            {
                settings.ShowDialog(this);
            }
            // Reloads with the current ID, so the same profile stays selected if it survived the
            // editing.
            FillProfiles(FtpProfileID);
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (SelectedProfile == null)
            {
                lblStatus.Text = FTPResources.NoProfile;
                return;
            }
            var setting = SelectedProfile.Clone();
            setting.Directories = textFolder.Text;
            try
            {
                using (var browser = new FTPBrowser(setting))
                {
                    if (browser.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only OK takes over the folder chosen in the browser.
                        textFolder.Text = browser.FTPSetting.Directories;
                    }
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (SelectedProfile == null)
            {
                lblStatus.Text = FTPResources.NoProfile;
                return;
            }
            var setting = SelectedProfile.Clone();
            setting.Directories = textFolder.Text;
            // The upload runs synchronously on the UI thread; finally restores the cursor after
            // both success and failure.
            Cursor = Cursors.WaitCursor;
            try
            {
                FTPTransfer.Upload(setting, LocalFile, textFileName.Text);
                lblStatus.Text = FTPResources.UploadDone;
            }
            catch (Exception ex)
            {
                lblStatus.Text = FTPResources.UploadFailed + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
