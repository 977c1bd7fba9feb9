using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace InformationManagerWin.EditorDialogs {
    partial class LinkDialog {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelUrl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.textUrl = new System.Windows.Forms.ComboBox();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.chkBlank = new System.Windows.Forms.CheckBox();
            this.cmbRel = new System.Windows.Forms.ComboBox();
            this.labelRel = new System.Windows.Forms.Label();
            this.chkHtmlLink = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelUrl
            // 
            resources.ApplyResources(this.labelUrl, "labelUrl");
            this.labelUrl.Name = "labelUrl";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textTitle
            // 
            resources.ApplyResources(this.textTitle, "textTitle");
            this.textTitle.Name = "textTitle";
            // 
            // textUrl
            // 
            resources.ApplyResources(this.textUrl, "textUrl");
            this.textUrl.FormattingEnabled = true;
            this.textUrl.Name = "textUrl";
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "page_with_content.png");
            this.imageListTree.Images.SetKeyName(1, "doc.png");
            this.imageListTree.Images.SetKeyName(2, "root.png");
            this.imageListTree.Images.SetKeyName(3, "image_document.png");
            this.imageListTree.Images.SetKeyName(4, "page_draft.png");
            // 
            // chkBlank
            // 
            resources.ApplyResources(this.chkBlank, "chkBlank");
            this.chkBlank.Name = "chkBlank";
            this.chkBlank.UseVisualStyleBackColor = true;
            // 
            // cmbRel
            // 
            resources.ApplyResources(this.cmbRel, "cmbRel");
            this.cmbRel.FormattingEnabled = true;
            this.cmbRel.Items.AddRange(new object[] {
            resources.GetString("cmbRel.Items"),
            resources.GetString("cmbRel.Items1"),
            resources.GetString("cmbRel.Items2"),
            resources.GetString("cmbRel.Items3"),
            resources.GetString("cmbRel.Items4"),
            resources.GetString("cmbRel.Items5"),
            resources.GetString("cmbRel.Items6"),
            resources.GetString("cmbRel.Items7"),
            resources.GetString("cmbRel.Items8"),
            resources.GetString("cmbRel.Items9"),
            resources.GetString("cmbRel.Items10"),
            resources.GetString("cmbRel.Items11"),
            resources.GetString("cmbRel.Items12")});
            this.cmbRel.Name = "cmbRel";
            // 
            // labelRel
            // 
            resources.ApplyResources(this.labelRel, "labelRel");
            this.labelRel.Name = "labelRel";
            // 
            // chkHtmlLink
            // 
            resources.ApplyResources(this.chkHtmlLink, "chkHtmlLink");
            this.chkHtmlLink.Name = "chkHtmlLink";
            this.chkHtmlLink.UseVisualStyleBackColor = true;
            // 
            // LinkDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.chkHtmlLink);
            this.Controls.Add(this.labelRel);
            this.Controls.Add(this.cmbRel);
            this.Controls.Add(this.chkBlank);
            this.Controls.Add(this.textUrl);
            this.Controls.Add(this.textTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.LinkDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textTitle;
        private System.Windows.Forms.ComboBox textUrl;
        private System.Windows.Forms.ImageList imageListTree;
        private CheckBox chkBlank;
        private ComboBox cmbRel;
        private Label labelRel;
        private CheckBox chkHtmlLink;

    }
}
