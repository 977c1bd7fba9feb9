namespace MarkdownEdit
{
    partial class SettingsDialog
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabEditor = new System.Windows.Forms.TabPage();
            this.tabTemplates = new System.Windows.Forms.TabPage();
            this.tabPdf = new System.Windows.Forms.TabPage();
            this.labelFontName = new System.Windows.Forms.Label();
            this.textFontName = new System.Windows.Forms.TextBox();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.numericFontSize = new System.Windows.Forms.NumericUpDown();
            this.checkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.comboTemplates = new System.Windows.Forms.ComboBox();
            this.buttonSaveTemplate = new System.Windows.Forms.Button();
            this.buttonRestoreTemplate = new System.Windows.Forms.Button();
            this.textTemplate = new System.Windows.Forms.TextBox();
            this.webBrowserPreview = new System.Windows.Forms.WebBrowser();
            this.pageSettings = new GardaTra.Controls.UsrCtrlPageSettings();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(15));
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Size = new System.Drawing.Size(600, 400);
            this.tabControl.TabIndex = 0;
            this.tabControl.Name = "tabControl";
            // 
            // tabEditor
            // 
            this.tabEditor.Text = "Editor";
            this.tabEditor.UseVisualStyleBackColor = true;
            this.tabEditor.Name = "tabEditor";
            // 
            // tabTemplates
            // 
            this.tabTemplates.Text = "Templates";
            this.tabTemplates.UseVisualStyleBackColor = true;
            this.tabTemplates.Name = "tabTemplates";
            // 
            // tabPdf
            // 
            this.tabPdf.Text = "PDF";
            this.tabPdf.UseVisualStyleBackColor = true;
            this.tabPdf.Name = "tabPdf";
            // 
            // labelFontName
            // 
            this.labelFontName.AutoSize = true;
            this.labelFontName.Location = new System.Drawing.Point(10, 17);
            this.labelFontName.Text = "Font:";
            this.labelFontName.Name = "labelFontName";
            // 
            // textFontName
            // 
            this.textFontName.Location = new System.Drawing.Point(120, 14);
            this.textFontName.Size = new System.Drawing.Size(200, 20);
            this.textFontName.TabIndex = 0;
            this.textFontName.Name = "textFontName";
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.Location = new System.Drawing.Point(10, 45);
            this.labelFontSize.Text = "Font size:";
            this.labelFontSize.Name = "labelFontSize";
            // 
            // numericFontSize
            // 
            this.numericFontSize.Location = new System.Drawing.Point(120, 42);
            this.numericFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.numericFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericFontSize.Size = new System.Drawing.Size(60, 20);
            this.numericFontSize.TabIndex = 1;
            this.numericFontSize.Value = new decimal(new int[] { 14, 0, 0, 0 });
            this.numericFontSize.Name = "numericFontSize";
            // 
            // checkAutoUpdate
            // 
            this.checkAutoUpdate.AutoSize = true;
            this.checkAutoUpdate.Location = new System.Drawing.Point(120, 72);
            this.checkAutoUpdate.TabIndex = 2;
            this.checkAutoUpdate.Text = "Check for updates at start";
            this.checkAutoUpdate.Name = "checkAutoUpdate";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(120, 104);
            this.buttonReset.Size = new System.Drawing.Size(160, 23);
            this.buttonReset.TabIndex = 3;
            this.buttonReset.Text = "Reset to defaults";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            this.buttonReset.Name = "buttonReset";
            // 
            // comboTemplates
            // 
            this.comboTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTemplates.Location = new System.Drawing.Point(6, 6);
            this.comboTemplates.Size = new System.Drawing.Size(200, 21);
            this.comboTemplates.TabIndex = 0;
            this.comboTemplates.SelectedIndexChanged += new System.EventHandler(this.comboTemplates_SelectedIndexChanged);
            this.comboTemplates.Name = "comboTemplates";
            // 
            // buttonSaveTemplate
            // 
            this.buttonSaveTemplate.Location = new System.Drawing.Point(212, 5);
            this.buttonSaveTemplate.Size = new System.Drawing.Size(90, 23);
            this.buttonSaveTemplate.TabIndex = 1;
            this.buttonSaveTemplate.Text = "Save";
            this.buttonSaveTemplate.Click += new System.EventHandler(this.buttonSaveTemplate_Click);
            this.buttonSaveTemplate.Name = "buttonSaveTemplate";
            // 
            // buttonRestoreTemplate
            // 
            this.buttonRestoreTemplate.Location = new System.Drawing.Point(308, 5);
            this.buttonRestoreTemplate.Size = new System.Drawing.Size(90, 23);
            this.buttonRestoreTemplate.TabIndex = 2;
            this.buttonRestoreTemplate.Text = "Restore";
            this.buttonRestoreTemplate.Click += new System.EventHandler(this.buttonRestoreTemplate_Click);
            this.buttonRestoreTemplate.Name = "buttonRestoreTemplate";
            // 
            // textTemplate
            // 
            this.textTemplate.Font = new System.Drawing.Font("Courier New", 9F);
            this.textTemplate.Location = new System.Drawing.Point(6, 34);
            this.textTemplate.Multiline = true;
            this.textTemplate.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textTemplate.Size = new System.Drawing.Size(290, 334);
            this.textTemplate.TabIndex = 3;
            this.textTemplate.WordWrap = false;
            this.textTemplate.Name = "textTemplate";
            // 
            // webBrowserPreview
            // 
            this.webBrowserPreview.Location = new System.Drawing.Point(302, 34);
            this.webBrowserPreview.Size = new System.Drawing.Size(284, 334);
            this.webBrowserPreview.TabIndex = 4;
            this.webBrowserPreview.Name = "webBrowserPreview";
            // 
            // pageSettings
            // 
            this.pageSettings.Location = new System.Drawing.Point(6, 6);
            this.pageSettings.Size = new System.Drawing.Size(422, 300);
            this.pageSettings.TabIndex = 0;
            this.pageSettings.Name = "pageSettings";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(10));
            this.buttonOK.Location = new System.Drawing.Point(456, 420);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(10));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(537, 420);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Name = "buttonCancel";
            this.tabControl.Controls.Add(this.tabEditor);
            this.tabControl.Controls.Add(this.tabTemplates);
            this.tabControl.Controls.Add(this.tabPdf);
            this.tabEditor.Controls.Add(this.labelFontName);
            this.tabEditor.Controls.Add(this.textFontName);
            this.tabEditor.Controls.Add(this.labelFontSize);
            this.tabEditor.Controls.Add(this.numericFontSize);
            this.tabEditor.Controls.Add(this.checkAutoUpdate);
            this.tabEditor.Controls.Add(this.buttonReset);
            this.tabTemplates.Controls.Add(this.comboTemplates);
            this.tabTemplates.Controls.Add(this.buttonSaveTemplate);
            this.tabTemplates.Controls.Add(this.buttonRestoreTemplate);
            this.tabTemplates.Controls.Add(this.textTemplate);
            this.tabTemplates.Controls.Add(this.webBrowserPreview);
            this.tabPdf.Controls.Add(this.pageSettings);
            // 
            // SettingsDialog
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 455);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "SettingsDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabEditor;
        private System.Windows.Forms.TabPage tabTemplates;
        private System.Windows.Forms.TabPage tabPdf;
        private System.Windows.Forms.Label labelFontName;
        private System.Windows.Forms.TextBox textFontName;
        private System.Windows.Forms.Label labelFontSize;
        private System.Windows.Forms.NumericUpDown numericFontSize;
        private System.Windows.Forms.CheckBox checkAutoUpdate;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.ComboBox comboTemplates;
        private System.Windows.Forms.Button buttonSaveTemplate;
        private System.Windows.Forms.Button buttonRestoreTemplate;
        private System.Windows.Forms.TextBox textTemplate;
        private System.Windows.Forms.WebBrowser webBrowserPreview;
        private GardaTra.Controls.UsrCtrlPageSettings pageSettings;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
