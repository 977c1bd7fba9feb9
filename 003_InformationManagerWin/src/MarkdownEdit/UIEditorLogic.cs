/*
 * Manages the main form's editor tabs. Each `TabPage` holds one `MarkdownControl`, and this code
 * opens, finds, saves and closes those tabs and inserts generated image and link markup into the
 * active one. Editors are found through the tab control: a tab's first control is cast to
 * `MarkdownControl`. Closing runs through one path. `CloseAll` calls `CloseTab` for each page,
 * which selects the page and defers to `CloseActiveTab`; that method asks about unsaved changes
 * and keeps at least one tab open. Only the selected tab's word count timer runs, and
 * `UpdateTimers` re-applies that after tabs change.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MarkdownEdit.Markdown;
using MarkdownEdit.Properties;
using MarkdownEditLogic;
using InformationManagerWin.EditorDialogs;

namespace MarkdownEdit
{
    public class UIEditorLogic
    {
        private MainForm _form;
        /// <summary>
        /// Index of the editor inside each tab page; `AddNewEditor` adds it as the page's only
        /// control.
        /// </summary>
        private const int MD_CONTROL = 0;

        public UIEditorLogic(MainForm form)
        {
            _form = form;
        }

        /// <summary>
        /// Builds the editor, hosts it in a new selected tab, focuses its text area, then switches
        /// timers so only this tab counts words.
        /// </summary>
        public MarkdownControl AddNewEditor()
        {
            var tabPage = new TabPage(Resources.MainForm_NewFileName);
            var ctrl = new MarkdownControl();
            ctrl.editorInput.MainFormControl = _form;
            ctrl.editorInput.InitEditor();

            ctrl.Dock = DockStyle.Fill;
            tabPage.Controls.Add(ctrl);
            _form.tabControlEditor.TabPages.Add(tabPage);
            _form.tabControlEditor.SelectedTab = tabPage;

            ctrl.editorInput.AvalonEditor.Focus();
            UpdateTimers();
            _form.UpdateEditor();
            return ctrl;
        }

        /// <summary>
        /// Returns null when there are no tabs, so callers that use the result directly need at
        /// least one open tab.
        /// </summary>
        public MarkdownControl GetCurrentEditor()
        {
            MarkdownControl ctrl = null;
            if (_form.tabControlEditor.TabPages.Count > 0)
            {
                ctrl = _form.tabControlEditor.SelectedTab.Controls[MD_CONTROL] as MarkdownControl;
            }
            return ctrl;
        }

        public MarkdownControl GetEditor(TabPage page)
        {
            return page?.Controls[MD_CONTROL] as MarkdownControl;
        }

        /// <summary>
        /// Shows an error and stops if the file no longer exists. A tab whose `FileName` equals the
        /// path exactly, compared ordinally, is selected instead of opening the file a second time.
        /// </summary>
        internal void OpenRecent(string s)
        {
            if (!File.Exists(s))
            {
                MessageBox.Show(Resources.UIEditorLogic_FileMissing, Resources.UIEditorLogic_FileMissingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // is already open?
            foreach (TabPage tabPage in _form.tabControlEditor.TabPages)
            {
                var ctrl = GetEditor(tabPage);
                if (ctrl.Logic.FileName == s)
                {
                    _form.tabControlEditor.SelectedTab = tabPage;
                    return;
                }
            }

            // open
            _form.Open(s);
        }

        /// <summary>
        /// Turns every tab's word count timer off, then turns on only the selected tab's timer.
        /// </summary>
        internal void UpdateTimers()
        {
            // disable all
            foreach (TabPage page in _form.tabControlEditor.TabPages)
            {
                var ctrlEditor = GetEditor(page);
                ctrlEditor.timerWordCount.Enabled = false;
            }

            // enable active tab
            if (_form.tabControlEditor.SelectedTab != null)
            {
                var ctrlEditor = GetEditor(_form.tabControlEditor.SelectedTab);
                ctrlEditor.timerWordCount.Enabled = true;
            }
        }

        internal void UpdateEditorFonts()
        {
            foreach (TabPage page in _form.tabControlEditor.TabPages)
            {
                var ctrlEditor = GetEditor(page);
                ctrlEditor.UpdateSettings();
            }
        }

        /// <summary>
        /// Each page is selected before its `Save`, so the visible tab follows the file being
        /// saved.
        /// </summary>
        internal void SaveAll()
        {
            foreach (TabPage page in _form.tabControlEditor.TabPages)
            {
                _form.tabControlEditor.SelectedTab = page;
                var ctrlEditor = GetEditor(page);
                ctrlEditor.Save();
            }
        }

        /// <summary>
        /// Applies the current `AppSettings.ShowSideBar` value to every open editor, selecting each
        /// tab in turn.
        /// </summary>
        internal void SideBarToggle()
        {
            foreach (TabPage page in _form.tabControlEditor.TabPages)
            {
                _form.tabControlEditor.SelectedTab = page;
                var ctrlEditor = GetEditor(page);
                ctrlEditor.ShowSideBar(AppSettings.ShowSideBar);
            }
        }

        internal DialogResult CloseActiveTab()
        {
            var ctrl = GetCurrentEditor();
            if (ctrl != null)
            {
                // The page is captured before removal so it can still be disposed after it leaves
                // the tab control.
                var page = _form.tabControlEditor.SelectedTab;
                // Cancel leaves the tab open and returns Cancel. Yes saves, then closes; a cancelled
                // save leaves it open too. No closes without saving.
                if (ctrl.Logic.Dirty)
                {
                    var result = MessageBox.Show(Resources.UIEditorLogic_SaveBeforeClosing, Resources.UIEditorLogic_Save, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                    {
                        return DialogResult.Cancel;
                    }

                    if (result == DialogResult.Yes && !ctrl.Save())
                    {
                        return DialogResult.Cancel;
                    }

                    _form.tabControlEditor.TabPages.Remove(_form.tabControlEditor.SelectedTab);
                }
                else
                {
                    _form.tabControlEditor.TabPages.Remove(_form.tabControlEditor.SelectedTab);
                }
                // The closed page's editor and its word count timer go with it.
                page.Dispose();

                // no tab left: create new one
                if (_form.tabControlEditor.TabCount == 0)
                {
                    AddNewEditor();
                }
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Selecting the page first makes `CloseActiveTab` act on it.
        /// </summary>
        internal DialogResult CloseTab(TabPage page)
        {
            _form.tabControlEditor.SelectedTab = page;
            return CloseActiveTab();
        }

        /// <summary>
        /// Markdown mode uses only link, alt text and title. HTML mode also passes width and
        /// height, which stay -1 when the image cannot be read. Any exception from loading the
        /// image is swallowed, so a bad or missing file still inserts markup. The result replaces
        /// the editor's selected text.
        /// </summary>
        internal void InsertImageDialog()
        {
            var ctrl = GetCurrentEditor();
            var dlg = new ImageDialog(ctrl.editorInput.AvalonEditor.SelectedText, ctrl);
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                var result = "";

                if (!dlg.HTMLMode)
                {
                    result = MarkdownEditorHelper.GenerateImage(dlg.Link, dlg.AlternateText, dlg.TitleText);
                }
                else
                {
                    var imageHeight = -1;
                    var imageWidth = -1;

                    try
                    {
                        var imageSize = GetImageSize(ctrl, dlg.Link);
                        imageHeight = imageSize.Height;
                        imageWidth = imageSize.Width;
                    }
                    catch
                    {
                        // ignore
                    }

                    result = MarkdownEditorHelper.GenerateImageHTML(dlg.Link, dlg.AlternateText, dlg.TitleText, dlg.Target, dlg.Align, dlg.URL, imageWidth, imageHeight, dlg.CaptionText);
                }
                ctrl.editorInput.AvalonEditor.SelectedText = result;
            }
        }

        /// <summary>
        /// Returns (-1, -1) unless the document has been saved and the link, taken relative to its
        /// save folder, names an existing file. For example, a link of `img/a.png` is looked up
        /// under the save folder. `using` disposes the image, which releases the file lock that
        /// `Image.FromFile` holds.
        /// </summary>
        private static Size GetImageSize(MarkdownControl ctrl, string fileName)
        {
            var size = new Size(-1, -1);
            if (ctrl.Logic.Saved)
            {
                string savePath = ctrl.Logic.GetSavePath();
                var fullFileName = Path.Combine(savePath, fileName);
                if (File.Exists(fullFileName))
                {
                    using (var image = Image.FromFile(fullFileName))
                    {
                        size.Width = image.Width;
                        size.Height = image.Height;
                    }
                }
            }

            return size;
        }

        /// <summary>
        /// The current selection is passed as the link text and is replaced by the generated link.
        /// </summary>
        internal void InsertLinkDialog()
        {
            var ctrl = GetCurrentEditor();

            var dlg = new LinkDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var result = MarkdownEditorHelper.GenerateLink(ctrl.editorInput.AvalonEditor.SelectedText, dlg.Link, dlg.Title, dlg.Blank, dlg.Rel, dlg.HtmlLink);
                ctrl.editorInput.AvalonEditor.SelectedText = result;
            }
        }

        /// <summary>
        /// Returns false if any tab's close was cancelled; the other tabs are still asked.
        /// </summary>
        internal bool CloseAll()
        {
            // close each tab
            var result=true;
            foreach (TabPage page in _form.tabControlEditor.TabPages)
            {
                if (CloseTab(page) == DialogResult.Cancel)
                {
                    result=false;
                }
            }

            return result;
        }

        internal void Search()
        {
            var ctrl = GetCurrentEditor();
            ctrl.Search();
        }

        /// <summary>
        /// Width and height are recorded only in the normal window state, so maximized or minimized
        /// sizes are not stored. The settings are then persisted.
        /// </summary>
        internal void PrepareClosing()
        {
            // save window size
            if (_form.WindowState == FormWindowState.Normal)
            {
                AppSettings.WindowWidth = _form.Width;
                AppSettings.WindowHeight = _form.Height;
            }

            // save settings
            AppSettings.Save();
        }
    }
}
