namespace FTP.UI
{
    partial class FTPFileUploadDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblProfile = new System.Windows.Forms.Label();
            this.comboProfiles = new System.Windows.Forms.ComboBox();
            this.btnProfiles = new System.Windows.Forms.Button();
            this.lblFolder = new System.Windows.Forms.Label();
            this.textFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.textFileName = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(12, 15);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Text = "Profile:";
            // 
            // comboProfiles
            // 
            this.comboProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfiles.FormattingEnabled = true;
            this.comboProfiles.Location = new System.Drawing.Point(90, 12);
            this.comboProfiles.Name = "comboProfiles";
            this.comboProfiles.Size = new System.Drawing.Size(250, 21);
            this.comboProfiles.TabIndex = 0;
            this.comboProfiles.SelectedIndexChanged += new System.EventHandler(this.comboProfiles_SelectedIndexChanged);
            this.comboProfiles.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboProfiles_Format);
            // 
            // btnProfiles
            // 
            this.btnProfiles.Location = new System.Drawing.Point(346, 11);
            this.btnProfiles.Name = "btnProfiles";
            this.btnProfiles.Size = new System.Drawing.Size(80, 23);
            this.btnProfiles.TabIndex = 1;
            this.btnProfiles.Text = "Profiles...";
            this.btnProfiles.Click += new System.EventHandler(this.btnProfiles_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 44);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Text = "Folder:";
            // 
            // textFolder
            // 
            this.textFolder.Location = new System.Drawing.Point(90, 41);
            this.textFolder.Name = "textFolder";
            this.textFolder.Size = new System.Drawing.Size(250, 20);
            this.textFolder.TabIndex = 2;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(346, 40);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(80, 23);
            this.btnFolder.TabIndex = 3;
            this.btnFolder.Text = "Browse...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 73);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Text = "File name:";
            // 
            // textFileName
            // 
            this.textFileName.Location = new System.Drawing.Point(90, 70);
            this.textFileName.Name = "textFileName";
            this.textFileName.Size = new System.Drawing.Size(250, 20);
            this.textFileName.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 100);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(414, 40);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(265, 146);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(80, 23);
            this.btnUpload.TabIndex = 5;
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(351, 146);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            // 
            // FTPFileUploadDialog
            // 
            this.AcceptButton = this.btnUpload;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(438, 181);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.comboProfiles);
            this.Controls.Add(this.btnProfiles);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.textFolder);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.textFileName);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTPFileUploadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP upload";
            this.Load += new System.EventHandler(this.FTPFileUploadDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.ComboBox comboProfiles;
        private System.Windows.Forms.Button btnProfiles;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox textFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox textFileName;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnClose;
    }
}
