/*
 * Main window of a tabbed Markdown editor. Toolbar buttons and menu items act on the editor
 * control that UIEditorLogic reports as current. It also keeps a rendered preview beside the text.
 * ShowPreview updates the title and outline, then hands a PreviewEventArg to bwPreview. On a
 * worker thread the worker produces a preview file and the HTML text. The completion handler
 * navigates the browser and fills the HTML code tab. DocumentCompleted then scrolls the preview to
 * the caret and resumes painting. The _busy flag is shared between the worker and the UI thread so
 * that renders do not overlap. Exports, clipboard copies and uploads build the same kind of
 * argument from the current editor and the selected template.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
using GardaTra.Logic.HTML;
using FTP.UI;
using InformationManagerWin.EditorDialogs;
using MarkdownEdit.Markdown;
using MarkdownEdit.Properties;
using MarkdownEdit.Upload;
using MarkdownEditLogic;
using System.Threading.Tasks;
using GardaTra.Logic;
using LanleBex.Utilities;
using LanleBex.Dialogs;
using System.Drawing;
using static MarkdownEditLogic.Consts;
using LanleBex;
using MarkdownEditLogic.Table;
using WebBrowser = System.Windows.Forms.WebBrowser;

namespace MarkdownEdit
{
    /// <summary>
    /// The MainForm
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    /// <seealso cref="MarkdownEditLogic.ILRUListener" />
    public class MainForm : Form, ILRUListener
    {
        /// <summary>
        /// Owns the open editors and maps tab pages to them. It is created in the constructor right
        /// after InitializeComponent, because it is given this form, and before any handler that
        /// uses it can run.
        /// </summary>
        private UIEditorLogic _uiLogic;
        /// <summary>
        /// Set on the worker thread in BwPreview_DoWork and cleared on the UI thread after
        /// completion. It is volatile because ShowPreview reads it on the UI thread to skip a
        /// render while one is running.
        /// </summary>
        private volatile bool _busy;
        /// <summary>
        /// Tracks whether distraction-free mode is on. It is flipped in
        /// DistractionFreeModeToolStripMenuItem_Click, and the menu and toolbar visibility follow
        /// it.
        /// </summary>
        private bool _fullScreen;

        /// <summary>
        /// Gets or sets the UI logic.
        /// </summary>
        /// <value>
        /// The UI logic.
        /// </value>
        public UIEditorLogic UiLogic
        {
            get { return _uiLogic; }
            set { _uiLogic = value; }
        }

        /// <summary>
        /// Build flag read by the constructor and by UpdateCheck. It must be set before the form is
        /// constructed. When true, the upgrade and update menus are hidden, KeyLogic is told about
        /// it, and the automatic update check returns early.
        /// </summary>
        public static bool STORE = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm" /> class.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Needs the controls created by InitializeComponent, and must exist before
            // UpdateSettings below, which calls into it.
            _uiLogic = new UIEditorLogic(this);
            tabControlEditor.MouseClick += TabControlEditor_MouseClick;
            // Applies editor fonts and asks for a preview. ShowPreview only does work when
            // GetCurrentEditor returns an editor, and the first editor is added later in
            // MainForm_Load.
            UpdateSettings();
            // Fills the recent-files menu with the current list. Registering as a listener
            // afterwards makes later list changes call UpdateLRU.
            UpdateLRU(RecentlyUsedFiles.GetInstance().Items);
            RecentlyUsedFiles.GetInstance().Listener.Add(this);
            DoubleBuffered = true;

            // Double buffering on the tab control and the browser reduces flicker while tabs
            // change and previews reload.
            tabControlEditor.SetDoubleBuffered();
            webBrowser.SetDoubleBuffered();


            // Store builds hide the in-app upgrade and update-check entries; the same flag later
            // stops UpdateCheck.
            if (STORE)
            {
                upgradeToProMenu.Visible = false;
                checkForUpdatesToolStripMenuItem.Visible= false;
            }

            // fill templates
            foreach (string s in TemplateLogic.GetTemplates())
            {
                templateCombo.Items.Add(s);
            }
            // Selects the template remembered in settings. The combo's Text is what
            // GetPreviewEventArgs and the exports read as the template name.
            templateCombo.Text = AppSettings.TemplateName;
            // Configures the KeyLogic singleton before any registration check runs, including the
            // one in MainForm_Load.
            KeyLogic.GetInstance().Store = STORE;
            KeyLogic.GetInstance().PortableMode = false;
            KeyLogic.GetInstance().PortableModeFolder = "_settings";

            // Loads the HTML syntax highlighting and font settings for the read-only HTML code
            // view in the preview pane.
            InitHtmlCodeEditor();
        }

        /// <summary>
        /// Event handler recent menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecentItem_Click(object sender, EventArgs e)
        {
            // UpdateLRU adds each recent entry with the path as its text, so the item text is the
            // full path to reopen.
            var item = sender as ToolStripItem;
            var path = item.Text;
            _uiLogic.OpenRecent(path);
        }

        /// <summary>
        /// Event handler: tab controll mouse click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControlEditor_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the tab context menu, placed at the click point relative to
            // the tab control.
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStripTab.Show(tabControlEditor, e.Location);
            }
        }

        /// <summary>
        /// Event handler: exit button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where unsaved tabs can still cancel the exit.
            Close();
        }

        /// <summary>
        /// Event handler: new file button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonNew_Click(object sender, EventArgs e)
        {
            // A new empty tab is added. ShowPreview then retitles the window for it and renders
            // its empty content.
            _uiLogic.AddNewEditor();
            ShowPreview();
        }

        /// <summary>
        /// Event handler: form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Adds to the browser's download control flags. The designer sets them to 0 first, so
            // after this line they equal exactly the added value.
            webBrowser.DownloadControlFlags += 0x1072;
            // The array's element 0 is the program path, so a file passed on the command line is
            // at index 1.
            var nArgs = Environment.GetCommandLineArgs();

            // One empty editor is always created first. A command-line file is loaded into this
            // same tab instead of a second one.
            _uiLogic.AddNewEditor();
            if (nArgs.Length > 1)
            {
                var path = nArgs[1];

                if (File.Exists(path))
                {
                    // A binary file named on the command line is skipped silently, with no
                    // message, unlike Open.
                    if (!BinaryCheck.IsBinary(path))
                    {
                        _uiLogic.GetCurrentEditor().Open(path);
                        // Loading fills the editor, which would otherwise count as a change; the
                        // flag is reset so the fresh file is not treated as unsaved.
                        _uiLogic.GetCurrentEditor().Logic.Dirty = false;
                    }
                }
            }

            // Applies the saved show/hide state to the preview panel before rendering, then
            // applies the sidebar state.
            HandlePreview();
            ShowPreview();
            _uiLogic.SideBarToggle();

            // Registered users never see the upgrade menu, whatever the STORE flag is.
            if (KeyLogic.GetInstance().IsRegistered())
            {
                upgradeToProMenu.Visible= false;
            }
        }

        /// <summary>
        /// Event handler: save file button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Save acts only on the current editor, and nothing happens when there is none.
            var ctrl = _uiLogic.GetCurrentEditor();
            if (ctrl != null)
            {
                ctrl.Save();
                // For unregistered copies NagChance decides whether this save shows the nag
                // dialog. Registered copies skip it entirely.
                if (!KeyLogic.GetInstance().IsRegistered() && KeyLogic.GetInstance().NagChance())
                {
                    ShowSharewareDialog();
                }
            }
        }

        /// <summary>
        /// Event handler: save as file menu item click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            // The null-conditional call makes Save As a no-op when no tab is open.
            ctrl?.SaveAs();
        }

        /// <summary>
        /// Event handler: open file button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            if (openMDDialog.ShowDialog() == DialogResult.OK)
            {
               // Routed through Open so the dialog gets the same binary check and tab reuse as
               // other callers.
               Open(openMDDialog.FileName);
            }
        }

        /// <summary>
        /// Opens the file using fileName
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void Open(string fileName)
        {
            // Binary files are refused with an error naming the file, and no tab is touched.
            if (BinaryCheck.IsBinary(fileName))
            {
                MessageBox.Show(Path.GetFileName(fileName) + " " + Resources.BinaryErrorMessage, Resources.BinaryErrorTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // reuse a single untouched editor
            if (tabControlEditor.TabPages.Count == 1)
            {
                // When exactly one tab exists and its editor has never been saved and holds no
                // changes, it is treated as blank. An example is the startup tab; the file is
                // loaded into it instead of a new tab.
                var editor = _uiLogic.GetEditor(tabControlEditor.TabPages[0]);
                if (!editor.Logic.Saved && !editor.Logic.Dirty)
                {
                    editor.Open(fileName);
                    // The dirty flag is cleared after loading so the newly opened file does not
                    // count as modified.
                    editor.editorInput.Logic.Dirty = false;
                    // Retitles every tab and the window to match the newly loaded file name.
                    UpdateEditor();
                    return;
                }
            }

            // Otherwise the file gets a fresh tab, which AddNewEditor returns so it can be loaded
            // directly.
            var ctrl = _uiLogic.AddNewEditor();
            ctrl.Open(fileName);
            ctrl.editorInput.Logic.Dirty = false;
            UpdateEditor();
        }

        /// <summary>
        /// Updates the editor title after save as.
        /// </summary>
        internal void UpdateEditor()
        {
            var text = "";
            // Each tab's caption is reset from its own editor's shown file name. This keeps
            // captions right after Save As renames a file.
            foreach (TabPage page in tabControlEditor.TabPages)
            {
                text = _uiLogic.GetEditor(page).Logic.GetShownFileName();
                page.Text = text;
            }

            // The window title follows the selected editor; this call assumes at least one tab is
            // open.
            text = _uiLogic.GetCurrentEditor().Logic.GetShownFileName();
            SetProgramAndTabTitle(text);
        }


        /// <summary>
        /// Sets the title of the program and the title of the active tab/editor.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        void SetProgramAndTabTitle(string fileName)
        {
            string newText = "";
            // With an empty name the title is just the program title; for example "notes.md"
            // becomes "notes.md - " followed by the program title.
            if (fileName == "")
            {
                newText = KeyLogic.GetInstance().GetTitle();
            }
            else
            {
                newText = fileName + " - " + KeyLogic.GetInstance().GetTitle();
            }

            // Text is assigned only when it differs, which avoids a redundant title update on
            // every preview refresh.
            if (Text != newText)
            {
                Text = newText;
            }

            // The selected tab's caption is synced too. The null check covers the moment when no
            // tab is selected.
            if (tabControlEditor.SelectedTab != null && tabControlEditor.SelectedTab.Text != fileName)
            {
                tabControlEditor.SelectedTab.Text = fileName;
            }
        }

        /// <summary>
        /// Event handler: about click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally; control returns here after the box closes.
            var about = new AboutBox();
            about.ShowDialog();
        }

        /// <summary>
        /// Event handler: selected index change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControlEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs lets UIEditorLogic adjust its timers for the newly selected editor.
            _uiLogic.UpdateTimers();
        }

        /// <summary>
        /// Event handler: save all button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSaveAll_Click(object sender, EventArgs e)
        {
            _uiLogic.SaveAll();
        }


        /// <summary>
        /// Event handler: do work for preview background worker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BwPreview_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. Marking busy here makes ShowPreview drop further render
            // requests until the completion handler clears the flag.
            _busy = true;
            // The argument was built on the UI thread by GetPreviewEventArgs, so the worker
            // touches no controls.
            var arg = e.Argument as PreviewEventArg;
            var result = new PreviewResultArg();
            // Two separate generation calls: the first writes the preview file and returns its
            // name for the browser, the second returns the HTML text for the code tab.
            result.FileName = MarkdownGenerator.GeneratePreview(arg, true);
            result.Content = MarkdownGenerator.GenerateHtml(arg);
            // The result is handed to RunWorkerCompleted, which BackgroundWorker raises back on
            // the UI thread.
            e.Result = result;
        }

        /// <summary>
        /// Event handler: preview generated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BwPreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, e.Error is set, and reading e.Result would throw again. This
            // branch therefore returns before touching the result.
            if (e.Error != null)
            {
                // The preview keeps its last page; drawing resumes and the next change tries again.
                splitContainer.Panel2.ResumeDrawing();
                _busy = false;
                return;
            }
            // On success the painting of the preview panel is not resumed here. It resumes in
            // WebBrowser_DocumentCompleted, once the navigated page has loaded.
            var arg = (PreviewResultArg)e.Result;
            SetPreview(arg);
            _busy = false;
        }

        private void SetPreview(PreviewResultArg arg)
        {
            // Navigation is asynchronous; DocumentCompleted fires later and scrolls the page to
            // the caret.
            webBrowser.Navigate(arg.FileName);
            // Fills the HTML code tab with the same markup rendered from the current text.
            htmlEditor.AvalonEditor.Text= arg.Content;
        }

        /// <summary>
        /// Event handler: export html menu item click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportAsHTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            if (ctrl == null)
            {
                return;
            }
            // A saved document proposes its own name with an .html extension; for example
            // "notes.md" becomes "notes.html". Otherwise the dialog keeps its previous name or the
            // designer default.
            if (ctrl.Logic.Saved)
            {
                var htmlName = Path.GetFileNameWithoutExtension(ctrl.Logic.GetShownFileName()) + ".html";
                exportHtmlDialog.FileName = htmlName;
            }
            if (exportHtmlDialog.ShowDialog() == DialogResult.OK)
            {
                // The text is read only after the dialog closes, and the CSS comes from the
                // template selected in the combo.
                var markdown = _uiLogic.GetCurrentEditor().GetContent();
                var cssText = TemplateLogic.GetTemplate(templateCombo.Text);
                MarkdownGenerator.Export(markdown, exportHtmlDialog.FileName, cssText, false);
            }
        }

        /// <summary>
        /// Event handler: H1 button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonH1_Click(object sender, EventArgs e)
        {
            // Like the other formatting handlers below, this acts directly on the current editor
            // with no null check, so it assumes a tab is open.
            _uiLogic.GetCurrentEditor().H1();
        }

        /// <summary>
        /// Event handler: H2 button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonH2_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().H2();

        }

        /// <summary>
        /// Event handler: H3 button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtnH3_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().H3();

        }

        /// <summary>
        /// Event handler: H4 button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtnH4_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().H4();

        }
            
        /// <summary>
        /// Event handler: bold button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonBold_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().Bold();
        }

        /// <summary>
        /// Event handler: italic click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonItalic_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().Italic();
        }

        public void ToolbuttonStrike_Click(object sender, EventArgs e)
        {
            // Strike, like Bold and Italic, is delegated to the editor control, which edits its
            // own text.
            _uiLogic.GetCurrentEditor().Strike();
        }

        /// <summary>
        /// Generates the preview
        /// </summary>
        internal void ShowPreview()
        {
            // The title and outline are refreshed on every call, even when the preview is hidden
            // or a render is running; only the rendering is skipped.
            if (_uiLogic.GetCurrentEditor() != null)
            {
                var ctrl = _uiLogic.GetCurrentEditor();
                var fileName = ctrl.Logic.GetShownFileName();
                SetProgramAndTabTitle(fileName);
                ctrl.UpdateOutline();

                // With the preview hidden no HTML is generated at all.
                if (!AppSettings.ShowPreview)
                {
                    return;
                }

                // A request that arrives during a render is dropped rather than queued. The next
                // ShowPreview after completion renders the then-current text.
                if (_busy)
                {
                    return;
                }

                DoGeneratePreview(ctrl);
            }
        }

        void DoGeneratePreview(MarkdownControl ctrl)
        {
            // The argument is built on the UI thread because it reads the editor and the template
            // combo.
            var arg = GetPreviewEventArgs();
            try
            {
                // Painting of the preview panel is frozen until the new page has loaded, so the
                // old page is not seen flashing while the new one loads.
                splitContainer.Panel2.SuspendDrawing();
                // RunWorkerAsync throws InvalidOperationException if the worker is still running.
                // The catch then resumes painting so the panel is not left frozen.
                bwPreview.RunWorkerAsync(arg);
            }
            catch
            {
                splitContainer.Panel2.ResumeDrawing();
            }
        }

        /// <summary>
        /// Event handler: code button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonIndent_Click(object sender, EventArgs e)
        {
            // The indent button inserts code formatting through the editor's Code method.
            _uiLogic.GetCurrentEditor().Code();
        }

        /// <summary>
        /// Event handler: center button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonCenter_Click(object sender, EventArgs e)
        {
            // The three alignment buttons differ only in the Consts.Align value passed to
            // InsertAlign.
            _uiLogic.GetCurrentEditor().InsertAlign(MarkdownEditLogic.Consts.Align.Center);
        }

        /// <summary>
        /// Event handler: right button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonRight_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().InsertAlign(MarkdownEditLogic.Consts.Align.Right);
        }

        /// <summary>
        /// Event handler: justify button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonJustify_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().InsertAlign(MarkdownEditLogic.Consts.Align.Justify);
        }

        /// <summary>
        /// Event handler: quote button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonQuote_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().Quote();
        }

        /// <summary>
        /// Event handler: kdb button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ToolbuttonKdb_Click(object sender, EventArgs e)
        {
            // Wraps or inserts keyboard markup through the editor.
            _uiLogic.GetCurrentEditor().Kdb();
        }

        /// <summary>
        /// Event handler: mark button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void toolbuttonMark_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().Mark();
        }

        /// <summary>
        /// Event handler: list button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonList_Click(object sender, EventArgs e)
        {
            // Unordered and ordered lists are handled by the editor, which receives no arguments
            // from here.
            _uiLogic.GetCurrentEditor().List();

        }

        /// <summary>
        /// Event handler: ordered list button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonOrderedList_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().OrderedList();
        }

        /// <summary>
        /// Event handler: insert horizontal line button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonInsertLine_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().InsertLine();
        }

        /// <summary>
        /// Event handler: cut button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonCut_Click(object sender, EventArgs e)
        {
            // Clipboard actions go to the current editor rather than to whichever control has
            // focus.
            _uiLogic.GetCurrentEditor().Cut();
        }

        /// <summary>
        /// Event handler: copy button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonCopy_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().Copy();
        }

        /// <summary>
        /// Event handler: paste button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonPaste_Click(object sender, EventArgs e)
        {
            _uiLogic.GetCurrentEditor().Paste();
        }

        /// <summary>
        /// Event handler: insert time button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonTime_Click(object sender, EventArgs e)
        {
            // Inserts the current time at the editor's caret by way of the editor's Time method.
            _uiLogic.GetCurrentEditor().Time();
        }

        /// <summary>
        /// Event handler: preview in browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonPreview_Click(object sender, EventArgs e)
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            // Built the same way as GetPreviewEventArgs. Passing false to GeneratePreview produces
            // the file for the external view.
            var arg = new PreviewEventArg { Content = ctrl.GetContent(), Folder = ctrl.Logic.GetSavePath(), Template = templateCombo.Text };
            // Process.Start opens the generated file with the shell's default program for its
            // type.
            Process.Start(MarkdownGenerator.GeneratePreview(arg, false));
        }

        /// <summary>
        /// Event handler: close active tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsCloseTab_Click(object sender, EventArgs e)
        {
            // The same handler serves the tab context menu and the File menu close entry.
            _uiLogic.CloseActiveTab();
        }

        /// <summary>
        /// Event handler: insert macro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void toolButtonMacro_Click(object sender, EventArgs e)
        {
            // The dialog is opened in editor mode; on OK the chosen macro's tag text is inserted
            // at the current editor.
            var dlg = new MacroDialog(MacroDialog.MODE.EDITOR);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _uiLogic.GetCurrentEditor().InsertText(dlg.SelectedMacro.GetTag());
            }

        }

        internal void ButtonInsertPic_Click(object sender, EventArgs e)
        {
            _uiLogic.InsertImageDialog();
        }

        internal void ButtonInsertLink_Click(object sender, EventArgs e)
        {
            _uiLogic.InsertLinkDialog();
        }

        /// <summary>
        /// Event handler: settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings are reapplied only when the dialog ends with OK; Cancel leaves everything
            // as it was.
            var settings = new SettingsDialog();
            if (settings.ShowDialog() == DialogResult.OK)
            {
                UpdateSettings();
            }
        }

        /// <summary>
        /// Updates application settings for editors and preview
        /// </summary>
        private void UpdateSettings()
        {
            // Fonts are pushed to all editors first, then the preview is re-rendered so it
            // reflects the new settings.
            _uiLogic.UpdateEditorFonts();
            ShowPreview();
        }

        /// <summary>
        /// Event handler: close all tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After closing, ShowPreview refreshes the title for whatever tab remains, if any.
            _uiLogic.CloseAll();
            ShowPreview();
        }

        /// <summary>
        /// Event handler: search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            _uiLogic.Search();
        }

        /// <summary>
        /// Event handler: Hide preview menu item click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHidePreview_Click(object sender, EventArgs e)
        {
            // The persisted setting is flipped first, and HandlePreview then applies it. Turning
            // the preview back on only shows the panel; the content is refreshed on the next
            // ShowPreview call.
            AppSettings.ShowPreview = !AppSettings.ShowPreview;
            HandlePreview();
        }

        /// <summary>
        /// Shows or hides the preview.
        /// </summary>
        private void HandlePreview()
        {
            // Both the toolbar button and the View menu item reflect the same setting, so their
            // checked states are always set together.
            if (AppSettings.ShowPreview)
            {
                splitContainer.Panel2Collapsed = false;
                splitContainer.Panel2.Show();
                buttonHidePreview.Checked = true;
                showPreviewToolStripMenuItem.Checked = true;
            }
            else
            {
                splitContainer.Panel2Collapsed = true;
                splitContainer.Panel2.Hide();
                buttonHidePreview.Checked = false;
                showPreviewToolStripMenuItem.Checked = false;
            }
        }



        /// <summary>
        /// Event handler: form closed. Save app settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved after the form has closed. FormClosing has already run, so
            // anything it changed is included.
            AppSettings.Save();
        }

        /// <summary>
        /// Event handler: form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseAll returns false to keep the window open, which sets Cancel. PrepareClosing
            // runs only when the close really proceeds.
            e.Cancel = !_uiLogic.CloseAll();
            if (!e.Cancel)
            {
                _uiLogic.PrepareClosing();
            }
        }


        /// <summary>
        /// Handle splitter move event, save splitter distance as percent value in appsettings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The splitter position is stored relative to the form width, not in pixels, so it
            // still fits when the window size differs next session.
            AppSettings.Splitter = UILogic.CalcSplitterPercent(Width, splitContainer.SplitterDistance);
        }

        private void DistractionFreeModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_fullScreen)
            {
                _fullScreen = false;
                FullScreen.LeaveFullScreenMode(this);
                // Leaving full screen sets the menu hidden here. The assignments after the branch
                // then decide the final visibility from _fullScreen.
                MainMenuStrip.Visible = false;
            }
            else
            {
                _fullScreen = true;
                FullScreen.EnterFullScreenMode(this);
            }

            // Menu and toolbar are hidden exactly while distraction-free mode is on.
            MainMenuStrip.Visible = !_fullScreen;
            toolStripMain.Visible = !_fullScreen;
        }

        private void OpenHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var localized = CalroTro.Language.LanguageTools.GetCurrentLocale();
            // Only the German and English locales have help files; any other locale falls back to
            // English.
            if (localized != LANG_DE && localized != LANG_EN)
            {
                localized = LANG_EN;
            }

            // The help file name has the form markdown_<locale>.chm and is looked up in the hlp
            // folder beside the application.
            var chmName = "markdown_" + localized + ".chm";
            var helpPath = Path.Combine(CalroTro.GlobalFunctions.GetApplicationPath(), "hlp", chmName);
            // A missing help file is ignored silently, with no message.
            if (File.Exists(helpPath))
            {
                Process.Start(helpPath);
            }
        }

        public void UpdateLRU(string[] items)
        {
            // The menu is rebuilt from scratch on every change; this is the ILRUListener callback
            // as well as the constructor's initial fill.
            recentFilesToolStripMenuItem.DropDownItems.Clear();
         
            foreach (var item in items)
            {
                // Each entry's text is the path, which RecentItem_Click reads back to reopen the
                // file.
                recentFilesToolStripMenuItem.DropDownItems.Add(item).Click += RecentItem_Click;
            }
        }

        /// <summary>
        /// Called from Task.Run in MainForm_Shown, so it runs off the UI thread. It returns
        /// immediately for store builds or when automatic updates are disabled.
        /// </summary>
        private void UpdateCheck()
        {
            if (STORE)
            {
                return;
            }

            if (AppSettings.AutoUpdate)
            {
                var udata = GetUpdateData();
                var check = new UpdaterUI.UpdateChecker(udata);
                check.Check(menuStripMain, false);
            }
        }

        /// <summary>
        /// Builds the updater settings shared by the automatic check and the manual dialog. VERSION
        /// comes from the statically imported Consts.
        /// </summary>
        private static UpdaterLogic.UpdaterData GetUpdateData()
        {
            var udata = new UpdaterLogic.UpdaterData();

            udata.AppTitle = "Example-MarkdownEditor";
            udata.AutoClose = false;
            udata.AutoUpdate = false;
            udata.TerminateApplicationOnUpdate = true;
            udata.SetVersionString(VERSION);
            udata.UpdaterTitle = "Example-MarkdownEditor Software Update";
            udata.UpdateURL = "https://updates.example/versions/markdownedit.php";
            // The update request carries type=1 for registered copies and type=0 otherwise.
            if (KeyLogic.GetInstance().IsRegistered())
            {
                udata.UpdateURL += "?type=1";
            }
            else
            {
                udata.UpdateURL += "?type=0";
            }

            return udata;
        }

        /// <summary>
        /// Event handler: check for updates click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual check ignores AppSettings.AutoUpdate and STORE. It always opens the
            // updater dialog with the same data as the automatic check.
            var dlg = new UpdaterUI.UpdaterDialog(GetUpdateData());
            dlg.ShowDialog();
        }

        private void ToolStripButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scrolls the preview to the current editor line number.
        /// </summary>
        private void ScrollPreview()
        {
            var ctrl = _uiLogic.GetCurrentEditor();

            // Converts the caret offset into a document location; its Line is 1-based.
            var offset = ctrl.editorInput.AvalonEditor.CaretOffset;
            var loc = ctrl.editorInput.AvalonEditor.Document.GetLocation(offset);
            var line = loc.Line;

            //get the visible line number
            var firstLine = ctrl.GetFirstVisibleLineNumber();
            var lastLine = -1;
            try
            {
                lastLine = firstLine + ctrl.GetTextView().VisualLines.Count;
            }
            catch (Exception)
            {
            }

            // A caret in the first five lines scrolls the preview to the top of the body.
            if (line <= 5)
            {
                webBrowser.Document.Body.ScrollIntoView(true);
                return;
            }
            //on preview label?
            if (line > firstLine && line < lastLine)
            {
                if (line >= 4)
                {
                    line = line - 3;
                }
                firstLine = line;
            }

            // Scrolls to the anchor for that line number. When none matched, a second try is made
            // two lines earlier; for example 17 falls back to 15.
            var offsetMove = webBrowser.WebbrowserScrollToAnchor(firstLine);
            if (firstLine >= 2 && !offsetMove)
            {
                webBrowser.WebbrowserScrollToAnchor(firstLine - 2);
            }
        }
  

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Scrolling before painting resumes means the panel repaints once, at its final
            // position.
            ScrollPreview();
            splitContainer.Panel2.ResumeDrawing();
        }

        private static void ShowSharewareDialog()
        {
            // Checks registration itself, so a caller does not need to check first.
            if (!KeyLogic.GetInstance().IsRegistered())
            {
                var dlg = new NagDialog();
                dlg.ShowDialog();
            }
        }

        private void TemplateCombo_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the template list re-renders the preview, which reads the new template name
            // from the combo.
            ShowPreview();
        }


        private void upgradeToProMenu_Click(object sender, EventArgs e)
        {
            // Unlike ShowSharewareDialog, this always shows the dialog, whatever the registration
            // state.
            var dlg = new NagDialog();
            dlg.ShowDialog();
        }

        private void InitHtmlCodeEditor()
        {
            // Skipped in the designer, where the highlighting file is not loaded. At run time a
            // missing syntax file makes File.OpenRead throw out of the constructor.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                IHighlightingDefinition customHighlighting;
                using (Stream s = File.OpenRead(Path.Combine(GlobalFunctions.GetApplicationPath(), "syntax\\HTML-Mode.xshd")))
                {
                    using (XmlTextReader reader = new XmlTextReader(s))
                    {
                        // Loads the XSHD definition, resolving it against the global highlighting
                        // manager.
                        customHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                    }
                }

                htmlEditor.AvalonEditor.SyntaxHighlighting = customHighlighting;
                
            }

            // AvalonEdit is a WPF control hosted in elementHost, so the font family is a WPF
            // FontFamily built from the settings name.
            htmlEditor.AvalonEditor.Text = "";
            htmlEditor.AvalonEditor.ShowLineNumbers = true;
            htmlEditor.AvalonEditor.FontSize = AppSettings.FontSize;
            htmlEditor.AvalonEditor.FontFamily = new System.Windows.Media.FontFamily(AppSettings.FontName);

        }

        private void CopyHTMLCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the complete generated HTML document of the current editor.
            var html = MarkdownGenerator.GenerateHtml(GetPreviewEventArgs());
            CopyHTMLCode(html);
        }

        private PreviewEventArg GetPreviewEventArgs()
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            // Reads the editor and the combo, so it must run on the UI thread; it assumes a
            // current editor exists.
            return new PreviewEventArg { Content = ctrl.GetContent(), Folder = ctrl.Logic.GetSavePath(), Template = templateCombo.Text };
        }

        private void CopyHTMLCode(string html)
        {
            // Places the text on the clipboard and confirms with an information box.
            Clipboard.SetText(html);
            MessageBox.Show(Resources.MainForm_CopiedToClipboard, Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void copyBodyHTMLCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var html = MarkdownGenerator.GenerateHtml(GetPreviewEventArgs());
            // Keeps only the body markup. An empty result becomes a single space because
            // Clipboard.SetText rejects empty text.
            html = StringUtils.ExtractBodyHTMLCode(html);
            if (html == "")
            {
                html = " ";
            }
            CopyHTMLCode(html);
        }

        #region toolbaraction

        private async void MainForm_Shown(object sender, EventArgs e)
        {
            // The update check may take a while, so it runs on the thread pool after the window is
            // shown and does not hold up startup.
            await Task.Run(() =>
            {
                UpdateCheck();
            });
        }

        private void ToolStripButton1_Click_1(object sender, EventArgs e)
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            // Rebuilds the outline list directly from the current editor's full text.
            ctrl.Logic.Outliner.UpdateList(ctrl.GetContent());
        }

     

        private void FTPUploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            if (ctrl == null)
            {
                return;
            }

            var arg = new PreviewEventArg { Content = ctrl.GetContent(), Folder = ctrl.Logic.GetSavePath(), Template = templateCombo.Text };
            // Passing false produces the standalone HTML file that the upload dialog sends.
            var fileToUpload = MarkdownGenerator.GeneratePreview(arg, false);

            var dlg = new FTPFileUploadDialog();
            dlg.FtpProfileID = AppSettings.LastFTPProfileID;

            dlg.LocalFile = fileToUpload;
            // The remote name is the shown file name with an .html extension; for example
            // "notes.md" becomes "notes.html".
            dlg.FileName = Path.ChangeExtension(ctrl.Logic.GetShownFileName(), ".html");
            dlg.ShowDialog();
            // The chosen FTP profile is remembered and saved at once, but only when the dialog
            // reports a non-empty ID.
            if (dlg.FtpProfileID != "")
            {
                AppSettings.LastFTPProfileID = dlg.FtpProfileID;
                AppSettings.Save();
            }
        }

        private void ShowSidebarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The setting is flipped first; SideBarToggle then applies it to the UI.
            AppSettings.ShowSideBar = !AppSettings.ShowSideBar;
            _uiLogic.SideBarToggle();
        }

        private void TimerDelayed_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        private void btnTable_Click(object sender, EventArgs e)
        {
            // A selection that parses as a table preloads the dialog. Parse errors are swallowed,
            // leaving the empty model.
            var text = UiLogic.GetCurrentEditor().editorInput.AvalonEditor.SelectedText;
            TableModel tModel = new TableModel();


            if(TableParser.IsTable(text))
            {
                TableParser tParser = new TableParser();
                try
                {
                    tModel = tParser.ParseTable(text);

                }
                catch
                {

                }
            }
     

            TableDialog dlg = new TableDialog();
            // The generator below is built from tModel itself, so the dialog's edits must be made
            // on this same instance.
            dlg.TableModel = tModel;
            if(dlg.ShowDialog() == DialogResult.OK)
            {
               var tGen = new TableGenerator(tModel);
                text =  tGen.GenerateTable();
                // The generated Markdown table is inserted into the current editor only on OK.
                UiLogic.GetCurrentEditor().InsertText(text);
            }
        }

        private void exportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsPDFFile();
        }

        private void SaveAsPDFFile()
        {
            var ctrl = _uiLogic.GetCurrentEditor();
            if (ctrl == null)
            {
                return;
            }

            // Unsaved documents get the default new-file name with a .pdf extension. Saved ones
            // use their own name, for example "notes.md" becomes "notes.pdf".
            var pdfName = Path.GetFileNameWithoutExtension(Resources.MainForm_NewFileName) + ".pdf";
            if (ctrl.Logic.Saved)
            {
                pdfName = Path.GetFileNameWithoutExtension(ctrl.Logic.GetShownFileName()) + ".pdf";
            }

            savePDFDlg.FileName = pdfName;
            if (savePDFDlg.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // ExportToPDF has already shown an error before rethrowing, so a failure here
                    // just returns without opening anything.
                    ExportToPDF(savePDFDlg.FileName);
                }
                catch (Exception)
                {
                    return;
                }
               
                // A successful export is opened with the default PDF program.
                Process.Start(savePDFDlg.FileName);
            }
        }


        private void PdfPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GetTempFileName already returns a full path, so Combine returns it unchanged, and
            // ".pdf" is appended; for example "tmp1A2.tmp" becomes "tmp1A2.tmp.pdf".
            var fileName = Path.Combine(Path.GetTempPath(), Path.GetTempFileName()) + ".pdf";
            try
            {
                ExportToPDF(fileName);
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Tries the built-in viewer first. Any exception from it falls back to opening the
                // file with an external program.
                var view = new GardaTra.UI.PDFView();
                view.Owner = this;
                view.Icon = this.Icon;
                view.Text = KeyLogic.GetInstance().GetTitle() + " " + Resources.PDFViewer;
                view.File = fileName;
                view.ShowDialog(this);
            }
            catch (Exception)
            {
                ProcessStartPDF(fileName);
              
            }
      
        }

        private void ProcessStartPDF(string fileName)
        {
            try
            {
                // Opens the PDF with the program registered for it. Failures are reported by
                // message box, not rethrown.
                Process.Start(fileName);
            }
            catch (Exception e)
            {

                // Messages are chosen by the exception type, or by that of its inner exception. Any
                // other failure shows the exception message.
                if (e is System.ComponentModel.Win32Exception || e.InnerException is System.ComponentModel.Win32Exception)
                {
                    MessageBox.Show(Resources.PDFExportError3, Resources.PDFExportError2, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                }
                else if (e is System.IO.FileNotFoundException || e.InnerException is System.IO.FileNotFoundException)
                {
                    MessageBox.Show(Resources.PDFExportError4 + " " + fileName, Resources.PDFExportError2, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                }
                else
                {
                    MessageBox.Show(Resources.PDFExportError5 + " " + e.Message, Resources.PDFExportError2, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
        }

        private void ExportToPDF(string fileName)
        {
            // The shared document is created on first use and reused by later exports.
            if(AppSettings.HTMLDocument == null)
            {
                AppSettings.HTMLDocument = new HTMLDocuments();
            }

            var ctrl = _uiLogic.GetCurrentEditor();
            if (ctrl != null)
            {
                // HTML is generated from the current text and template; the root path is set to
                // the folder of the editor's file. With no current editor, the document keeps
                // whatever HTML it held before.
                var markdown = ctrl.GetContent();
                var cssText = TemplateLogic.GetTemplate(templateCombo.Text);

                AppSettings.HTMLDocument.HTML = MarkdownGenerator.Generate(markdown, cssText, false);
                AppSettings.HTMLDocument.RootPath = Path.GetDirectoryName(ctrl.Logic.FileName);
            }

            // Unregistered copies get a watermark text in the PDF.
            if (!KeyLogic.GetInstance().IsRegistered())
            {
                AppSettings.HTMLDocument.WatermarkShareware = Resources.PDFSharewareHint;
            }
            AppSettings.HTMLDocument.DocInfos.Filename = fileName;
            try
            {
                // On failure an error with the exception message is shown, then rethrown so
                // callers stop before opening or previewing the file.
                AppSettings.HTMLDocument.CreatePDFFile(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.PDFExportError1 + "\n" + ex.Message, Resources.PDFExportError2, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                throw;
            }
        }

        private void insertPageBreakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserts the page-break comment constant at the current editor.
            _uiLogic.GetCurrentEditor().InsertText(GardaTra.Logic.Documents.PageBreakComment);
        }

        private void insertHTMLCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            HtmlEscapeDialog dlg = new HtmlEscapeDialog();
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                var ctrl = _uiLogic.GetCurrentEditor();
                var html = dlg.Result;
                // The HTML chosen in the dialog is tabified before it is inserted into the current
                // editor.
                html = CalroTro.StringUtils.Tabify(html);
                ctrl.InsertText(html);
            }
        }

        private void ButtonUploadPastery_Click(object sender, EventArgs e)
        {
            var dlg = new PasteryUpload();

            var text = _uiLogic.GetCurrentEditor().GetContent();

            // The upload dialog gets the current text and the editor's save path.
            dlg.Content = text;
            dlg.Path= _uiLogic.GetCurrentEditor().Logic.GetSavePath();
            dlg.ShowDialog();
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            //store window dimensions, but not if window is maximized. 
            //if maximized them dimension is always taken with max screen size which will be stored in
            //db file for next session and this differs with different computers!
            if (WindowState == FormWindowState.Normal)
            {
                AppSettings.WindowWidth = Width;
                AppSettings.WindowHeight = Height;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the components created with it, such as
            // the tab context menu and timerDelayed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds all controls and wires their events. Several controls share one handler:
        /// buttonHidePreview and showPreviewToolStripMenuItem both toggle the preview, and
        /// buttonExportHtml runs the PDF export. Changing a handler therefore affects every control
        /// bound to it. The bwPreview and webBrowser.DocumentCompleted wiring here forms the
        /// preview pipeline.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControlEditor = new System.Windows.Forms.TabControl();
            this.tabControlPreview = new System.Windows.Forms.TabControl();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser = new LanleBex.Web.MyWebBrowser();
            this.tabPageHTML = new System.Windows.Forms.TabPage();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.buttonNew = new System.Windows.Forms.ToolStripButton();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonH1 = new System.Windows.Forms.ToolStripButton();
            this.buttonH2 = new System.Windows.Forms.ToolStripButton();
            this.btnH3 = new System.Windows.Forms.ToolStripButton();
            this.btnH4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonBold = new System.Windows.Forms.ToolStripButton();
            this.buttonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonStrike = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonIndent = new System.Windows.Forms.ToolStripButton();
            this.buttonQuote = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonKdb = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonMark = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonList = new System.Windows.Forms.ToolStripButton();
            this.buttonOrderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCenter = new System.Windows.Forms.ToolStripButton();
            this.buttonRight = new System.Windows.Forms.ToolStripButton();
            this.buttonJustify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnTable = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertLine = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertLink = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertPic = new System.Windows.Forms.ToolStripButton();
            this.buttonTime = new System.Windows.Forms.ToolStripButton();
            this.toolButtonInsertFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCut = new System.Windows.Forms.ToolStripButton();
            this.buttonCopy = new System.Windows.Forms.ToolStripButton();
            this.buttonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButtonMacro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonHidePreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.templateCombo = new System.Windows.Forms.ToolStripComboBox();
            this.buttonPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonExport = new System.Windows.Forms.ToolStripButton();
            this.buttonExportHtml = new System.Windows.Forms.ToolStripButton();
            this.buttonUploadPastery = new System.Windows.Forms.ToolStripButton();
            this.buttonUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.buttonExit = new System.Windows.Forms.ToolStripButton();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.insertPageBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertHTMLCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.distractionFreeModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSidebarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAsHTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.copyHTMLCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyBodyHTMLCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fTPUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToPasteryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeToProMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.wordCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.selectedWordsLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.openMDDialog = new System.Windows.Forms.OpenFileDialog();
            this.bwPreview = new System.ComponentModel.BackgroundWorker();
            this.exportHtmlDialog = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStripTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCloseTab = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timerDelayed = new System.Windows.Forms.Timer(this.components);
            this.savePDFDlg = new System.Windows.Forms.SaveFileDialog();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.htmlEditor = new InformationManagerWin.controls.HtmlEditor();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControlPreview.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageHTML.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStripTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tabControlEditor);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControlPreview);
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitContainer_SplitterMoved);
            // 
            // tabControlEditor
            // 
            resources.ApplyResources(this.tabControlEditor, "tabControlEditor");
            this.tabControlEditor.Name = "tabControlEditor";
            this.tabControlEditor.SelectedIndex = 0;
            this.tabControlEditor.SelectedIndexChanged += new System.EventHandler(this.TabControlEditor_SelectedIndexChanged);
            // 
            // tabControlPreview
            // 
            resources.ApplyResources(this.tabControlPreview, "tabControlPreview");
            this.tabControlPreview.Controls.Add(this.tabPagePreview);
            this.tabControlPreview.Controls.Add(this.tabPageHTML);
            this.tabControlPreview.Name = "tabControlPreview";
            this.tabControlPreview.SelectedIndex = 0;
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPagePreview, "tabPagePreview");
            this.tabPagePreview.Name = "tabPagePreview";
            this.tabPagePreview.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webBrowser);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.DownloadControlFlags = 0;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
            // 
            // tabPageHTML
            // 
            this.tabPageHTML.Controls.Add(this.elementHost);
            resources.ApplyResources(this.tabPageHTML, "tabPageHTML");
            this.tabPageHTML.Name = "tabPageHTML";
            this.tabPageHTML.UseVisualStyleBackColor = true;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNew,
            this.buttonOpen,
            this.buttonSave,
            this.buttonSaveAll,
            this.toolStripSeparator1,
            this.buttonH1,
            this.buttonH2,
            this.btnH3,
            this.btnH4,
            this.toolStripSeparator7,
            this.buttonBold,
            this.buttonItalic,
            this.toolbuttonStrike,
            this.toolStripSeparator3,
            this.buttonIndent,
            this.buttonQuote,
            this.toolbuttonKdb,
            this.toolbuttonMark,
            this.toolStripSeparator6,
            this.buttonList,
            this.buttonOrderedList,
            this.toolStripSeparator8,
            this.buttonCenter,
            this.buttonRight,
            this.buttonJustify,
            this.toolStripSeparator4,
            this.btnTable,
            this.buttonInsertLine,
            this.buttonInsertLink,
            this.buttonInsertPic,
            this.buttonTime,
            this.toolButtonInsertFile,
            this.toolStripSeparator5,
            this.buttonCut,
            this.buttonCopy,
            this.buttonPaste,
            this.toolStripSeparator9,
            this.toolButtonMacro,
            this.toolStripSeparator10,
            this.buttonHidePreview,
            this.toolStripSeparator12,
            this.templateCombo,
            this.buttonPreview,
            this.toolStripSeparator11,
            this.buttonExport,
            this.buttonExportHtml,
            this.buttonUploadPastery,
            this.buttonUpload,
            this.toolStripSeparator13,
            this.buttonSearch,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.buttonExit});
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Name = "toolStripMain";
            // 
            // buttonNew
            // 
            this.buttonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Click += new System.EventHandler(this.ButtonNew_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // buttonSaveAll
            // 
            this.buttonSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSaveAll, "buttonSaveAll");
            this.buttonSaveAll.Name = "buttonSaveAll";
            this.buttonSaveAll.Click += new System.EventHandler(this.ButtonSaveAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // buttonH1
            // 
            this.buttonH1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonH1, "buttonH1");
            this.buttonH1.Name = "buttonH1";
            this.buttonH1.Click += new System.EventHandler(this.ButtonH1_Click);
            // 
            // buttonH2
            // 
            this.buttonH2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonH2, "buttonH2");
            this.buttonH2.Name = "buttonH2";
            this.buttonH2.Click += new System.EventHandler(this.ButtonH2_Click);
            // 
            // btnH3
            // 
            this.btnH3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnH3, "btnH3");
            this.btnH3.Name = "btnH3";
            this.btnH3.Click += new System.EventHandler(this.BtnH3_Click);
            // 
            // btnH4
            // 
            this.btnH4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnH4, "btnH4");
            this.btnH4.Name = "btnH4";
            this.btnH4.Click += new System.EventHandler(this.BtnH4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // buttonBold
            // 
            this.buttonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonBold, "buttonBold");
            this.buttonBold.Name = "buttonBold";
            this.buttonBold.Click += new System.EventHandler(this.ButtonBold_Click);
            // 
            // buttonItalic
            // 
            this.buttonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonItalic, "buttonItalic");
            this.buttonItalic.Name = "buttonItalic";
            this.buttonItalic.Click += new System.EventHandler(this.ButtonItalic_Click);
            // 
            // toolbuttonStrike
            // 
            this.toolbuttonStrike.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonStrike, "toolbuttonStrike");
            this.toolbuttonStrike.Name = "toolbuttonStrike";
            this.toolbuttonStrike.Click += new System.EventHandler(this.ToolbuttonStrike_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // buttonIndent
            // 
            this.buttonIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonIndent, "buttonIndent");
            this.buttonIndent.Name = "buttonIndent";
            this.buttonIndent.Click += new System.EventHandler(this.ButtonIndent_Click);
            // 
            // buttonQuote
            // 
            this.buttonQuote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonQuote, "buttonQuote");
            this.buttonQuote.Name = "buttonQuote";
            this.buttonQuote.Click += new System.EventHandler(this.ButtonQuote_Click);
            // 
            // toolbuttonKdb
            // 
            this.toolbuttonKdb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonKdb, "toolbuttonKdb");
            this.toolbuttonKdb.Name = "toolbuttonKdb";
            this.toolbuttonKdb.Click += new System.EventHandler(this.ToolbuttonKdb_Click);
            // 
            // toolbuttonMark
            // 
            this.toolbuttonMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonMark, "toolbuttonMark");
            this.toolbuttonMark.Name = "toolbuttonMark";
            this.toolbuttonMark.Click += new System.EventHandler(this.toolbuttonMark_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // buttonList
            // 
            this.buttonList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonList, "buttonList");
            this.buttonList.Name = "buttonList";
            this.buttonList.Click += new System.EventHandler(this.ButtonList_Click);
            // 
            // buttonOrderedList
            // 
            this.buttonOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonOrderedList, "buttonOrderedList");
            this.buttonOrderedList.Name = "buttonOrderedList";
            this.buttonOrderedList.Click += new System.EventHandler(this.ButtonOrderedList_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // buttonCenter
            // 
            this.buttonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCenter, "buttonCenter");
            this.buttonCenter.Name = "buttonCenter";
            this.buttonCenter.Click += new System.EventHandler(this.ButtonCenter_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Click += new System.EventHandler(this.ButtonRight_Click);
            // 
            // buttonJustify
            // 
            this.buttonJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonJustify, "buttonJustify");
            this.buttonJustify.Name = "buttonJustify";
            this.buttonJustify.Click += new System.EventHandler(this.ButtonJustify_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnTable
            // 
            this.btnTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnTable, "btnTable");
            this.btnTable.Name = "btnTable";
            this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
            // 
            // buttonInsertLine
            // 
            this.buttonInsertLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertLine, "buttonInsertLine");
            this.buttonInsertLine.Name = "buttonInsertLine";
            this.buttonInsertLine.Click += new System.EventHandler(this.ButtonInsertLine_Click);
            // 
            // buttonInsertLink
            // 
            this.buttonInsertLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertLink, "buttonInsertLink");
            this.buttonInsertLink.Name = "buttonInsertLink";
            this.buttonInsertLink.Click += new System.EventHandler(this.ButtonInsertLink_Click);
            // 
            // buttonInsertPic
            // 
            this.buttonInsertPic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertPic, "buttonInsertPic");
            this.buttonInsertPic.Name = "buttonInsertPic";
            this.buttonInsertPic.Click += new System.EventHandler(this.ButtonInsertPic_Click);
            // 
            // buttonTime
            // 
            this.buttonTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonTime, "buttonTime");
            this.buttonTime.Name = "buttonTime";
            this.buttonTime.Click += new System.EventHandler(this.ButtonTime_Click);
            // 
            // toolButtonInsertFile
            // 
            this.toolButtonInsertFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolButtonInsertFile, "toolButtonInsertFile");
            this.toolButtonInsertFile.Name = "toolButtonInsertFile";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // buttonCut
            // 
            this.buttonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCut, "buttonCut");
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.Click += new System.EventHandler(this.ButtonCut_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.ButtonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Click += new System.EventHandler(this.ButtonPaste_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolButtonMacro
            // 
            resources.ApplyResources(this.toolButtonMacro, "toolButtonMacro");
            this.toolButtonMacro.Name = "toolButtonMacro";
            this.toolButtonMacro.Click += new System.EventHandler(this.toolButtonMacro_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // buttonHidePreview
            // 
            this.buttonHidePreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonHidePreview, "buttonHidePreview");
            this.buttonHidePreview.Name = "buttonHidePreview";
            this.buttonHidePreview.Click += new System.EventHandler(this.buttonHidePreview_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // templateCombo
            // 
            this.templateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.templateCombo.Name = "templateCombo";
            resources.ApplyResources(this.templateCombo, "templateCombo");
            this.templateCombo.DropDownClosed += new System.EventHandler(this.TemplateCombo_DropDownClosed);
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Click += new System.EventHandler(this.ButtonPreview_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // buttonExport
            // 
            this.buttonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Click += new System.EventHandler(this.ExportAsHTMLToolStripMenuItem_Click);
            // 
            // buttonExportHtml
            // 
            this.buttonExportHtml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonExportHtml, "buttonExportHtml");
            this.buttonExportHtml.Name = "buttonExportHtml";
            this.buttonExportHtml.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // buttonUploadPastery
            // 
            this.buttonUploadPastery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonUploadPastery, "buttonUploadPastery");
            this.buttonUploadPastery.Name = "buttonUploadPastery";
            this.buttonUploadPastery.Click += new System.EventHandler(this.ButtonUploadPastery_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonUpload, "buttonUpload");
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Click += new System.EventHandler(this.FTPUploadToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // buttonSearch
            // 
            this.buttonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.ToolStripButton1_Click_1);
            // 
            // buttonExit
            // 
            this.buttonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.upgradeToProMenu});
            resources.ApplyResources(this.menuStripMain, "menuStripMain");
            this.menuStripMain.Name = "menuStripMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileToolStripMenuItem,
            this.openFileToolStripMenuItem,
            this.saveFileToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveAllToolStripMenuItem,
            this.toolStripSeparator14,
            this.closeToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.toolStripMenuItem5,
            this.recentFilesToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newFileToolStripMenuItem
            // 
            resources.ApplyResources(this.newFileToolStripMenuItem, "newFileToolStripMenuItem");
            this.newFileToolStripMenuItem.Name = "newFileToolStripMenuItem";
            this.newFileToolStripMenuItem.Click += new System.EventHandler(this.ButtonNew_Click);
            // 
            // openFileToolStripMenuItem
            // 
            resources.ApplyResources(this.openFileToolStripMenuItem, "openFileToolStripMenuItem");
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // saveFileToolStripMenuItem
            // 
            resources.ApplyResources(this.saveFileToolStripMenuItem, "saveFileToolStripMenuItem");
            this.saveFileToolStripMenuItem.Name = "saveFileToolStripMenuItem";
            this.saveFileToolStripMenuItem.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // saveAllToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAllToolStripMenuItem, "saveAllToolStripMenuItem");
            this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
            this.saveAllToolStripMenuItem.Click += new System.EventHandler(this.ButtonSaveAll_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.TsCloseTab_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            resources.ApplyResources(this.closeAllToolStripMenuItem, "closeAllToolStripMenuItem");
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // recentFilesToolStripMenuItem
            // 
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            resources.ApplyResources(this.recentFilesToolStripMenuItem, "recentFilesToolStripMenuItem");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem4,
            this.searchToolStripMenuItem,
            this.toolStripMenuItem2,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator15,
            this.insertPageBreakToolStripMenuItem,
            this.insertHTMLCodeToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.ButtonCut_Click);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.ButtonCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.ButtonPaste_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // searchToolStripMenuItem
            // 
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // settingsToolStripMenuItem
            // 
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // insertPageBreakToolStripMenuItem
            // 
            this.insertPageBreakToolStripMenuItem.Name = "insertPageBreakToolStripMenuItem";
            resources.ApplyResources(this.insertPageBreakToolStripMenuItem, "insertPageBreakToolStripMenuItem");
            this.insertPageBreakToolStripMenuItem.Click += new System.EventHandler(this.insertPageBreakToolStripMenuItem_Click);
            // 
            // insertHTMLCodeToolStripMenuItem
            // 
            resources.ApplyResources(this.insertHTMLCodeToolStripMenuItem, "insertHTMLCodeToolStripMenuItem");
            this.insertHTMLCodeToolStripMenuItem.Name = "insertHTMLCodeToolStripMenuItem";
            this.insertHTMLCodeToolStripMenuItem.Click += new System.EventHandler(this.insertHTMLCodeToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPreviewToolStripMenuItem,
            this.distractionFreeModeToolStripMenuItem,
            this.showSidebarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // showPreviewToolStripMenuItem
            // 
            resources.ApplyResources(this.showPreviewToolStripMenuItem, "showPreviewToolStripMenuItem");
            this.showPreviewToolStripMenuItem.Name = "showPreviewToolStripMenuItem";
            this.showPreviewToolStripMenuItem.Click += new System.EventHandler(this.buttonHidePreview_Click);
            // 
            // distractionFreeModeToolStripMenuItem
            // 
            resources.ApplyResources(this.distractionFreeModeToolStripMenuItem, "distractionFreeModeToolStripMenuItem");
            this.distractionFreeModeToolStripMenuItem.Name = "distractionFreeModeToolStripMenuItem";
            this.distractionFreeModeToolStripMenuItem.Click += new System.EventHandler(this.DistractionFreeModeToolStripMenuItem_Click);
            // 
            // showSidebarToolStripMenuItem
            // 
            resources.ApplyResources(this.showSidebarToolStripMenuItem, "showSidebarToolStripMenuItem");
            this.showSidebarToolStripMenuItem.Name = "showSidebarToolStripMenuItem";
            this.showSidebarToolStripMenuItem.Click += new System.EventHandler(this.ShowSidebarToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportAsHTMLToolStripMenuItem,
            this.menuItemExportPDF,
            this.pDFPreviewToolStripMenuItem,
            this.toolStripMenuItem6,
            this.copyHTMLCodeToolStripMenuItem,
            this.copyBodyHTMLCodeToolStripMenuItem,
            this.fTPUploadToolStripMenuItem,
            this.uploadToPasteryToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            // 
            // exportAsHTMLToolStripMenuItem
            // 
            resources.ApplyResources(this.exportAsHTMLToolStripMenuItem, "exportAsHTMLToolStripMenuItem");
            this.exportAsHTMLToolStripMenuItem.Name = "exportAsHTMLToolStripMenuItem";
            this.exportAsHTMLToolStripMenuItem.Click += new System.EventHandler(this.ExportAsHTMLToolStripMenuItem_Click);
            // 
            // menuItemExportPDF
            // 
            resources.ApplyResources(this.menuItemExportPDF, "menuItemExportPDF");
            this.menuItemExportPDF.Name = "menuItemExportPDF";
            this.menuItemExportPDF.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // pDFPreviewToolStripMenuItem
            // 
            resources.ApplyResources(this.pDFPreviewToolStripMenuItem, "pDFPreviewToolStripMenuItem");
            this.pDFPreviewToolStripMenuItem.Name = "pDFPreviewToolStripMenuItem";
            this.pDFPreviewToolStripMenuItem.Click += new System.EventHandler(this.PdfPreviewToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // copyHTMLCodeToolStripMenuItem
            // 
            resources.ApplyResources(this.copyHTMLCodeToolStripMenuItem, "copyHTMLCodeToolStripMenuItem");
            this.copyHTMLCodeToolStripMenuItem.Name = "copyHTMLCodeToolStripMenuItem";
            this.copyHTMLCodeToolStripMenuItem.Click += new System.EventHandler(this.CopyHTMLCodeToolStripMenuItem_Click);
            // 
            // copyBodyHTMLCodeToolStripMenuItem
            // 
            resources.ApplyResources(this.copyBodyHTMLCodeToolStripMenuItem, "copyBodyHTMLCodeToolStripMenuItem");
            this.copyBodyHTMLCodeToolStripMenuItem.Name = "copyBodyHTMLCodeToolStripMenuItem";
            this.copyBodyHTMLCodeToolStripMenuItem.Click += new System.EventHandler(this.copyBodyHTMLCodeToolStripMenuItem_Click);
            // 
            // fTPUploadToolStripMenuItem
            // 
            resources.ApplyResources(this.fTPUploadToolStripMenuItem, "fTPUploadToolStripMenuItem");
            this.fTPUploadToolStripMenuItem.Name = "fTPUploadToolStripMenuItem";
            this.fTPUploadToolStripMenuItem.Click += new System.EventHandler(this.FTPUploadToolStripMenuItem_Click);
            // 
            // uploadToPasteryToolStripMenuItem
            // 
            resources.ApplyResources(this.uploadToPasteryToolStripMenuItem, "uploadToPasteryToolStripMenuItem");
            this.uploadToPasteryToolStripMenuItem.Name = "uploadToPasteryToolStripMenuItem";
            this.uploadToPasteryToolStripMenuItem.Click += new System.EventHandler(this.ButtonUploadPastery_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openHelpToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // openHelpToolStripMenuItem
            // 
            resources.ApplyResources(this.openHelpToolStripMenuItem, "openHelpToolStripMenuItem");
            this.openHelpToolStripMenuItem.Name = "openHelpToolStripMenuItem";
            this.openHelpToolStripMenuItem.Click += new System.EventHandler(this.OpenHelpToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.CheckForUpdatesToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // upgradeToProMenu
            // 
            this.upgradeToProMenu.Name = "upgradeToProMenu";
            resources.ApplyResources(this.upgradeToProMenu, "upgradeToProMenu");
            this.upgradeToProMenu.Click += new System.EventHandler(this.upgradeToProMenu_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.wordCountLabel,
            this.toolStripStatusLabel2,
            this.selectedWordsLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // wordCountLabel
            // 
            this.wordCountLabel.Name = "wordCountLabel";
            resources.ApplyResources(this.wordCountLabel, "wordCountLabel");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // selectedWordsLabel
            // 
            this.selectedWordsLabel.Name = "selectedWordsLabel";
            resources.ApplyResources(this.selectedWordsLabel, "selectedWordsLabel");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // openMDDialog
            // 
            resources.ApplyResources(this.openMDDialog, "openMDDialog");
            // 
            // bwPreview
            // 
            this.bwPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BwPreview_DoWork);
            this.bwPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BwPreview_RunWorkerCompleted);
            // 
            // exportHtmlDialog
            // 
            this.exportHtmlDialog.FileName = "export.html";
            resources.ApplyResources(this.exportHtmlDialog, "exportHtmlDialog");
            // 
            // contextMenuStripTab
            // 
            this.contextMenuStripTab.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCloseTab,
            this.closeAllToolStripMenuItem1});
            this.contextMenuStripTab.Name = "contextMenuStripTab";
            resources.ApplyResources(this.contextMenuStripTab, "contextMenuStripTab");
            // 
            // tsCloseTab
            // 
            this.tsCloseTab.Name = "tsCloseTab";
            resources.ApplyResources(this.tsCloseTab, "tsCloseTab");
            this.tsCloseTab.Click += new System.EventHandler(this.TsCloseTab_Click);
            // 
            // closeAllToolStripMenuItem1
            // 
            this.closeAllToolStripMenuItem1.Name = "closeAllToolStripMenuItem1";
            resources.ApplyResources(this.closeAllToolStripMenuItem1, "closeAllToolStripMenuItem1");
            this.closeAllToolStripMenuItem1.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // timerDelayed
            // 
            this.timerDelayed.Interval = 2000;
            this.timerDelayed.Tick += new System.EventHandler(this.TimerDelayed_Tick);
            // 
            // savePDFDlg
            // 
            this.savePDFDlg.DefaultExt = "pdf";
            resources.ApplyResources(this.savePDFDlg, "savePDFDlg");
            // 
            // elementHost
            // 
            resources.ApplyResources(this.elementHost, "elementHost");
            this.elementHost.Name = "elementHost";
            this.elementHost.Child = this.htmlEditor;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tabControlPreview.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPageHTML.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStripTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for the non-visual components that are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton buttonNew;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.ToolStripButton buttonSave;
        private System.Windows.Forms.ToolStripButton buttonExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton buttonH1;
        private System.Windows.Forms.ToolStripButton buttonH2;
        private System.Windows.Forms.ToolStripButton btnH3;
        private System.Windows.Forms.ToolStripButton btnH4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton buttonBold;
        private System.Windows.Forms.ToolStripButton buttonItalic;
        private System.Windows.Forms.ToolStripButton toolbuttonStrike;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton buttonIndent;
        private System.Windows.Forms.ToolStripButton buttonQuote;
        private System.Windows.Forms.ToolStripButton toolbuttonKdb;
        private System.Windows.Forms.ToolStripButton toolbuttonMark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton buttonList;
        private System.Windows.Forms.ToolStripButton buttonOrderedList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton buttonCenter;
        private System.Windows.Forms.ToolStripButton buttonRight;
        private System.Windows.Forms.ToolStripButton buttonJustify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton buttonInsertLine;
        private System.Windows.Forms.ToolStripButton buttonInsertLink;
        private System.Windows.Forms.ToolStripButton buttonInsertPic;
        private System.Windows.Forms.ToolStripButton buttonTime;
        private System.Windows.Forms.ToolStripButton toolButtonInsertFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton buttonCut;
        private System.Windows.Forms.ToolStripButton buttonCopy;
        private System.Windows.Forms.ToolStripButton buttonPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolButtonMacro;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton buttonPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton buttonSearch;
        /// <summary>
        /// Holds one tab page per open editor; UIEditorLogic maps each page to its editor control.
        /// </summary>
        internal System.Windows.Forms.TabControl tabControlEditor;
        private System.Windows.Forms.OpenFileDialog openMDDialog;
        private System.Windows.Forms.ToolStripMenuItem newFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel wordCountLabel;
        public System.Windows.Forms.ToolStripStatusLabel selectedWordsLabel;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exportAsHTMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonSaveAll;
        private System.Windows.Forms.ToolStripMenuItem saveAllToolStripMenuItem;
        /// <summary>
        /// Renders previews off the UI thread; its handlers are wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwPreview;
        private System.Windows.Forms.SaveFileDialog exportHtmlDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTab;
        private System.Windows.Forms.ToolStripMenuItem tsCloseTab;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonHidePreview;
        /// <summary>
        /// Panel2 holds the preview tabs and is collapsed, hidden or frozen by the preview code.
        /// </summary>
        internal System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distractionFreeModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        /// <summary>
        /// Its Text names the CSS template used for every preview and export.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox templateCombo;
        private System.Windows.Forms.ToolStripMenuItem upgradeToProMenu;
        private System.Windows.Forms.TabControl tabControlPreview;
        private System.Windows.Forms.TabPage tabPagePreview;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Browser control that displays the generated preview file and scrolls it to line anchors.
        /// </summary>
        private LanleBex.Web.MyWebBrowser webBrowser;
        private System.Windows.Forms.TabPage tabPageHTML;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        /// <summary>
        /// Hosted in elementHost; shows the HTML text produced by the last preview render.
        /// </summary>
        private InformationManagerWin.controls.HtmlEditor htmlEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem copyHTMLCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyBodyHTMLCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem fTPUploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonExport;
        private System.Windows.Forms.ToolStripButton buttonUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem showSidebarToolStripMenuItem;
        private System.Windows.Forms.Timer timerDelayed;
        private System.Windows.Forms.ToolStripButton btnTable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.SaveFileDialog savePDFDlg;
        private System.Windows.Forms.ToolStripButton buttonExportHtml;
        private System.Windows.Forms.ToolStripMenuItem menuItemExportPDF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem insertPageBreakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertHTMLCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDFPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonUploadPastery;
        private System.Windows.Forms.ToolStripMenuItem uploadToPasteryToolStripMenuItem;
    }
}
