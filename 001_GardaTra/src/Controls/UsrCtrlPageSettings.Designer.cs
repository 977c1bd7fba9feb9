namespace GardaTra.Controls
{
  partial class UsrCtrlPageSettings
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPageSettings));
      this.btnHeader = new System.Windows.Forms.Button();
      this.btnFooter = new System.Windows.Forms.Button();
      this.btnLeftBorderOptions = new System.Windows.Forms.Button();
      this.groupDocInfos = new System.Windows.Forms.GroupBox();
      this.textDocKeywords = new System.Windows.Forms.TextBox();
      this.textDocSubject = new System.Windows.Forms.TextBox();
      this.textDocCreator = new System.Windows.Forms.TextBox();
      this.textDocAuthor = new System.Windows.Forms.TextBox();
      this.textDocTitle = new System.Windows.Forms.TextBox();
      this.lblDocKeywords = new System.Windows.Forms.Label();
      this.lblDocSubject = new System.Windows.Forms.Label();
      this.lblDocCreator = new System.Windows.Forms.Label();
      this.lblDocAuthor = new System.Windows.Forms.Label();
      this.lblDocTitle = new System.Windows.Forms.Label();
      this.groupPageMargin = new System.Windows.Forms.GroupBox();
      this.numericRight = new System.Windows.Forms.NumericUpDown();
      this.numericBottom = new System.Windows.Forms.NumericUpDown();
      this.numericLeft = new System.Windows.Forms.NumericUpDown();
      this.numericTop = new System.Windows.Forms.NumericUpDown();
      this.lblRight = new System.Windows.Forms.Label();
      this.lblLeft = new System.Windows.Forms.Label();
      this.lblBottom = new System.Windows.Forms.Label();
      this.lblTop = new System.Windows.Forms.Label();
      this.groupDocInfos.SuspendLayout();
      this.groupPageMargin.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericRight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericBottom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericTop)).BeginInit();
      this.SuspendLayout();
      // 
      // btnHeader
      // 
      resources.ApplyResources(this.btnHeader, "btnHeader");
      this.btnHeader.Image = global::GardaTra.Properties.Resources.title;
      this.btnHeader.Name = "btnHeader";
      this.btnHeader.UseVisualStyleBackColor = true;
      this.btnHeader.Click += new System.EventHandler(this.btnHeader_Click);
      // 
      // btnFooter
      // 
      resources.ApplyResources(this.btnFooter, "btnFooter");
      this.btnFooter.Image = global::GardaTra.Properties.Resources.footer;
      this.btnFooter.Name = "btnFooter";
      this.btnFooter.UseVisualStyleBackColor = true;
      this.btnFooter.Click += new System.EventHandler(this.btnFooter_Click);
      // 
      // btnLeftBorderOptions
      // 
      resources.ApplyResources(this.btnLeftBorderOptions, "btnLeftBorderOptions");
      this.btnLeftBorderOptions.Image = global::GardaTra.Properties.Resources.left_border_options;
      this.btnLeftBorderOptions.Name = "btnLeftBorderOptions";
      this.btnLeftBorderOptions.UseVisualStyleBackColor = true;
      this.btnLeftBorderOptions.Click += new System.EventHandler(this.btnLeftBorderOptions_Click);
      // 
      // groupDocInfos
      // 
      resources.ApplyResources(this.groupDocInfos, "groupDocInfos");
      this.groupDocInfos.Controls.Add(this.textDocKeywords);
      this.groupDocInfos.Controls.Add(this.textDocSubject);
      this.groupDocInfos.Controls.Add(this.textDocCreator);
      this.groupDocInfos.Controls.Add(this.textDocAuthor);
      this.groupDocInfos.Controls.Add(this.textDocTitle);
      this.groupDocInfos.Controls.Add(this.lblDocKeywords);
      this.groupDocInfos.Controls.Add(this.lblDocSubject);
      this.groupDocInfos.Controls.Add(this.lblDocCreator);
      this.groupDocInfos.Controls.Add(this.lblDocAuthor);
      this.groupDocInfos.Controls.Add(this.lblDocTitle);
      this.groupDocInfos.Name = "groupDocInfos";
      this.groupDocInfos.TabStop = false;
      // 
      // textDocKeywords
      // 
      resources.ApplyResources(this.textDocKeywords, "textDocKeywords");
      this.textDocKeywords.Name = "textDocKeywords";
      // 
      // textDocSubject
      // 
      resources.ApplyResources(this.textDocSubject, "textDocSubject");
      this.textDocSubject.Name = "textDocSubject";
      // 
      // textDocCreator
      // 
      resources.ApplyResources(this.textDocCreator, "textDocCreator");
      this.textDocCreator.Name = "textDocCreator";
      // 
      // textDocAuthor
      // 
      resources.ApplyResources(this.textDocAuthor, "textDocAuthor");
      this.textDocAuthor.Name = "textDocAuthor";
      // 
      // textDocTitle
      // 
      resources.ApplyResources(this.textDocTitle, "textDocTitle");
      this.textDocTitle.Name = "textDocTitle";
      // 
      // lblDocKeywords
      // 
      resources.ApplyResources(this.lblDocKeywords, "lblDocKeywords");
      this.lblDocKeywords.Name = "lblDocKeywords";
      // 
      // lblDocSubject
      // 
      resources.ApplyResources(this.lblDocSubject, "lblDocSubject");
      this.lblDocSubject.Name = "lblDocSubject";
      // 
      // lblDocCreator
      // 
      resources.ApplyResources(this.lblDocCreator, "lblDocCreator");
      this.lblDocCreator.Name = "lblDocCreator";
      // 
      // lblDocAuthor
      // 
      resources.ApplyResources(this.lblDocAuthor, "lblDocAuthor");
      this.lblDocAuthor.Name = "lblDocAuthor";
      // 
      // lblDocTitle
      // 
      resources.ApplyResources(this.lblDocTitle, "lblDocTitle");
      this.lblDocTitle.Name = "lblDocTitle";
      // 
      // groupPageMargin
      // 
      resources.ApplyResources(this.groupPageMargin, "groupPageMargin");
      this.groupPageMargin.Controls.Add(this.numericRight);
      this.groupPageMargin.Controls.Add(this.numericBottom);
      this.groupPageMargin.Controls.Add(this.numericLeft);
      this.groupPageMargin.Controls.Add(this.numericTop);
      this.groupPageMargin.Controls.Add(this.lblRight);
      this.groupPageMargin.Controls.Add(this.lblLeft);
      this.groupPageMargin.Controls.Add(this.lblBottom);
      this.groupPageMargin.Controls.Add(this.lblTop);
      this.groupPageMargin.Name = "groupPageMargin";
      this.groupPageMargin.TabStop = false;
      // 
      // numericRight
      // 
      resources.ApplyResources(this.numericRight, "numericRight");
      this.numericRight.DecimalPlaces = 1;
      this.numericRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericRight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericRight.Name = "numericRight";
      this.numericRight.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
      // 
      // numericBottom
      // 
      resources.ApplyResources(this.numericBottom, "numericBottom");
      this.numericBottom.DecimalPlaces = 1;
      this.numericBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericBottom.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericBottom.Name = "numericBottom";
      this.numericBottom.Value = new decimal(new int[] {
            20,
            0,
            0,
            65536});
      // 
      // numericLeft
      // 
      resources.ApplyResources(this.numericLeft, "numericLeft");
      this.numericLeft.DecimalPlaces = 1;
      this.numericLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericLeft.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericLeft.Name = "numericLeft";
      this.numericLeft.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
      // 
      // numericTop
      // 
      resources.ApplyResources(this.numericTop, "numericTop");
      this.numericTop.DecimalPlaces = 1;
      this.numericTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericTop.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericTop.Name = "numericTop";
      this.numericTop.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
      // 
      // lblRight
      // 
      resources.ApplyResources(this.lblRight, "lblRight");
      this.lblRight.Name = "lblRight";
      // 
      // lblLeft
      // 
      resources.ApplyResources(this.lblLeft, "lblLeft");
      this.lblLeft.Name = "lblLeft";
      // 
      // lblBottom
      // 
      resources.ApplyResources(this.lblBottom, "lblBottom");
      this.lblBottom.Name = "lblBottom";
      // 
      // lblTop
      // 
      resources.ApplyResources(this.lblTop, "lblTop");
      this.lblTop.Name = "lblTop";
      // 
      // UsrCtrlPageSettings
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupPageMargin);
      this.Controls.Add(this.groupDocInfos);
      this.Controls.Add(this.btnLeftBorderOptions);
      this.Controls.Add(this.btnFooter);
      this.Controls.Add(this.btnHeader);
      this.Name = "UsrCtrlPageSettings";
      this.groupDocInfos.ResumeLayout(false);
      this.groupDocInfos.PerformLayout();
      this.groupPageMargin.ResumeLayout(false);
      this.groupPageMargin.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericRight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericBottom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericTop)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnHeader;
    private System.Windows.Forms.Button btnFooter;
    private System.Windows.Forms.Button btnLeftBorderOptions;
    private System.Windows.Forms.GroupBox groupDocInfos;
    private System.Windows.Forms.Label lblDocKeywords;
    private System.Windows.Forms.Label lblDocSubject;
    private System.Windows.Forms.Label lblDocCreator;
    private System.Windows.Forms.Label lblDocAuthor;
    private System.Windows.Forms.Label lblDocTitle;
    private System.Windows.Forms.TextBox textDocKeywords;
    private System.Windows.Forms.TextBox textDocSubject;
    private System.Windows.Forms.TextBox textDocCreator;
    private System.Windows.Forms.TextBox textDocAuthor;
    private System.Windows.Forms.TextBox textDocTitle;
    private System.Windows.Forms.GroupBox groupPageMargin;
    private System.Windows.Forms.Label lblRight;
    private System.Windows.Forms.Label lblLeft;
    private System.Windows.Forms.Label lblBottom;
    private System.Windows.Forms.Label lblTop;
    private System.Windows.Forms.NumericUpDown numericRight;
    private System.Windows.Forms.NumericUpDown numericBottom;
    private System.Windows.Forms.NumericUpDown numericLeft;
    private System.Windows.Forms.NumericUpDown numericTop;
  }
}
