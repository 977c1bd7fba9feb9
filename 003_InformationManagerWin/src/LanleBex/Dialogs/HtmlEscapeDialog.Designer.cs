namespace LanleBex.Dialogs
{
    partial class HtmlEscapeDialog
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
            this.labelHtml = new System.Windows.Forms.Label();
            this.textHtml = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHtml
            // 
            this.labelHtml.AutoSize = true;
            this.labelHtml.Location = new System.Drawing.Point(12, 9);
            this.labelHtml.Text = "Paste the HTML code:";
            this.labelHtml.Name = "labelHtml";
            // 
            // textHtml
            // 
            this.textHtml.AcceptsReturn = true;
            this.textHtml.AcceptsTab = true;
            this.textHtml.Anchor = ((System.Windows.Forms.AnchorStyles)(15));
            this.textHtml.Font = new System.Drawing.Font("Courier New", 9F);
            this.textHtml.Location = new System.Drawing.Point(12, 28);
            this.textHtml.Multiline = true;
            this.textHtml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textHtml.Size = new System.Drawing.Size(460, 220);
            this.textHtml.TabIndex = 0;
            this.textHtml.WordWrap = false;
            this.textHtml.Name = "textHtml";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(10));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(316, 256);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(10));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 256);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Name = "buttonCancel";
            // 
            // HtmlEscapeDialog
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 291);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert HTML code";
            this.Controls.Add(this.labelHtml);
            this.Controls.Add(this.textHtml);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "HtmlEscapeDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelHtml;
        private System.Windows.Forms.TextBox textHtml;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
