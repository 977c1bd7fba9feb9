/*
 * Edits a list of connection profiles. The constructor loads them through ManageProfiles and
 * builds a tree with one root node and one child per profile, each child's Tag holding that
 * profile's UniqueID. Selecting a child fills the settings control, and every change the control
 * raises is written into the matching profile and saved at once. GetSelectedFTPSetting is the
 * shared lookup from the selected node back to a profile; it returns null for the root or no
 * selection, and every handler uses that null to skip its work. Toolbar buttons and the per-node
 * context menu share the same new, edit, copy and delete handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FTP.Logic;
using FTP.Resources;
using FTP.Properties;

namespace FTP.UI
{
    public partial class frmConnectionSettings : Form
    {
        #region Properties

        /// <summary>
        /// Parent of all profile nodes; GetSelectedFTPSetting treats only its direct children as
        /// profiles.
        /// </summary>
        private TreeNode rootNode;
        private ManageProfiles ftpProfiles;
        
        public ManageProfiles FTPProfiles
        {
            get
            {
                return ftpProfiles;
            }
            set
            {
                ftpProfiles = value;
            }
        }

        /// <summary>
        /// Computed on each read from the current tree selection, so it is null when the root or
        /// nothing is selected.
        /// </summary>
        public FTPSetting SelectedFTPSetting
        {
            get
            {
                return GetSelectedFTPSetting();
            }
        }

        #endregion        

        #region Constructor

        public frmConnectionSettings()
        {
            InitializeComponent();

            // The settings group stays disabled until New, or Edit on a selected profile, enables
            // it; selecting the root disables it again.
            groupBoxFTPConnectionSettings.Enabled = false;
            ftpProfiles = new ManageProfiles();
            // Profiles must be loaded before FillTreeView, which reads ftpProfiles.FTPProfiles.
            ftpProfiles.LoadProfiles();
            FillTreeView();
        }
        private void FillTreeView()
        {
            // Image index 0 is the root icon and index 1 the profile icon, matching the indices
            // passed to the TreeNode constructors below.
            ImageList imgListTreeView = new ImageList();
            imgListTreeView.Images.Add(Properties.Resources.server_to_client);
            imgListTreeView.Images.Add(Properties.Resources.server_out);

            treeViewProfiles.ImageList = imgListTreeView;

            rootNode = new TreeNode(FTPResources.FTPProfiles, 0, 0);
            // The root carries no Tag, while profile nodes carry UniqueID strings that
            // GetSelectedFTPSetting matches against.
            rootNode.Tag = null;
            treeViewProfiles.Nodes.Add(rootNode);

            if (ftpProfiles.FTPProfiles.Count > 0)
            {
                foreach (FTPSetting ftpSetting in ftpProfiles.FTPProfiles)
                {
                    TreeNode ftpProfil = new TreeNode(ftpSetting.Profilname, 1, 1);
                    ftpProfil.Tag = ftpSetting.UniqueID;
                    ftpProfil.ContextMenuStrip = this.contextMenuForTreeNode;
                    
                    rootNode.Nodes.Add(ftpProfil);                    
                }
                // The root is expanded only when at least one profile exists.
                rootNode.Expand();
            }
        }

        #endregion
       
       
        #region Help functions
        

        /// <summary>
        /// Takes the last entry of FTPProfiles as the profile just created, so callers must append
        /// before calling and the list must not be empty; both New and Copy append first.
        /// </summary>
        private void AddNewTreeNodeUsingLastProfile()
        {
            TreeNode ftpProfil = new TreeNode(ftpProfiles.FTPProfiles.Last().Profilname, 1, 1);
            ftpProfil.Tag = ftpProfiles.FTPProfiles.Last().UniqueID;
            ftpProfil.ContextMenuStrip = this.contextMenuForTreeNode;
            
            rootNode.Nodes.Add(ftpProfil);
            rootNode.Expand();

            // Setting SelectedNode raises AfterSelect, which fills the settings fields from this
            // profile before updateControl loads it as well.
            treeViewProfiles.SelectedNode = ftpProfil;
            
            usrCntrFTPSettings.updateControl(ftpProfiles.FTPProfiles.Last());

            // Focusing and selecting the name lets the user type over the default name right away.
            usrCntrFTPSettings.TextboxProfilname.Focus();
            usrCntrFTPSettings.TextboxProfilname.SelectAll();

           
        }
        #endregion

        #region ToolStripMenuItem
        private void toolBtnNewConnection_Click(object sender, EventArgs e)
        {
            groupBoxFTPConnectionSettings.Enabled = true;            
            // AddNewTreeNodeUsingLastProfile takes the last profile in the list as the one created
            // here.
            ftpProfiles.CreateNewFTPSetting();
            AddNewTreeNodeUsingLastProfile();           
            
        }        

        private void toolBtnDeleteConnection_Click(object sender, EventArgs e)
        {
            
            // The root or no selection yields null, so delete then does nothing.
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {                
                // The profile is removed from the model and the selected node from the tree, and
                // then the shortened list is saved.
                ftpProfiles.FTPProfiles.Remove(ftpSetting);
                treeViewProfiles.Nodes.Remove(treeViewProfiles.SelectedNode);

                ftpProfiles.SaveProfiles();
            }           
            
        }

        #endregion

        #region User Control (UsrCntrFTPSettings) Events

        /// <summary>
        /// Fills each field of the settings control from the selected profile; NumThreads is
        /// matched as a string item of the combo box.
        /// </summary>
        private void treeViewProfiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                usrCntrFTPSettings.TextboxProfilname.Text = ftpSetting.Profilname;
                usrCntrFTPSettings.TextboxServername.Text = ftpSetting.Servername;
                usrCntrFTPSettings.TextboxUsername.Text = ftpSetting.Username;
                usrCntrFTPSettings.TextboxPasswort.Text = ftpSetting.Password;
                usrCntrFTPSettings.TextboxDirectory.Text = ftpSetting.Directories;
                usrCntrFTPSettings.CheckboxEncryption.Checked = ftpSetting.SSLTLSEncryption;
                usrCntrFTPSettings.CheckboxSFTP.Checked = ftpSetting.SFTP;
                usrCntrFTPSettings.CheckboxPassword.Checked = ftpSetting.HidePasswort;
                usrCntrFTPSettings.ComboboxNumThreads.SelectedItem = ftpSetting.NumThreads.ToString();
            }
            else
            {
                // When the root is selected, or nothing is, the fields are cleared with the thread
                // count "1" and the group is disabled.
                usrCntrFTPSettings.updateControl("", "", "", "", "", false, false, false, "1");
                groupBoxFTPConnectionSettings.Enabled = false;
            }
        }

        private FTPSetting GetSelectedFTPSetting()
        {
            FTPSetting ftpSetting = null;

            TreeNode node = treeViewProfiles.SelectedNode;
            if (node != null && node.Parent == rootNode)
            {
                // Matches the node's Tag against each profile's UniqueID; List.Find returns null
                // when no profile has that id.
                ftpSetting = ftpProfiles.FTPProfiles.Find(x => x.UniqueID == (string)node.Tag);
            }

            return ftpSetting;
        }

        #endregion
        
        #region toolStripMenu 

        private void toolBtnEditConnection_Click(object sender, EventArgs e)
        {
            // Edit only enables the group; changes are saved field by field by the handlers below.
            if (GetSelectedFTPSetting() != null)
            {
                groupBoxFTPConnectionSettings.Enabled = true;
            }
            
        }

        #endregion

        #region Events From User Control (UsrCntrFTPSettings)

        private void usrCntrFTPSettings_ProfilNameTextChanged(object sender, EventArgs e)
        {
            // Each change handler follows the same pattern: look up the selected profile, copy one
            // control value into it and save the whole list immediately.
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.Profilname = usrCntrFTPSettings.TextboxProfilname.Text;
                // A name change is also mirrored in the tree node's text so the tree stays in step
                // with the profile.
                treeViewProfiles.SelectedNode.Text = ftpSetting.Profilname;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_FTPServernameTextChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.Servername = usrCntrFTPSettings.TextboxServername.Text;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_FTPUsernameTextChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.Username = usrCntrFTPSettings.TextboxUsername.Text;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_FTPPasswordTextChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.Password = usrCntrFTPSettings.TextboxPasswort.Text;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_FTPDirectoriesTextChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.Directories = usrCntrFTPSettings.TextboxDirectory.Text;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_FTPSSLTLSEncryptionCheckedChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.SSLTLSEncryption = usrCntrFTPSettings.CheckboxEncryption.Checked;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_SFTPCheckedChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.SFTP = usrCntrFTPSettings.CheckboxSFTP.Checked;
                ftpProfiles.SaveProfiles();
            }
        }

        private void usrCntrFTPSettings_HidePasswordCheckedChanged(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();

            if (ftpSetting != null)
            {
                ftpSetting.HidePasswort = usrCntrFTPSettings.CheckboxPassword.Checked;
                ftpProfiles.SaveProfiles();
            }
        }
        
        #endregion

        private void toolBtnCopyConnection_Click(object sender, EventArgs e)
        {
            FTPSetting ftpSetting = GetSelectedFTPSetting();
            
            if (ftpSetting != null)
            {
                // The copy gets a derived name: a profile named "Home" becomes "Home-" followed by
                // the FTPResources.Copy text.
                FTPSetting newFTPSetting = ftpSetting.Clone();
                newFTPSetting.Profilname = newFTPSetting.Profilname + "-" + FTPResources.Copy;

                // Appended at the end so the helper's Last() picks it up; the list is saved on the
                // next field change or on Cancel.
                ftpProfiles.FTPProfiles.Add(newFTPSetting);

                AddNewTreeNodeUsingLastProfile();
            }
            
        }

        private void newFTPProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu items forward to the toolbar handlers, so both entry points behave
            // identically.
            toolBtnNewConnection_Click(sender, e);
        }

        private void editFTPProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolBtnEditConnection_Click(sender, e);
        }

        private void copyFTPProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolBtnCopyConnection_Click(sender, e);
        }

        private void deleteFTPProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolBtnDeleteConnection_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel still saves the current profile list, so edits already written into profiles
            // are kept.
            ftpProfiles.SaveProfiles();
        }
       
    } // End of class
} // End of namespace
