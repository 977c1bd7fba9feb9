namespace MarkdownEdit.Upload
{
    partial class PasteryUpload
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteryUpload));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.chkUpload = new System.Windows.Forms.CheckBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.cboExpire = new System.Windows.Forms.ComboBox();
            this.edtTitle = new System.Windows.Forms.TextBox();
            this.labelExpiresIn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonStartUpload = new System.Windows.Forms.Button();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // groupBoxSettings
            // 
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Controls.Add(this.chkUpload);
            this.groupBoxSettings.Controls.Add(this.labelNote);
            this.groupBoxSettings.Controls.Add(this.cboExpire);
            this.groupBoxSettings.Controls.Add(this.edtTitle);
            this.groupBoxSettings.Controls.Add(this.labelExpiresIn);
            this.groupBoxSettings.Controls.Add(this.label1);
            this.groupBoxSettings.Controls.Add(this.buttonStartUpload);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // chkUpload
            // 
            resources.ApplyResources(this.chkUpload, "chkUpload");
            this.chkUpload.Name = "chkUpload";
            this.chkUpload.UseVisualStyleBackColor = true;
            // 
            // labelNote
            // 
            resources.ApplyResources(this.labelNote, "labelNote");
            this.labelNote.Name = "labelNote";
            // 
            // cboExpire
            // 
            resources.ApplyResources(this.cboExpire, "cboExpire");
            this.cboExpire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpire.FormattingEnabled = true;
            this.cboExpire.Items.AddRange(new object[] {
            resources.GetString("cboExpire.Items"),
            resources.GetString("cboExpire.Items1"),
            resources.GetString("cboExpire.Items2"),
            resources.GetString("cboExpire.Items3"),
            resources.GetString("cboExpire.Items4")});
            this.cboExpire.Name = "cboExpire";
            // 
            // edtTitle
            // 
            resources.ApplyResources(this.edtTitle, "edtTitle");
            this.edtTitle.Name = "edtTitle";
            // 
            // labelExpiresIn
            // 
            resources.ApplyResources(this.labelExpiresIn, "labelExpiresIn");
            this.labelExpiresIn.Name = "labelExpiresIn";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonStartUpload
            // 
            resources.ApplyResources(this.buttonStartUpload, "buttonStartUpload");
            this.buttonStartUpload.Name = "buttonStartUpload";
            this.buttonStartUpload.UseVisualStyleBackColor = true;
            this.buttonStartUpload.Click += new System.EventHandler(this.ButtonStartUpload_Click);
            // 
            // PasteryUpload
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasteryUpload";
            this.Shown += new System.EventHandler(this.PasteryUpload_Shown);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
