/*
 * Lists the folder names of an FTP server and keeps the shared FTPSetting profile's Directories
 * pointing at what the user is on. ReadFromFTPServer takes its target folder from the profile,
 * asks FTPTransfer.ListDirectories for the names and refills the list. A double click writes the
 * new target into Directories first and then re-reads through ReadFromFTPServer. A change of
 * selection only rewrites Directories. Callers read the result back from that same FTPSetting
 * object after the DirChanged or SelectionChanged events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FTP.Logic;

namespace FTP.Controls
{
    /// <summary>
    /// What the browser lists.
    /// </summary>
    public enum FTPShowType
    {
        DirsOnly
    }

    /// <summary>
    /// Lists the folders of an FTP server. A double click goes into a folder, ".." goes up; FTPSetting
    /// holds the profile with Directories set to the folder shown or selected.
    /// </summary>
    public partial class UsrCntrFTPBrowser : UserControl
    {
        private const string UP = "..";
        /// <summary>
        /// Folder currently listed; it is replaced on each ReadFromFTPServer and is the base for
        /// Combine and ParentFolder.
        /// </summary>
        private string _currentDir = "/";

        public FTPSetting FTPSetting { get; set; }

        public Icon Icon { get; set; }

        public bool MultiSelectItem
        {
            get { return listFolders.MultiSelect; }
            set { listFolders.MultiSelect = value; }
        }

        public bool ShowFileSize { get; set; }

        public FTPShowType ShowType { get; set; }

        /// <summary>
        /// The folder shown changed.
        /// </summary>
        public event EventHandler DirChanged;

        /// <summary>
        /// Another folder was selected.
        /// </summary>
        public event EventHandler SelectionChanged;

        public UsrCntrFTPBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the folders in the profile's directory.
        /// </summary>
        public void ReadFromFTPServer(FTPSetting ftpSetting)
        {
            FTPSetting = ftpSetting;
            // A null, empty or blank Directories means the root, "/".
            _currentDir = string.IsNullOrWhiteSpace(ftpSetting.Directories) ? "/" : ftpSetting.Directories;
            var folders = FTPTransfer.ListDirectories(ftpSetting);

            listFolders.BeginUpdate();
            listFolders.Items.Clear();
            // The ".." entry is left out only at the root: "/" trims to "" and gets none, while
            // "/pub" trims to "pub" and gets one.
            if (_currentDir.Trim('/') != "")
            {
                listFolders.Items.Add(UP);
            }
            foreach (var folder in folders)
            {
                listFolders.Items.Add(folder);
            }
            listFolders.EndUpdate();
        }

        private void listFolders_DoubleClick(object sender, EventArgs e)
        {
            if (listFolders.SelectedItems.Count == 0 || FTPSetting == null)
            {
                return;
            }
            string name = listFolders.SelectedItems[0].Text;
            // With current "/pub/docs", picking "img" gives "/pub/docs/img" and picking ".." gives
            // "/pub".
            string folder = name == UP ? ParentFolder(_currentDir) : Combine(_currentDir, name);
            string previous = _currentDir;
            // Set before reading, because ReadFromFTPServer takes its folder from the profile.
            FTPSetting.Directories = folder;
            try
            {
                ReadFromFTPServer(FTPSetting);
            }
            catch (Exception ex)
            {
                // On a failed listing, Directories goes back to the folder that was set before the
                // double click.
                FTPSetting.Directories = previous;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DirChanged?.Invoke(this, EventArgs.Empty);
        }

        private void listFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FTPSetting == null)
            {
                return;
            }
            bool folderSelected = listFolders.SelectedItems.Count > 0 && listFolders.SelectedItems[0].Text != UP;
            // When nothing is selected, or only ".." is selected, Directories falls back to the
            // folder being shown.
            FTPSetting.Directories = folderSelected ? Combine(_currentDir, listFolders.SelectedItems[0].Text) : _currentDir;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private static string Combine(string folder, string name)
        {
            // TrimEnd keeps the separator single: "/" and "pub" give "/pub", and "/pub/" and "a"
            // give "/pub/a".
            return folder.TrimEnd('/') + "/" + name;
        }

        private static string ParentFolder(string folder)
        {
            string trimmed = folder.TrimEnd('/');
            int index = trimmed.LastIndexOf('/');
            // "/pub/docs/" trims to "/pub/docs" with the last slash at 4, giving "/pub". "/pub"
            // has its slash at 0, and "pub" has none (-1), so both give "/".
            return index <= 0 ? "/" : trimmed.Substring(0, index);
        }
    }
}
