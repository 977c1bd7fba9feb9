/*
 * Lets the user edit the three parts of a header or footer line (left, middle, right) in text
 * boxes and insert placeholder tokens from a toolbar at the caret. Each toolbar button's Click
 * handler passes its placeholder string from Resources to InsertPlaceholder, which edits whichever
 * text box has focus. The HeaderFooterOptions property is the only link to the options object.
 * Reading it copies the current box texts into the object, and assigning it pushes the object's
 * texts into the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GardaTra.Logic;
using GardaTra.Properties;

namespace GardaTra.Controls {
    public class UsrCtrlHeaderFooter : UserControl {

        /// <summary>
        /// Backing object for HeaderFooterOptions. It may be an instance handed in by a caller, and
        /// the getter writes the current texts into that same object.
        /// </summary>
        private HeaderFooterOptions _headerFooterOptions;

        #region Komponenty

        private IContainer components;
        private TextBox textLeft;
        private TextBox textMiddle;
        private TextBox textRight;
        private Label lblTextLeft;
        private Label lblTextMidle;
        private Label lblTextRight;

        private ToolStrip toolStrip1;
        private ToolStripButton toolBtnPage;
        private ToolStripButton toolBtnPages;
        private ToolStripButton toolBtnPath;
        private ToolStripButton toolBtnFilename;
        private ToolStripButton toolBtnDate;
        private ToolStripButton toolBtnTime;
        private ToolStripButton toolBtnTitle;
        private ToolStripButton toolBtnAuthor;
        #endregion

        /// <summary>
        /// These expose the text boxes themselves, so callers can read or change their text without
        /// going through HeaderFooterOptions.
        /// </summary>
        public TextBox LeftText => textLeft;
        public TextBox MiddleText => textMiddle;
        public TextBox RightText => textRight;

        public HeaderFooterOptions HeaderFooterOptions {
            get {
                // The texts are copied on every read, so the result always matches what is on
                // screen. A null left by the setter is replaced by a new object here.
                CreateHeaderFooterOptions();
                return _headerFooterOptions;
            }
            set {
                _headerFooterOptions = value;
                // Assigning null clears all three boxes instead of failing.
                SetHeaderFooterOptions();
            }
        }

        public UsrCtrlHeaderFooter() {
            InitializeComponent();
            _headerFooterOptions = new HeaderFooterOptions();
        }

        private void UsrCtrlHeaderFooter_Load(object sender, EventArgs e) {
            // Focusing the left box and putting the caret at its end lets a toolbar click insert a
            // placeholder right away, since InsertPlaceholder acts only on the focused box.
            textLeft.Focus();
            textLeft.SelectionStart = textLeft.Text.Length;
        }

        #region Eventy ToolStripButton

        private void toolBtnPage_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderPageNumber);
        }
        private void toolBtnPages_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderPageNumbers);
        }
        private void toolBtnPath_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderPath);
        }
        private void toolBtnFilename_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderFilename);
        }
        private void toolBtnDate_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderDate);
        }
        private void toolBtnTime_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderTime);
        }
        private void toolBtnTitle_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderTitle);
        }
        private void toolBtnAuthor_Click(object sender, EventArgs e) {
            InsertPlaceholder(Resources.PlaceholderAuthor);
        }
        #endregion

        #region Privátní metody
        private void InsertPlaceholder(string placeholder) {
            // If no box has focus, GetSelectedTextBox returns null and the click does nothing.
            var textBox = GetSelectedTextBox();
            if (textBox != null) {
                var selectionLength = textBox.SelectionLength;
                var selectionStart = textBox.SelectionStart;
                var textBoxText = textBox.Text;
                // Example: for "abcdef" with "cd" selected (start 2, length 2), "cd" is removed to
                // give "abef". The placeholder is inserted at index 2, and the caret is set to 2
                // plus the placeholder length, just after the inserted text.
                if (selectionLength > 0) {
                    textBoxText = textBoxText.Remove(selectionStart, selectionLength);
                }
                textBoxText = textBoxText.Insert(selectionStart, placeholder);
                // Because the whole Text is replaced, the caret position is set explicitly on the
                // next line.
                textBox.Text = textBoxText;
                textBox.SelectionStart = selectionStart + placeholder.Length;
            }
        }

        /// <summary>
        /// Vrací textové pole, kde je umístěn kurzor.
        /// </summary>
        private TextBox GetSelectedTextBox() {
            // Returns the first focused box in left, middle, right order, or null when none has
            // focus.
            if (textLeft.Focused) return textLeft;
            if (textMiddle.Focused) return textMiddle;
            if (textRight.Focused) return textRight;
            return null;
        }

        /// <summary>
        /// Vytvoří objekt HeaderFooterOptions podle textu v textových polích.
        /// </summary>
        private void CreateHeaderFooterOptions() {
            // Recreates the object when the setter was given null, so the getter never returns
            // null.
            if (_headerFooterOptions == null) {
                _headerFooterOptions = new HeaderFooterOptions();
            }

            _headerFooterOptions.TextLeft = textLeft.Text;
            _headerFooterOptions.TextMiddle = textMiddle.Text;
            _headerFooterOptions.TextRight = textRight.Text;
        }

        /// <summary>
        /// Aktualizuje text v textových polích podle <see cref="HeaderFooterOptions"/>.
        /// </summary>
        private void SetHeaderFooterOptions() {
            if (_headerFooterOptions != null) {
                textLeft.Text = _headerFooterOptions.TextLeft;
                textMiddle.Text = _headerFooterOptions.TextMiddle;
                textRight.Text = _headerFooterOptions.TextRight;
            }
            else {
                textLeft.Text = string.Empty;
                textMiddle.Text = string.Empty;
                textRight.Text = string.Empty;
            }
        }
        #endregion
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the child controls, applies their layout and text from the control's resources,
        /// and sets each button's image. It also attaches the eight Click handlers and the Load
        /// handler, so the placeholder buttons do nothing unless they are wired here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlHeaderFooter));
            this.textLeft = new System.Windows.Forms.TextBox();
            this.textMiddle = new System.Windows.Forms.TextBox();
            this.textRight = new System.Windows.Forms.TextBox();
            this.lblTextLeft = new System.Windows.Forms.Label();
            this.lblTextMidle = new System.Windows.Forms.Label();
            this.lblTextRight = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolBtnPage = new System.Windows.Forms.ToolStripButton();
            this.toolBtnPages = new System.Windows.Forms.ToolStripButton();
            this.toolBtnPath = new System.Windows.Forms.ToolStripButton();
            this.toolBtnFilename = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDate = new System.Windows.Forms.ToolStripButton();
            this.toolBtnTime = new System.Windows.Forms.ToolStripButton();
            this.toolBtnTitle = new System.Windows.Forms.ToolStripButton();
            this.toolBtnAuthor = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textLeft
            // 
            resources.ApplyResources(this.textLeft, "textLeft");
            this.textLeft.Name = "textLeft";
            // 
            // textMiddle
            // 
            resources.ApplyResources(this.textMiddle, "textMiddle");
            this.textMiddle.Name = "textMiddle";
            // 
            // textRight
            // 
            resources.ApplyResources(this.textRight, "textRight");
            this.textRight.Name = "textRight";
            // 
            // lblTextLeft
            // 
            resources.ApplyResources(this.lblTextLeft, "lblTextLeft");
            this.lblTextLeft.Name = "lblTextLeft";
            // 
            // lblTextMidle
            // 
            resources.ApplyResources(this.lblTextMidle, "lblTextMidle");
            this.lblTextMidle.Name = "lblTextMidle";
            // 
            // lblTextRight
            // 
            resources.ApplyResources(this.lblTextRight, "lblTextRight");
            this.lblTextRight.Name = "lblTextRight";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnPage,
            this.toolBtnPages,
            this.toolBtnPath,
            this.toolBtnFilename,
            this.toolBtnDate,
            this.toolBtnTime,
            this.toolBtnTitle,
            this.toolBtnAuthor});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolBtnPage
            // 
            this.toolBtnPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPage.Image = global::GardaTra.Properties.Resources.document_page_number;
            resources.ApplyResources(this.toolBtnPage, "toolBtnPage");
            this.toolBtnPage.Name = "toolBtnPage";
            this.toolBtnPage.Click += new System.EventHandler(this.toolBtnPage_Click);
            // 
            // toolBtnPages
            // 
            this.toolBtnPages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPages.Image = global::GardaTra.Properties.Resources.document_page_numbers;
            resources.ApplyResources(this.toolBtnPages, "toolBtnPages");
            this.toolBtnPages.Name = "toolBtnPages";
            this.toolBtnPages.Click += new System.EventHandler(this.toolBtnPages_Click);
            // 
            // toolBtnPath
            // 
            this.toolBtnPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPath.Image = global::GardaTra.Properties.Resources.path;
            resources.ApplyResources(this.toolBtnPath, "toolBtnPath");
            this.toolBtnPath.Name = "toolBtnPath";
            this.toolBtnPath.Click += new System.EventHandler(this.toolBtnPath_Click);
            // 
            // toolBtnFilename
            // 
            this.toolBtnFilename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnFilename.Image = global::GardaTra.Properties.Resources.document_empty;
            resources.ApplyResources(this.toolBtnFilename, "toolBtnFilename");
            this.toolBtnFilename.Name = "toolBtnFilename";
            this.toolBtnFilename.Click += new System.EventHandler(this.toolBtnFilename_Click);
            // 
            // toolBtnDate
            // 
            this.toolBtnDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnDate.Image = global::GardaTra.Properties.Resources.date;
            resources.ApplyResources(this.toolBtnDate, "toolBtnDate");
            this.toolBtnDate.Name = "toolBtnDate";
            this.toolBtnDate.Click += new System.EventHandler(this.toolBtnDate_Click);
            // 
            // toolBtnTime
            // 
            this.toolBtnTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnTime.Image = global::GardaTra.Properties.Resources.time;
            resources.ApplyResources(this.toolBtnTime, "toolBtnTime");
            this.toolBtnTime.Name = "toolBtnTime";
            this.toolBtnTime.Click += new System.EventHandler(this.toolBtnTime_Click);
            // 
            // toolBtnTitle
            // 
            this.toolBtnTitle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnTitle.Image = global::GardaTra.Properties.Resources.title;
            resources.ApplyResources(this.toolBtnTitle, "toolBtnTitle");
            this.toolBtnTitle.Name = "toolBtnTitle";
            this.toolBtnTitle.Click += new System.EventHandler(this.toolBtnTitle_Click);
            // 
            // toolBtnAuthor
            // 
            this.toolBtnAuthor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnAuthor.Image = global::GardaTra.Properties.Resources.author;
            resources.ApplyResources(this.toolBtnAuthor, "toolBtnAuthor");
            this.toolBtnAuthor.Name = "toolBtnAuthor";
            this.toolBtnAuthor.Click += new System.EventHandler(this.toolBtnAuthor_Click);
            // 
            // UsrCtrlHeaderFooter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblTextRight);
            this.Controls.Add(this.lblTextMidle);
            this.Controls.Add(this.lblTextLeft);
            this.Controls.Add(this.textRight);
            this.Controls.Add(this.textMiddle);
            this.Controls.Add(this.textLeft);
            this.Name = "UsrCtrlHeaderFooter";
            this.Load += new System.EventHandler(this.UsrCtrlHeaderFooter_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
