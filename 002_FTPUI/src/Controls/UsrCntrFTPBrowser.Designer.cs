namespace FTP.Controls
{
    partial class UsrCntrFTPBrowser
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
            this.listFolders = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listFolders
            // 
            this.listFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFolders.HideSelection = false;
            this.listFolders.MultiSelect = false;
            this.listFolders.Name = "listFolders";
            this.listFolders.TabIndex = 0;
            this.listFolders.View = System.Windows.Forms.View.List;
            this.listFolders.SelectedIndexChanged += new System.EventHandler(this.listFolders_SelectedIndexChanged);
            this.listFolders.DoubleClick += new System.EventHandler(this.listFolders_DoubleClick);
            // 
            // UsrCntrFTPBrowser
            // 
            this.Controls.Add(this.listFolders);
            this.Name = "UsrCntrFTPBrowser";
            this.Size = new System.Drawing.Size(360, 260);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listFolders;
    }
}
