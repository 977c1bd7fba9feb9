namespace MarkdownEdit
{
    partial class MacroDialog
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
            this.listMacros = new System.Windows.Forms.ListView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listMacros
            // 
            this.listMacros.Columns.Add("Macro", 140);
            this.listMacros.Columns.Add("Description", 300);
            this.listMacros.FullRowSelect = true;
            this.listMacros.HideSelection = false;
            this.listMacros.Location = new System.Drawing.Point(12, 12);
            this.listMacros.MultiSelect = false;
            this.listMacros.Size = new System.Drawing.Size(460, 220);
            this.listMacros.TabIndex = 0;
            this.listMacros.View = System.Windows.Forms.View.Details;
            this.listMacros.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            this.listMacros.Name = "listMacros";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(316, 240);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 240);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Name = "buttonCancel";
            // 
            // MacroDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 275);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert macro";
            this.Controls.Add(this.listMacros);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "MacroDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listMacros;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
