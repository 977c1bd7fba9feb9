/*
 * Provides a Windows Forms find-and-replace bar that holds the search and replacement text and
 * reports what the user did. Button clicks, text edits and F3 pressed in the control or most of
 * its children are turned into public events. The host searches its own text and can call
 * indexesOfSearchText, replaceAll and replace, which all read the current box contents. The host
 * reports results back through IsFound, which enables or disables buttons and recolors the search
 * box, while IsReplace shows or hides the replacement row and resizes the bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InformationManagerWin.controls
{
    public class SearchControl : UserControl
    {
        private bool _isFound;
        private Color _notFoundColor;
        private bool _isReplace;
        private IContainer components;
        private TextBox textBoxSearch;
        private Button btnClose;
        private Button btnFindNext;
        private Button btnReplaceNext;
        private TextBox textBoxReplace;
        private ToolTip toolTipFindNext;
        private ToolTip toolTipReplaceNext;
        private ToolTip toolTipClose;
        private Button btnReplaceAll;
        private ToolTip toolTipReplaceAll;
        private Button btnReplaceDialog;
        private ImageList imageListIcons;
        private ToolTip toolTipReplaceDialog;

        public event EventHandler SearchTextChanged;
        public event EventHandler ReplaceTextChanged;
        public event EventHandler ClickCloseButton;
        public event EventHandler ClickFindNextButton;
        public event EventHandler ClickReplaceNextButton;
        public event EventHandler ClickReplaceAllButton;
        public event EventHandler ClickReplaceDialogButton;

        public string SearchText
        {
            get
            {
                return textBoxSearch.Text;
            }
            set
            {
                textBoxSearch.Text = value;
                // This refresh runs even if TextChanged does not fire; when it does fire,
                // textBoxSearch_TextChanged repeats it and raises SearchTextChanged.
                enableButtonsDependingOnSearchText();
            }
        }

        public string ReplaceText
        {
            get
            {
                return textBoxReplace.Text;
            }
            set
            {
                textBoxReplace.Text = value;
                enableButtonsDependingOnReplaceText();
            }
        }

        /// <summary>
        /// Write-only flag set by the host after a search. True enables find and both replace
        /// buttons regardless of the text lengths, until the next text edit recomputes them. False
        /// disables them and the replace box, and paints the search box with NotFoundColor.
        /// </summary>
        public bool IsFound
        {
            set
            {
                _isFound = value;
                if (_isFound)
                {
                    btnFindNext.Enabled = true;
                    textBoxSearch.BackColor = Color.White;
                    textBoxReplace.Enabled = true;
                    btnReplaceNext.Enabled = true;
                    btnReplaceAll.Enabled = true;
                }
                else
                {
                    btnFindNext.Enabled = false;
                    textBoxSearch.BackColor = _notFoundColor;
                    textBoxReplace.Enabled = false;
                    btnReplaceNext.Enabled = false;
                    btnReplaceAll.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Read only when IsFound is set to false, so changing it later does not recolor a box
        /// already marked as not found.
        /// </summary>
        public Color NotFoundColor
        {
            get
            {
                return _notFoundColor;
            }

            set
            {
                _notFoundColor = value;
            }
        }

        public bool IsReplace
        {
            get
            {
                return _isReplace;
            }

            set
            {
                _isReplace = value;
                // Expanded mode is 53 pixels high to show the replacement row, and collapsed mode
                // is 26. The switch button shows the up arrow when expanded and the down arrow
                // when collapsed, looked up by the keys named in InitializeComponent.
                if (_isReplace)
                {
                    textBoxReplace.Visible = true;
                    btnReplaceNext.Visible = true;
                    btnReplaceAll.Visible = true;
                    Height = 53;
                    btnReplaceDialog.ImageIndex = imageListIcons.Images.IndexOfKey("arrow_up_16px.png");
                }
                else
                {
                    textBoxReplace.Visible = false;
                    btnReplaceNext.Visible = false;
                    btnReplaceAll.Visible = false;
                    Height = 26;
                    btnReplaceDialog.ImageIndex = imageListIcons.Images.IndexOfKey("arrow_down_16px.png");
                }
            }
        }

        public SearchControl()
        {
            Init();
        }

        public SearchControl(bool findAndReplace)
        {
            Init();
            // Init has already set IsReplace to false, so this second assignment is what applies
            // the requested mode.
            IsReplace = findAndReplace;
        }

        private void Init()
        {
            // Must come first, because every setter below touches the child controls it creates.
            InitializeComponent();
            _notFoundColor = Color.PaleVioletRed;
            // Starts in the found state: white search box and all three action buttons enabled
            // until a text change or the host says otherwise.
            IsFound = true;
            IsReplace = false;
            // Gray text marks a box as not yet edited; entering a box turns its text black and
            // clears it.
            textBoxSearch.ForeColor = Color.Gray;
            textBoxReplace.ForeColor = Color.Gray;
            
            // Set up the ToolTip text for the buttons.
            toolTipClose.SetToolTip(this.btnClose, "Close");
            toolTipFindNext.SetToolTip(this.btnFindNext, "Next");
            toolTipReplaceNext.SetToolTip(this.btnReplaceNext, "Replace Next");
            toolTipReplaceAll.SetToolTip(this.btnReplaceAll, "Replace All");
            toolTipReplaceDialog.SetToolTip(this.btnReplaceDialog, "Switch");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clearing first can raise TextChanged on both boxes, so subscribers see empty texts
            // before the bar hides and ClickCloseButton fires.
            reset();
            Visible = false;
            if (this.ClickCloseButton!=null)
            {
                ClickCloseButton(this, e);
            }
        }

        private void textBoxSearch_Enter(object sender, EventArgs e)
        {
            textBoxSearch.ForeColor = Color.Black;
            // Runs on every focus entry, not just the first, so returning to the box discards the
            // text typed earlier.
            SearchText = "";
        }

        private void textBoxReplace_Enter(object sender, EventArgs e)
        {
            textBoxReplace.ForeColor = Color.Black;
            ReplaceText = "";
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            enableButtonsDependingOnSearchText();
            if (this.SearchTextChanged!=null)
            {
                SearchTextChanged(this, e);
            }
        }

        private void textBoxReplace_TextChanged(object sender, EventArgs e)
        {
            enableButtonsDependingOnReplaceText();
            if (this.ReplaceTextChanged!=null)
            {
                ReplaceTextChanged(this, e);
            }
        }

        private void btnReplaceDialog_Click(object sender, EventArgs e)
        {
            // The mode flips before the event is raised, so a handler reading IsReplace sees the
            // new mode.
            IsReplace = !_isReplace;
            if (this.ClickReplaceDialogButton!=null)
            {
                ClickReplaceDialogButton(this, e);
            }
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            if (this.ClickFindNextButton!=null)
            {
                ClickFindNextButton(this, e);
            }
        }

        private void btnReplaceNext_Click(object sender, EventArgs e)
        {
            if (this.ClickReplaceNextButton!=null)
            {
                ClickReplaceNextButton(this, e);
            }
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            if (this.ClickReplaceAllButton!=null)
            {
                ClickReplaceAllButton(this, e);
            }
        }

        public List<int> indexesOfSearchText(string text, StringComparison comparisonType)
        {
            List<int> result = new List<int>(20);
            int atIndex = 0;
            int startIndex = 0;
            // An empty search text yields an empty list; IndexOf with an empty string would return
            // startIndex forever.
            if (textBoxSearch.Text.Length > 0)
            {
                while (atIndex >= 0)
                {
                    atIndex = text.IndexOf(textBoxSearch.Text, startIndex, comparisonType);
                    if (atIndex >= 0)
                    {
                        result.Add(atIndex);
                        // Searching resumes after the whole match, so matches never overlap. For
                        // "aaaa" and "aa" the list is [0, 2], and the search from 4 returns -1.
                        startIndex = atIndex + textBoxSearch.Text.Length;
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        public string replaceAll(string text, StringComparison comparisonType)
        {
            List<int> indexes = indexesOfSearchText(text, comparisonType);
            if (indexes != null && indexes.Count > 0)
            {
                // Working from the last index back keeps earlier indexes valid while lengths
                // change. For "a-a" with search "a", replacement "bb" and indexes [0, 2], index 2
                // gives "a-bb", then index 0 gives "bb-bb".
                for (int i = indexes.Count - 1; i >= 0; i--)
                {
                    text = text.Remove(indexes[i], textBoxSearch.Text.Length);
                    text = text.Insert(indexes[i], textBoxReplace.Text);
                }
            }
            return text;
        }

        public string replace(string text, int atIndex)
        {
            // Precondition: atIndex plus the search length must lie within text, or Substring
            // throws. The == check is ordinal and case-sensitive, so an unchanged result means the
            // characters at atIndex did not match exactly.
            if (text.Substring(atIndex, textBoxSearch.Text.Length) == textBoxSearch.Text)
            {
                text = text.Remove(atIndex, textBoxSearch.Text.Length);
                text = text.Insert(atIndex, textBoxReplace.Text);
            }
            return text;
        }

        //when we close search window
        public void reset()
        {
            // Clear raises TextChanged when a box held text, which refreshes the buttons and
            // notifies subscribers.
            textBoxSearch.Clear();
            textBoxReplace.Clear();
        }

        private void enableButtonsDependingOnSearchText()
        {
            if (textBoxSearch.Text.Length > 0)
            {
                btnFindNext.Enabled = true;
                btnReplaceNext.Enabled = true;
                btnReplaceAll.Enabled = true;
            }
            else
            {
                btnFindNext.Enabled = false;
                btnReplaceNext.Enabled = false;
                btnReplaceAll.Enabled = false;
            }
        }

        private void enableButtonsDependingOnReplaceText()
        {
            // Replace buttons need both texts non-empty, and find next is left as it was when the
            // replacement is empty. For example, search "x" with an empty replacement disables
            // both replace buttons, and typing "y" then enables all three.
            if (textBoxReplace.Text.Length > 0)
            {
                enableButtonsDependingOnSearchText();
            }
            else
            {
                btnReplaceNext.Enabled = false;
                btnReplaceAll.Enabled = false;
            }
        }

        private void SearchControl_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void textBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void btnFindNext_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void btnReplaceDialog_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void textBoxReplace_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void btnReplaceNext_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void btnReplaceAll_KeyDown(object sender, KeyEventArgs e)
        {
            keyF3Pressed(sender, e);
        }

        private void keyF3Pressed(object sender, KeyEventArgs e)
        {
            // F3 raises ClickFindNextButton even while btnFindNext is disabled, passing the
            // KeyEventArgs along. btnClose has no KeyDown handler, so F3 pressed there is not
            // handled here.
            if (e.KeyCode == Keys.F3 && ClickFindNextButton != null)
            {
                ClickFindNextButton(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the image list and tool tips, so they are disposed with this
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires their events. The image keys given indexes 0 to 5
        /// here are the ones IsReplace looks up, and Init later replaces the resource tool tip
        /// texts for the buttons with fixed texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchControl));
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnReplaceNext = new System.Windows.Forms.Button();
            this.textBoxReplace = new System.Windows.Forms.TextBox();
            this.toolTipFindNext = new System.Windows.Forms.ToolTip(this.components);
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.btnReplaceDialog = new System.Windows.Forms.Button();
            this.toolTipReplaceNext = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipClose = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReplaceAll = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReplaceDialog = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textBoxSearch
            // 
            resources.ApplyResources(this.textBoxSearch, "textBoxSearch");
            this.textBoxSearch.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxSearch.Name = "textBoxSearch";
            this.toolTipClose.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip"));
            this.toolTipReplaceNext.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip1"));
            this.toolTipFindNext.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip2"));
            this.toolTipReplaceAll.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip3"));
            this.toolTipReplaceDialog.SetToolTip(this.textBoxSearch, resources.GetString("textBoxSearch.ToolTip4"));
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            this.textBoxSearch.Enter += new System.EventHandler(this.textBoxSearch_Enter);
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.ImageList = this.imageListIcons;
            this.btnClose.Name = "btnClose";
            this.toolTipReplaceAll.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip4"));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "arrow_down_16px.png");
            this.imageListIcons.Images.SetKeyName(1, "arrow_up_16px.png");
            this.imageListIcons.Images.SetKeyName(2, "replace_next.png");
            this.imageListIcons.Images.SetKeyName(3, "replace_all.png");
            this.imageListIcons.Images.SetKeyName(4, "arrow_right.png");
            this.imageListIcons.Images.SetKeyName(5, "close.png");
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.FlatAppearance.BorderSize = 0;
            this.btnFindNext.ImageList = this.imageListIcons;
            this.btnFindNext.Name = "btnFindNext";
            this.toolTipReplaceAll.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnFindNext, resources.GetString("btnFindNext.ToolTip4"));
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            this.btnFindNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnFindNext_KeyDown);
            // 
            // btnReplaceNext
            // 
            resources.ApplyResources(this.btnReplaceNext, "btnReplaceNext");
            this.btnReplaceNext.FlatAppearance.BorderSize = 0;
            this.btnReplaceNext.ImageList = this.imageListIcons;
            this.btnReplaceNext.Name = "btnReplaceNext";
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnReplaceNext, resources.GetString("btnReplaceNext.ToolTip4"));
            this.btnReplaceNext.UseVisualStyleBackColor = true;
            this.btnReplaceNext.Click += new System.EventHandler(this.btnReplaceNext_Click);
            this.btnReplaceNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnReplaceNext_KeyDown);
            // 
            // textBoxReplace
            // 
            resources.ApplyResources(this.textBoxReplace, "textBoxReplace");
            this.textBoxReplace.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxReplace.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxReplace.Name = "textBoxReplace";
            this.toolTipClose.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip"));
            this.toolTipReplaceNext.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip1"));
            this.toolTipFindNext.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip2"));
            this.toolTipReplaceAll.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip3"));
            this.toolTipReplaceDialog.SetToolTip(this.textBoxReplace, resources.GetString("textBoxReplace.ToolTip4"));
            this.textBoxReplace.TextChanged += new System.EventHandler(this.textBoxReplace_TextChanged);
            this.textBoxReplace.Enter += new System.EventHandler(this.textBoxReplace_Enter);
            this.textBoxReplace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxReplace_KeyDown);
            // 
            // btnReplaceAll
            // 
            resources.ApplyResources(this.btnReplaceAll, "btnReplaceAll");
            this.btnReplaceAll.FlatAppearance.BorderSize = 0;
            this.btnReplaceAll.ImageList = this.imageListIcons;
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnReplaceAll, resources.GetString("btnReplaceAll.ToolTip4"));
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            this.btnReplaceAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnReplaceAll_KeyDown);
            // 
            // btnReplaceDialog
            // 
            resources.ApplyResources(this.btnReplaceDialog, "btnReplaceDialog");
            this.btnReplaceDialog.FlatAppearance.BorderSize = 0;
            this.btnReplaceDialog.ImageList = this.imageListIcons;
            this.btnReplaceDialog.Name = "btnReplaceDialog";
            this.toolTipReplaceAll.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip"));
            this.toolTipFindNext.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip1"));
            this.toolTipReplaceNext.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip2"));
            this.toolTipReplaceDialog.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip3"));
            this.toolTipClose.SetToolTip(this.btnReplaceDialog, resources.GetString("btnReplaceDialog.ToolTip4"));
            this.btnReplaceDialog.UseVisualStyleBackColor = true;
            this.btnReplaceDialog.Click += new System.EventHandler(this.btnReplaceDialog_Click);
            this.btnReplaceDialog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnReplaceDialog_KeyDown);
            // 
            // SearchControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReplaceDialog);
            this.Controls.Add(this.btnReplaceAll);
            this.Controls.Add(this.textBoxReplace);
            this.Controls.Add(this.btnReplaceNext);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.textBoxSearch);
            this.Name = "SearchControl";
            this.toolTipReplaceNext.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipFindNext.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.toolTipReplaceAll.SetToolTip(this, resources.GetString("$this.ToolTip2"));
            this.toolTipClose.SetToolTip(this, resources.GetString("$this.ToolTip3"));
            this.toolTipReplaceDialog.SetToolTip(this, resources.GetString("$this.ToolTip4"));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
