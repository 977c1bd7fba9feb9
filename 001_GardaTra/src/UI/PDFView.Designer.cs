namespace GardaTra.UI
{
  partial class PDFView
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
      this.webBrowser = new System.Windows.Forms.WebBrowser();
      this.SuspendLayout();
      // 
      // webBrowser
      // 
      this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.TabIndex = 0;
      // 
      // PDFView
      // 
      this.ClientSize = new System.Drawing.Size(800, 900);
      this.Controls.Add(this.webBrowser);
      this.Name = "PDFView";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PDF";
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.WebBrowser webBrowser;
  }
}
