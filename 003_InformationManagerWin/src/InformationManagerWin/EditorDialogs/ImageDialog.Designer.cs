namespace InformationManagerWin.EditorDialogs {
    partial class ImageDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageDialog));
            this.labelImageUrl = new System.Windows.Forms.Label();
            this.labelAlternateText = new System.Windows.Forms.Label();
            this.alternateText = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.imageUrl = new System.Windows.Forms.ComboBox();
            this.labelTitleText = new System.Windows.Forms.Label();
            this.titleText = new System.Windows.Forms.TextBox();
            this.chkHtmlLink = new System.Windows.Forms.CheckBox();
            this.panelHTML = new System.Windows.Forms.Panel();
            this.textURL = new System.Windows.Forms.TextBox();
            this.cboImageAlign = new System.Windows.Forms.ComboBox();
            this.targetCombo = new DAControls.Web.TargetComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAlign = new System.Windows.Forms.Label();
            this.captionText = new System.Windows.Forms.TextBox();
            this.labelCaptionText = new System.Windows.Forms.Label();
            this.panelHTML.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelImageUrl
            // 
            resources.ApplyResources(this.labelImageUrl, "labelImageUrl");
            this.labelImageUrl.Name = "labelImageUrl";
            // 
            // labelAlternateText
            // 
            resources.ApplyResources(this.labelAlternateText, "labelAlternateText");
            this.labelAlternateText.Name = "labelAlternateText";
            // 
            // alternateText
            // 
            resources.ApplyResources(this.alternateText, "alternateText");
            this.alternateText.Name = "alternateText";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // imageUrl
            // 
            this.imageUrl.FormattingEnabled = true;
            resources.ApplyResources(this.imageUrl, "imageUrl");
            this.imageUrl.Name = "imageUrl";
            // 
            // labelTitleText
            // 
            resources.ApplyResources(this.labelTitleText, "labelTitleText");
            this.labelTitleText.Name = "labelTitleText";
            // 
            // titleText
            // 
            resources.ApplyResources(this.titleText, "titleText");
            this.titleText.Name = "titleText";
            // 
            // chkHtmlLink
            // 
            resources.ApplyResources(this.chkHtmlLink, "chkHtmlLink");
            this.chkHtmlLink.Name = "chkHtmlLink";
            this.chkHtmlLink.UseVisualStyleBackColor = true;
            this.chkHtmlLink.CheckedChanged += new System.EventHandler(this.chkHtmlLink_CheckedChanged);
            // 
            // panelHTML
            // 
            this.panelHTML.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHTML.Controls.Add(this.textURL);
            this.panelHTML.Controls.Add(this.cboImageAlign);
            this.panelHTML.Controls.Add(this.targetCombo);
            this.panelHTML.Controls.Add(this.label3);
            this.panelHTML.Controls.Add(this.label2);
            this.panelHTML.Controls.Add(this.labelAlign);
            resources.ApplyResources(this.panelHTML, "panelHTML");
            this.panelHTML.Name = "panelHTML";
            // 
            // textURL
            // 
            resources.ApplyResources(this.textURL, "textURL");
            this.textURL.Name = "textURL";
            // 
            // cboImageAlign
            // 
            this.cboImageAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageAlign.FormattingEnabled = true;
            this.cboImageAlign.Items.AddRange(new object[] {
            resources.GetString("cboImageAlign.Items"),
            resources.GetString("cboImageAlign.Items1"),
            resources.GetString("cboImageAlign.Items2"),
            resources.GetString("cboImageAlign.Items3"),
            resources.GetString("cboImageAlign.Items4"),
            resources.GetString("cboImageAlign.Items5")});
            resources.ApplyResources(this.cboImageAlign, "cboImageAlign");
            this.cboImageAlign.Name = "cboImageAlign";
            // 
            // targetCombo
            // 
            resources.ApplyResources(this.targetCombo, "targetCombo");
            this.targetCombo.Name = "targetCombo";
            this.targetCombo.SelectedIndex = -1;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelAlign
            // 
            resources.ApplyResources(this.labelAlign, "labelAlign");
            this.labelAlign.Name = "labelAlign";
            // 
            // captionText
            // 
            resources.ApplyResources(this.captionText, "captionText");
            this.captionText.Name = "captionText";
            // 
            // labelCaptionText
            // 
            resources.ApplyResources(this.labelCaptionText, "labelCaptionText");
            this.labelCaptionText.Name = "labelCaptionText";
            // 
            // ImageDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.captionText);
            this.Controls.Add(this.labelCaptionText);
            this.Controls.Add(this.panelHTML);
            this.Controls.Add(this.chkHtmlLink);
            this.Controls.Add(this.titleText);
            this.Controls.Add(this.labelTitleText);
            this.Controls.Add(this.imageUrl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.alternateText);
            this.Controls.Add(this.labelAlternateText);
            this.Controls.Add(this.labelImageUrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageDialog";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.ImageDialog_Shown);
            this.panelHTML.ResumeLayout(false);
            this.panelHTML.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelImageUrl;
        private System.Windows.Forms.Label labelAlternateText;
        private System.Windows.Forms.TextBox alternateText;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox imageUrl;
        private System.Windows.Forms.Label labelTitleText;
        private System.Windows.Forms.TextBox titleText;
        private System.Windows.Forms.CheckBox chkHtmlLink;
        private System.Windows.Forms.Panel panelHTML;
        private System.Windows.Forms.TextBox textURL;
        private System.Windows.Forms.ComboBox cboImageAlign;
        private DAControls.Web.TargetComboBox targetCombo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAlign;
        private System.Windows.Forms.TextBox captionText;
        private System.Windows.Forms.Label labelCaptionText;
    }
}
