namespace UpdaterUI
{
    partial class UpdaterDialog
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
            this.labelApp = new System.Windows.Forms.Label();
            this.labelInstalled = new System.Windows.Forms.Label();
            this.labelNewest = new System.Windows.Forms.Label();
            this.buttonInstall = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelApp
            // 
            this.labelApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelApp.Location = new System.Drawing.Point(12, 12);
            this.labelApp.Size = new System.Drawing.Size(400, 22);
            this.labelApp.Name = "labelApp";
            // 
            // labelInstalled
            // 
            this.labelInstalled.Location = new System.Drawing.Point(12, 40);
            this.labelInstalled.Size = new System.Drawing.Size(400, 20);
            this.labelInstalled.Name = "labelInstalled";
            // 
            // labelNewest
            // 
            this.labelNewest.Location = new System.Drawing.Point(12, 64);
            this.labelNewest.Size = new System.Drawing.Size(400, 40);
            this.labelNewest.Name = "labelNewest";
            // 
            // buttonInstall
            // 
            this.buttonInstall.Enabled = false;
            this.buttonInstall.Location = new System.Drawing.Point(216, 110);
            this.buttonInstall.Size = new System.Drawing.Size(115, 23);
            this.buttonInstall.TabIndex = 0;
            this.buttonInstall.Text = "Download and install";
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            this.buttonInstall.Name = "buttonInstall";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(337, 110);
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.Name = "buttonClose";
            // 
            // UpdaterDialog
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(424, 145);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.labelApp);
            this.Controls.Add(this.labelInstalled);
            this.Controls.Add(this.labelNewest);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.buttonClose);
            this.Name = "UpdaterDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelApp;
        private System.Windows.Forms.Label labelInstalled;
        private System.Windows.Forms.Label labelNewest;
        private System.Windows.Forms.Button buttonInstall;
        private System.Windows.Forms.Button buttonClose;
    }
}
