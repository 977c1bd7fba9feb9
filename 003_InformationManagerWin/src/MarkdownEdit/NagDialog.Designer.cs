namespace MarkdownEdit
{
    partial class NagDialog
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
            this.labelDifference = new System.Windows.Forms.Label();
            this.labelTestMore = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.textKey = new System.Windows.Forms.TextBox();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonTestMore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDifference
            // 
            this.labelDifference.Location = new System.Drawing.Point(12, 12);
            this.labelDifference.Size = new System.Drawing.Size(400, 60);
            this.labelDifference.Text = "You are using the Lite version. The Pro version exports PDF without the shareware hint, makes tables of any size and uploads pastes without the Lite note.";
            this.labelDifference.Name = "labelDifference";
            // 
            // labelTestMore
            // 
            this.labelTestMore.Location = new System.Drawing.Point(12, 76);
            this.labelTestMore.Size = new System.Drawing.Size(400, 30);
            this.labelTestMore.Name = "labelTestMore";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 115);
            this.labelName.Text = "Name:";
            this.labelName.Name = "labelName";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(80, 112);
            this.textName.Size = new System.Drawing.Size(332, 20);
            this.textName.TabIndex = 0;
            this.textName.Name = "textName";
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(12, 141);
            this.labelKey.Text = "Key:";
            this.labelKey.Name = "labelKey";
            // 
            // textKey
            // 
            this.textKey.Location = new System.Drawing.Point(80, 138);
            this.textKey.Size = new System.Drawing.Size(332, 20);
            this.textKey.TabIndex = 1;
            this.textKey.Name = "textKey";
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(216, 170);
            this.buttonRegister.Size = new System.Drawing.Size(90, 23);
            this.buttonRegister.TabIndex = 2;
            this.buttonRegister.Text = "Register";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            this.buttonRegister.Name = "buttonRegister";
            // 
            // buttonTestMore
            // 
            this.buttonTestMore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonTestMore.Location = new System.Drawing.Point(312, 170);
            this.buttonTestMore.Size = new System.Drawing.Size(100, 23);
            this.buttonTestMore.TabIndex = 3;
            this.buttonTestMore.Text = "Continue testing";
            this.buttonTestMore.Name = "buttonTestMore";
            // 
            // NagDialog
            // 
            this.CancelButton = this.buttonTestMore;
            this.ClientSize = new System.Drawing.Size(424, 205);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.labelDifference);
            this.Controls.Add(this.labelTestMore);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.textKey);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonTestMore);
            this.Name = "NagDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDifference;
        private System.Windows.Forms.Label labelTestMore;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox textKey;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonTestMore;
    }
}
