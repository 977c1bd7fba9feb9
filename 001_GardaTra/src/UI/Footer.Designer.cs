namespace GardaTra.UI
{
  partial class Footer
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
      this.usrCtrlHeader = new GardaTra.Controls.UsrCtrlHeaderFooter();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // usrCtrlHeader
      // 
      this.usrCtrlHeader.Location = new System.Drawing.Point(6, 6);
      this.usrCtrlHeader.Name = "usrCtrlHeader";
      this.usrCtrlHeader.Size = new System.Drawing.Size(460, 112);
      this.usrCtrlHeader.TabIndex = 0;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(310, 126);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(391, 126);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      // 
      // Footer
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(472, 156);
      this.Controls.Add(this.usrCtrlHeader);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Footer";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Footer";
      this.ResumeLayout(false);

    }

    #endregion

    private GardaTra.Controls.UsrCtrlHeaderFooter usrCtrlHeader;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
  }
}
