/*
 * Lets the user pick a directory on a server. The embedded browser control lists folders only, and
 * each time it changes directory or selection, the form copies the control's setting back into its
 * own field and shows that setting's Directories in the text box.
 */
using FTP.Logic;
using System;
using System.Windows.Forms;

namespace FTP.UI
{
    public partial class FTPBrowser : Form
    {               
        private FTPSetting ftpSetting;

        public FTPSetting FTPSetting
        {
            get
            {
                return ftpSetting;
            }

            set
            {
                ftpSetting = value;
            }
        }

        public Controls.UsrCntrFTPBrowser BrowserWindow
        {
            get
            {
                return this.usrCntrFTPBrowser;
            }
        }
      
        /// <summary>
        /// Leaves ftpSetting null and the control unread until the FTPSetting property is assigned
        /// or the control raises an event.
        /// </summary>
        public FTPBrowser()
        {
            InitializeComponent();
            
        }

        public FTPBrowser(FTPSetting ftpSetting)
        {
            InitializeComponent();
            this.ftpSetting = ftpSetting;
            
            // The path box shows the given setting's Directories before ReadFromFTPServer is
            // called with the same setting.
            textFolderPath.Text = ftpSetting.Directories;
            usrCntrFTPBrowser.ReadFromFTPServer(ftpSetting);            
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            
            
        }

        private void usrCntrFTPBrowser_DirChanged(object sender, EventArgs e)
        {
            // Replaces the stored setting with the control's, so FTPSetting read by the caller
            // reflects the last directory browsed to.
            ftpSetting = usrCntrFTPBrowser.FTPSetting;
            textFolderPath.Text = ftpSetting.Directories;
        }

        private void usrCntrFTPBrowser_SelectionChanged(object sender, EventArgs e)
        {
            ftpSetting = usrCntrFTPBrowser.FTPSetting;
            textFolderPath.Text = ftpSetting.Directories;           
        }
    } // End of class
} // End of namespace
