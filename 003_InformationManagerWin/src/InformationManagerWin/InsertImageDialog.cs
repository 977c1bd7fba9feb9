using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MarkdownEditLogic;
using MarkdownEditLogic.Images;

namespace InformationManagerWin
{
    /// <summary>
    /// Image dialog for Pasting images into the editor
    /// </summary>
    public class InsertImageDialog : Form
    {
        #region Member Variables

        private ImageLogic _logic = new ImageLogic();

        /// <summary>
        /// Original size of the pasted image
        /// </summary>
        private Point _originalSize;

        /// <summary>
        /// The editor logic instance from which the script was called.
        /// Contains runtime information about the currently loaded document
        /// </summary>
        private EditorLogic _editorLogic;

        private string _fileName = "";
        private string _alternateText = "";

        /// <summary>
        /// If true, the dialog is presented in edit mode
        /// </summary>
        private bool _editMode;

        #endregion

        #region Properties

        /// <summary>
        /// File name without full path
        /// Only the name should be used by the caller, because we may change the folder to
        /// which we save the pasted image (like the markdown files sub folder)
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Alternate text for the pasted image (optional)
        /// </summary>
        public string AlternateText
        {
            get { return _alternateText; }
            set { _alternateText = value; }
        }

        /// <summary>
        /// Resulting url of the image .
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Whether the HTML Image tag or markdown
        /// </summary>
        public bool HTMLMode { get; set; }

        /// <summary>
        /// Target for the URL
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Image Alignment for the URL
        /// </summary>
        public string Align { get; set; }

        /// <summary>
        /// Size of the resulting image markup
        /// For Markdown always the original size, for HTML the currently selected size in the dialog
        /// </summary>
        public Size ImageSize { get; set; }

        #endregion
        #region Controls

        private PictureBox pictureBox;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupBox;

        #endregion
        #region Constructors
 
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="logic"></param>
        public InsertImageDialog(EditorLogic logic)
        {
            InitializeComponent();
            // Selecting index 0 raises CboExtension_SelectedIndexChanged while both spin boxes are
            // still zero.
            cboExtension.SelectedIndex = 0;
            editFileName.Focus();
            _editorLogic = logic;
            // -1 by -1 marks that no size has been chosen yet. ImageSize is only set when the save
            // succeeds.
            ImageSize = new Size(-1,-1);
        }

        /// <summary>
        /// Ctor for use either from Paste or from direct image context menu from the editor
        /// </summary>
        /// <param name="logic"></param>
        /// <param name="editMode">If true, the dialog is presented in edit mode</param>
        public InsertImageDialog(EditorLogic logic, bool editMode) : this(logic)
        {
            _editMode = editMode;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Called before displaying the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertImageDialog_Load(object sender, EventArgs e)
        {
            // Paste mode reads the image from the clipboard. If the clipboard holds no image,
            // there is nothing to insert and the dialog closes as cancelled.
            if (!_editMode)
            {
                // load the image from the clipboard
                if (Clipboard.ContainsImage())
                {
                    pictureBox.Image = Clipboard.GetImage();

                    // calculate the next file name
                    string savePath = _editorLogic.GetSavePath();

                    editFileName.Text = _logic.GetNextFileName(savePath);
                }
            }
            else
            {
                // load the image directly from the image name in FileName
                pictureBox.Image = ImageLogic.LoadImageNoLock(FileName);
                editAlternateText.Visible = false;
                editFileName.Visible = false;
                cboExtension.Visible = false;

                labelAlternateText.Visible = false;
                labelFileName.Visible = false;

            }


            if (pictureBox.Image == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            // set initial image size values, at most the spin boxes' maximum
            _originalSize.X = pictureBox.Image.Width;
            _originalSize.Y = pictureBox.Image.Height;
            editWidth.Value = Math.Min(pictureBox.Image.Width, editWidth.Maximum);
            editHeight.Value = Math.Min(pictureBox.Image.Height, editHeight.Maximum);

            UpdateImageSaveInfo(pictureBox.Image.Width, pictureBox.Image.Height);
        }

        /// <summary>
        /// Resize height
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editHeight_ValueChanged(object sender, EventArgs e)
        {
            // Width follows height so the aspect ratio of the original image is kept. Setting
            // editWidth.Value raises editWidth_ValueChanged, which sets height back from the new
            // width; NumericUpDown raises ValueChanged only when the value really changes, so the
            // exchange settles after at most a round or two. A width past the maximum stops at
            // it, and the height then follows the width.
            int height = Convert.ToInt32(editHeight.Value);
            int width = _logic.GetYForX(_originalSize.Y, _originalSize.X, height);
            editWidth.Value = Math.Min(width, editWidth.Maximum);

            UpdateImageSaveInfo(width, height);
        }

        /// <summary>
        /// Resize width
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editWidth_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the height handler: height is derived from the width with the original
            // aspect ratio, and writing editHeight.Value re-enters editHeight_ValueChanged.
            int width = Convert.ToInt32(editWidth.Value);
            int height = _logic.GetYForX(_originalSize.X, _originalSize.Y, width);
            editHeight.Value = Math.Min(height, editHeight.Maximum);
            UpdateImageSaveInfo(width, height);
        }

        /// <summary>
        /// Closing is enough because buttonOK has DialogResult.OK, so FormClosing does the
        /// validation and saving.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool IsValid()
        {
            if (DialogResult == DialogResult.OK)
            {
                // The file name is only checked in paste mode, since in edit mode the name field
                // is hidden and not used.
                if ( !_editMode && !FileSystem.CheckValidFileName(editFileName.Text))
                {
                    MessageBox.Show("Invalid filename. Please check and change the name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Called when closing the form (also by OK)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertImageDialog_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // FormClosing runs for OK, Cancel and the window close box. Validation only applies
            // when DialogResult is OK, and cancelling the event keeps the dialog open so the name
            // can be corrected.
            if (!IsValid())
            {
                e.Cancel = true;
                return;
            }

            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            
            string fullFilePath = "";
            if (!_editMode)
            {
                fullFilePath = _editorLogic.GetSavePath();
                fullFilePath = Path.Combine(fullFilePath, editFileName.Text + "." + cboExtension.Text);
            }
            else
            {
                // In edit mode the image is written back over the file it was loaded from, at the
                // size now in the spin boxes.
                fullFilePath = _fileName;
            }

            // save the image
            Size newSize = new Size();
            newSize.Width = Convert.ToInt32(editWidth.Value);
            newSize.Height = Convert.ToInt32(editHeight.Value);

            _logic.SaveImage(pictureBox.Image, fullFilePath, newSize);

            // Let's set the Image hyperlink
            if (File.Exists(fullFilePath))
            {
                // In paste mode FileName is replaced by the bare name plus extension, without the
                // folder from GetSavePath, so the caller builds the link relative to the document.
                // In edit mode it stays the name of the edited image.
                if (!_editMode)
                {
                    _fileName = editFileName.Text +  "." + cboExtension.Text;
                }
                _alternateText = editAlternateText.Text;
                ImageSize = newSize;
                HTMLMode = chkHtmlLink.Checked;
                URL = textURL.Text;
                Target = targetCombo.Text;
                Align = cboImageAlign.Text;
            }
            else
            {
                MessageBox.Show("Could not save file. Please check if you have permission to write to the folder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        private void chkHtmlLink_CheckedChanged(object sender, EventArgs e)
        {
            panelHTML.Visible = chkHtmlLink.Checked;
        }

        /// <summary>
        /// Update info about image saved file size based on format and size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CboExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This guard skips the estimate while a size is zero, such as when the extension index
            // is set in the constructor before any image is loaded.
            if (editHeight.Value != 0 && editWidth.Value != 0)
            {
              UpdateImageSaveInfo(Convert.ToInt32( editWidth.Value), Convert.ToInt32(editHeight.Value));                
            }
        }

        private void UpdateImageSaveInfo(int width, int height)
        {
            Size sizeToSave = new Size(width, height);
            ImageSaveInfo info = _logic.GetImageSaveInfo(pictureBox.Image, sizeToSave);

            // Index 0 of cboExtension shows the PNG estimate and index 1 the JPG estimate, so this
            // depends on the order of the items in the resources. Any other index leaves "." in
            // the label.
            string saveSize = ".";
            if (cboExtension.SelectedIndex == 0)
            {
                saveSize = info.PngSize.ToString();
            }
            if (cboExtension.SelectedIndex == 1)
            {
                saveSize = info.JpgSize.ToString();
            }

            labelEstFileSize.Text =  saveSize + " kb";
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        private Label labelFileName;
        private Label labelHeight;
        private Label labelWidth;
        private NumericUpDown editWidth;
        private NumericUpDown editHeight;
        private TextBox editFileName;
        private TextBox editAlternateText;
        private Label labelAlternateText;
        private ComboBox cboExtension;
        private CheckBox chkHtmlLink;
        private Panel panelHTML;
        private TextBox textURL;
        private ComboBox cboImageAlign;
        private DAControls.Web.TargetComboBox targetCombo;
        private Label label3;
        private Label label2;
        private Label labelAlign;
        private Label labelEstFileSize;
        private Label labelFSize;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InsertImageDialog));
            this.pictureBox = new PictureBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBox = new GroupBox();
            this.labelEstFileSize = new Label();
            this.labelFSize = new Label();
            this.panelHTML = new Panel();
            this.textURL = new TextBox();
            this.cboImageAlign = new ComboBox();
            this.targetCombo = new DAControls.Web.TargetComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.labelAlign = new Label();
            this.chkHtmlLink = new CheckBox();
            this.cboExtension = new ComboBox();
            this.editAlternateText = new TextBox();
            this.labelAlternateText = new Label();
            this.editWidth = new NumericUpDown();
            this.editHeight = new NumericUpDown();
            this.editFileName = new TextBox();
            this.labelFileName = new Label();
            this.labelHeight = new Label();
            this.labelWidth = new Label();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.panelHTML.SuspendLayout();
            ((ISupportInitialize)(this.editWidth)).BeginInit();
            ((ISupportInitialize)(this.editHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labelEstFileSize);
            this.groupBox.Controls.Add(this.labelFSize);
            this.groupBox.Controls.Add(this.panelHTML);
            this.groupBox.Controls.Add(this.chkHtmlLink);
            this.groupBox.Controls.Add(this.cboExtension);
            this.groupBox.Controls.Add(this.editAlternateText);
            this.groupBox.Controls.Add(this.labelAlternateText);
            this.groupBox.Controls.Add(this.editWidth);
            this.groupBox.Controls.Add(this.editHeight);
            this.groupBox.Controls.Add(this.editFileName);
            this.groupBox.Controls.Add(this.labelFileName);
            this.groupBox.Controls.Add(this.labelHeight);
            this.groupBox.Controls.Add(this.labelWidth);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // labelEstFileSize
            // 
            resources.ApplyResources(this.labelEstFileSize, "labelEstFileSize");
            this.labelEstFileSize.Name = "labelEstFileSize";
            // 
            // labelFSize
            // 
            resources.ApplyResources(this.labelFSize, "labelFSize");
            this.labelFSize.Name = "labelFSize";
            // 
            // panelHTML
            // 
            this.panelHTML.BorderStyle = BorderStyle.FixedSingle;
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
            this.cboImageAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboImageAlign.FormattingEnabled = true;
            resources.ApplyResources(this.cboImageAlign, "cboImageAlign");
            this.cboImageAlign.Items.AddRange(new object[] {
            resources.GetString("cboImageAlign.Items"),
            resources.GetString("cboImageAlign.Items1"),
            resources.GetString("cboImageAlign.Items2"),
            resources.GetString("cboImageAlign.Items3"),
            resources.GetString("cboImageAlign.Items4"),
            resources.GetString("cboImageAlign.Items5")});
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
            // chkHtmlLink
            // 
            resources.ApplyResources(this.chkHtmlLink, "chkHtmlLink");
            this.chkHtmlLink.Name = "chkHtmlLink";
            this.chkHtmlLink.UseVisualStyleBackColor = true;
            this.chkHtmlLink.CheckedChanged += new EventHandler(this.chkHtmlLink_CheckedChanged);
            // 
            // cboExtension
            // 
            this.cboExtension.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExtension.FormattingEnabled = true;
            this.cboExtension.Items.AddRange(new object[] {
            resources.GetString("cboExtension.Items"),
            resources.GetString("cboExtension.Items1")});
            resources.ApplyResources(this.cboExtension, "cboExtension");
            this.cboExtension.Name = "cboExtension";
            this.cboExtension.SelectedIndexChanged += new EventHandler(this.CboExtension_SelectedIndexChanged);
            // 
            // editAlternateText
            // 
            resources.ApplyResources(this.editAlternateText, "editAlternateText");
            this.editAlternateText.Name = "editAlternateText";
            // 
            // labelAlternateText
            // 
            resources.ApplyResources(this.labelAlternateText, "labelAlternateText");
            this.labelAlternateText.Name = "labelAlternateText";
            // 
            // editWidth
            // 
            resources.ApplyResources(this.editWidth, "editWidth");
            this.editWidth.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.editWidth.Name = "editWidth";
            this.editWidth.ValueChanged += new EventHandler(this.editWidth_ValueChanged);
            // 
            // editHeight
            // 
            resources.ApplyResources(this.editHeight, "editHeight");
            this.editHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.editHeight.Name = "editHeight";
            this.editHeight.ValueChanged += new EventHandler(this.editHeight_ValueChanged);
            // 
            // editFileName
            // 
            resources.ApplyResources(this.editFileName, "editFileName");
            this.editFileName.Name = "editFileName";
            // 
            // labelFileName
            // 
            resources.ApplyResources(this.labelFileName, "labelFileName");
            this.labelFileName.Name = "labelFileName";
            // 
            // labelHeight
            // 
            resources.ApplyResources(this.labelHeight, "labelHeight");
            this.labelHeight.Name = "labelHeight";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // InsertImageDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox);
            this.Name = "InsertImageDialog";
            this.FormClosing += new FormClosingEventHandler(this.InsertImageDialog_FormClosing);
            this.Load += new EventHandler(this.InsertImageDialog_Load);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.panelHTML.ResumeLayout(false);
            this.panelHTML.PerformLayout();
            ((ISupportInitialize)(this.editWidth)).EndInit();
            ((ISupportInitialize)(this.editHeight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion
}
