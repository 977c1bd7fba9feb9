namespace GardaTra.UI
{
  partial class LeftBorder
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
      this.lblText = new System.Windows.Forms.Label();
      this.textLeftBorder = new System.Windows.Forms.TextBox();
      this.checkPuncherMark = new System.Windows.Forms.CheckBox();
      this.lblFoldMarks = new System.Windows.Forms.Label();
      this.comboFoldMarks = new System.Windows.Forms.ComboBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblText
      // 
      this.lblText.AutoSize = true;
      this.lblText.Location = new System.Drawing.Point(12, 15);
      this.lblText.Name = "lblText";
      this.lblText.Text = "Text:";
      // 
      // textLeftBorder
      // 
      this.textLeftBorder.Location = new System.Drawing.Point(100, 12);
      this.textLeftBorder.Name = "textLeftBorder";
      this.textLeftBorder.Size = new System.Drawing.Size(250, 20);
      this.textLeftBorder.TabIndex = 0;
      // 
      // checkPuncherMark
      // 
      this.checkPuncherMark.AutoSize = true;
      this.checkPuncherMark.Location = new System.Drawing.Point(100, 42);
      this.checkPuncherMark.Name = "checkPuncherMark";
      this.checkPuncherMark.TabIndex = 1;
      this.checkPuncherMark.Text = "Print puncher mark";
      // 
      // lblFoldMarks
      // 
      this.lblFoldMarks.AutoSize = true;
      this.lblFoldMarks.Location = new System.Drawing.Point(12, 75);
      this.lblFoldMarks.Name = "lblFoldMarks";
      this.lblFoldMarks.Text = "Fold marks:";
      // 
      // comboFoldMarks
      // 
      this.comboFoldMarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboFoldMarks.Location = new System.Drawing.Point(100, 72);
      this.comboFoldMarks.Name = "comboFoldMarks";
      this.comboFoldMarks.Size = new System.Drawing.Size(150, 21);
      this.comboFoldMarks.TabIndex = 2;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(194, 108);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 3;
      this.btnOk.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(275, 108);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Cancel";
      // 
      // LeftBorder
      // 
      this.AcceptButton = this.btnOk;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(362, 142);
      this.Controls.Add(this.lblText);
      this.Controls.Add(this.textLeftBorder);
      this.Controls.Add(this.checkPuncherMark);
      this.Controls.Add(this.lblFoldMarks);
      this.Controls.Add(this.comboFoldMarks);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LeftBorder";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Left border";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblText;
    private System.Windows.Forms.TextBox textLeftBorder;
    private System.Windows.Forms.CheckBox checkPuncherMark;
    private System.Windows.Forms.Label lblFoldMarks;
    private System.Windows.Forms.ComboBox comboFoldMarks;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
  }
}
