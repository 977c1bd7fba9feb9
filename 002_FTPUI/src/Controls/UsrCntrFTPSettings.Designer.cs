namespace FTP.Controls
{
    partial class UsrCntrFTPSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblProfilname = new System.Windows.Forms.Label();
            this.lblProfilname.AutoSize = true;
            this.lblProfilname.Location = new System.Drawing.Point(3, 11);
            this.lblProfilname.Name = "lblProfilname";
            this.lblProfilname.Text = "Profile name:";
            this.textProfilname = new System.Windows.Forms.TextBox();
            this.textProfilname.Location = new System.Drawing.Point(110, 8);
            this.textProfilname.Name = "textProfilname";
            this.textProfilname.Size = new System.Drawing.Size(220, 20);
            this.textProfilname.TabIndex = 0;
            this.lblServername = new System.Windows.Forms.Label();
            this.lblServername.AutoSize = true;
            this.lblServername.Location = new System.Drawing.Point(3, 37);
            this.lblServername.Name = "lblServername";
            this.lblServername.Text = "Server[:port]:";
            this.textServername = new System.Windows.Forms.TextBox();
            this.textServername.Location = new System.Drawing.Point(110, 34);
            this.textServername.Name = "textServername";
            this.textServername.Size = new System.Drawing.Size(220, 20);
            this.textServername.TabIndex = 1;
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(3, 63);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "User name:";
            this.textUsername = new System.Windows.Forms.TextBox();
            this.textUsername.Location = new System.Drawing.Point(110, 60);
            this.textUsername.Name = "textUsername";
            this.textUsername.Size = new System.Drawing.Size(220, 20);
            this.textUsername.TabIndex = 2;
            this.lblPasswort = new System.Windows.Forms.Label();
            this.lblPasswort.AutoSize = true;
            this.lblPasswort.Location = new System.Drawing.Point(3, 89);
            this.lblPasswort.Name = "lblPasswort";
            this.lblPasswort.Text = "Password:";
            this.textPasswort = new System.Windows.Forms.TextBox();
            this.textPasswort.Location = new System.Drawing.Point(110, 86);
            this.textPasswort.Name = "textPasswort";
            this.textPasswort.Size = new System.Drawing.Size(220, 20);
            this.textPasswort.TabIndex = 3;
            this.lblDirectory = new System.Windows.Forms.Label();
            this.lblDirectory.AutoSize = true;
            this.lblDirectory.Location = new System.Drawing.Point(3, 115);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Text = "Directory:";
            this.textDirectory = new System.Windows.Forms.TextBox();
            this.textDirectory.Location = new System.Drawing.Point(110, 112);
            this.textDirectory.Name = "textDirectory";
            this.textDirectory.Size = new System.Drawing.Size(220, 20);
            this.textDirectory.TabIndex = 4;
            this.checkEncryption = new System.Windows.Forms.CheckBox();
            this.checkEncryption.AutoSize = true;
            this.checkEncryption.Location = new System.Drawing.Point(110, 138);
            this.checkEncryption.Name = "checkEncryption";
            this.checkEncryption.TabIndex = 5;
            this.checkEncryption.Text = "SSL/TLS encryption (FTPS)";
            this.checkSFTP = new System.Windows.Forms.CheckBox();
            this.checkSFTP.AutoSize = true;
            this.checkSFTP.Location = new System.Drawing.Point(110, 162);
            this.checkSFTP.Name = "checkSFTP";
            this.checkSFTP.TabIndex = 6;
            this.checkSFTP.Text = "SFTP";
            this.checkPassword = new System.Windows.Forms.CheckBox();
            this.checkPassword.AutoSize = true;
            this.checkPassword.Location = new System.Drawing.Point(110, 186);
            this.checkPassword.Name = "checkPassword";
            this.checkPassword.TabIndex = 7;
            this.checkPassword.Text = "Hide password";
            this.lblNumThreads = new System.Windows.Forms.Label();
            this.lblNumThreads.AutoSize = true;
            this.lblNumThreads.Location = new System.Drawing.Point(3, 213);
            this.lblNumThreads.Name = "lblNumThreads";
            this.lblNumThreads.Text = "Threads:";
            this.comboNumThreads = new System.Windows.Forms.ComboBox();
            this.comboNumThreads.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumThreads.Location = new System.Drawing.Point(110, 210);
            this.comboNumThreads.Name = "comboNumThreads";
            this.comboNumThreads.Size = new System.Drawing.Size(60, 21);
            this.comboNumThreads.TabIndex = 8;
            // 
            // UsrCntrFTPSettings
            // 
            this.Controls.Add(this.lblProfilname);
            this.Controls.Add(this.textProfilname);
            this.Controls.Add(this.lblServername);
            this.Controls.Add(this.textServername);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.textUsername);
            this.Controls.Add(this.lblPasswort);
            this.Controls.Add(this.textPasswort);
            this.Controls.Add(this.lblDirectory);
            this.Controls.Add(this.textDirectory);
            this.Controls.Add(this.checkEncryption);
            this.Controls.Add(this.checkSFTP);
            this.Controls.Add(this.checkPassword);
            this.Controls.Add(this.lblNumThreads);
            this.Controls.Add(this.comboNumThreads);
            this.Name = "UsrCntrFTPSettings";
            this.Size = new System.Drawing.Size(340, 240);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProfilname;
        private System.Windows.Forms.TextBox textProfilname;
        private System.Windows.Forms.Label lblServername;
        private System.Windows.Forms.TextBox textServername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox textUsername;
        private System.Windows.Forms.Label lblPasswort;
        private System.Windows.Forms.TextBox textPasswort;
        private System.Windows.Forms.Label lblDirectory;
        private System.Windows.Forms.TextBox textDirectory;
        private System.Windows.Forms.CheckBox checkEncryption;
        private System.Windows.Forms.CheckBox checkSFTP;
        private System.Windows.Forms.CheckBox checkPassword;
        private System.Windows.Forms.Label lblNumThreads;
        private System.Windows.Forms.ComboBox comboNumThreads;
    }
}
