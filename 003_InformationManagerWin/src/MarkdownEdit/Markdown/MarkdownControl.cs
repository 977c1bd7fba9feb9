/*
 * Provides a Windows Forms editor panel for Markdown text. It hosts an AvalonEdit editor inside a
 * split view whose sidebar shows a heading outline and a list of the files in the saved document's
 * folder. Formatting commands wrap the selection in tags or prefix lines, and every multi-step
 * insert is grouped for undo. The control is registered as a background renderer, so `Draw` paints
 * the search hits that the search handlers collect into `searchIndexes` and `txtSegColl`. A
 * `FileSystemWatcher` points at the save folder once the document has a path, and the file list is
 * rebuilt whenever files are created, deleted or renamed there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using System.Linq;

using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using ICSharpCode.AvalonEdit.Rendering;

using MarkdownEdit.Markdown;
using MarkdownEditLogic;

using InformationManagerWin;
using InformationManagerWin.controls;
using MarkdownEditLogic.DocumentOutline;

using DALogic;
using MarkdownEditLogic.Macro;
using DAControls.Dialogs;

namespace MarkdownEdit.Markdown
{
    /// <summary>
    /// User control for editing text in Markdown
    /// It consists  of MarkdownControl - for editing text in markdown mode
    /// </summary>
    public class MarkdownControl : System.Windows.Forms.UserControl, IBackgroundRenderer
    {
        /// <summary>
        /// Holds the load, save, path, file-list and outline logic; the constructor shares this
        /// same instance with `editorInput`.
        /// </summary>
        private EditorLogic _logic;
        private enum Align
        {
            Center,
            Right,
            Justify
        };


        /// <summary>
        /// Set while `UpdateOutline` runs, so a call that arrives during an update returns at once
        /// instead of rebuilding the tree a second time.
        /// </summary>
        private volatile bool _busyUpdatingOutline = false;
        /// <summary>
        /// Start offsets of every case-insensitive match of the current search text, recomputed
        /// from the whole document by each search handler.
        /// </summary>
        private List<int> searchIndexes;
        /// <summary>
        /// One segment per entry in `searchIndexes`, each as long as the search text; `Draw` reads
        /// it to paint the highlights.
        /// </summary>
        private TextSegmentCollection<TextSegment> txtSegColl;
        /// <summary>
        /// Position in `searchIndexes` of the current match, which `Draw` paints in the stronger
        /// colour; it is reset to 0 whenever the search text changes.
        /// </summary>
        private int indexCounter;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog saveMDDialog;
        /// <summary>
        /// Fires every 500 ms as set in `InitializeComponent`; its tick refreshes the word counters
        /// on the main form.
        /// </summary>
        public System.Windows.Forms.Timer timerWordCount;
        private System.Windows.Forms.SplitContainer splitContainer;
        public System.Windows.Forms.Integration.ElementHost elementHost;
        /// <summary>
        /// The hosted editor; `AvalonEditor` is the AvalonEdit text editor that all text operations
        /// in this class act on.
        /// </summary>
        public InformationManagerWin.Editor editorInput;
        private System.Windows.Forms.ImageList imageListOutline;
        private System.Windows.Forms.SplitContainer splitContainerSidebar;
        private System.Windows.Forms.ListView listFiles;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ContextMenuStrip contextMenuTreeFile;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openExplorerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolstripEditImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolstripRename;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Watches the folder of the saved document; its events are delivered on this control's
        /// thread because `SynchronizingObject` is this control.
        /// </summary>
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.ImageList imageListTree;
        private SearchControl searchControl;
        DAControls.BufferedTreeView treeViewOutline;

        /// <summary>
        /// Sets up highlighting, renderer, editor logic and paste interception, then applies the
        /// current settings and sidebar state.
        /// </summary>
        public MarkdownControl()
        {
            InitializeComponent();


            // For Markdown editing we use the AvalonEdit control with syntax highlighting
            XmlTextReader reader = new XmlTextReader(System.IO.File.OpenRead(Path.Combine(GlobalFunctions.GetApplicationPath(), @"syntax\Markdown.xshd")));
            // The highlighting definition is read from `syntax\Markdown.xshd` under the
            // application path; if that file is missing, `File.OpenRead` throws and the control is
            // not constructed.
            this.editorInput.AvalonEditor.SyntaxHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
            // Closing the reader closes the file as well.
            reader.Close();
            // Starts with an empty document and visible line numbers.
            this.editorInput.AvalonEditor.Text = "";
            this.editorInput.AvalonEditor.ShowLineNumbers = true;
            // Registers this control with the text view, which then calls `Draw` on the layer
            // given by `Layer` whenever that layer is repainted.
            editorInput.AvalonEditor.TextArea.TextView.BackgroundRenderers.Add(this);
            // Create an instance of the basic editor logic
            _logic = new EditorLogic();

            // Set the editor logic on the editor control
            this.editorInput.Logic = _logic;

            // Clipboard handling - intercept image data and insert them
            foreach (var cb in this.editorInput.AvalonEditor.TextArea.CommandBindings.Cast<CommandBinding>())
            {
                // Only the first binding for Paste gets the preview handlers; the loop stops once
                // it is found.
                if (cb.Command == ApplicationCommands.Paste)
                {
                    cb.PreviewCanExecute += new CanExecuteRoutedEventHandler(pasteCommandBinding_PreviewCanExecute);
                    cb.PreviewExecuted += new ExecutedRoutedEventHandler(pasteCommandBinding_PreviewExecuted);
                    break;
                }
            }

            // Remove shift+tab indenting command
            RemoveBinding(ICSharpCode.AvalonEdit.AvalonEditCommands.IndentSelection); //Indent selection deactivated because if no selection, it will remove all tab selections from text

            // `UpdateUI` does nothing yet if `MainFormControl` is still null at this point.
            this.UpdateUI();
            this.UpdateSettings();
            this.ShowSideBar(AppSettings.ShowSideBar);
        }


        /// <summary>
        /// Retrieves the current page contents as a string
        /// </summary>
        public string GetContent()
        {
            return this.editorInput.AvalonEditor.Text;
        }

        /// <summary>
        /// Sets the page contents by string
        /// </summary>
        public void SetContent(string content)
        {
            this.editorInput.AvalonEditor.Text = content;
        }

        /// <summary>
        /// Updates new settings dynamicallying 
        /// </summary>
        internal void UpdateSettings()
        {
            this.editorInput.AvalonEditor.FontSize = AppSettings.FontSize;
            this.editorInput.AvalonEditor.FontFamily = new System.Windows.Media.FontFamily(AppSettings.FontName);
        }


        /// <summary>
        /// Insert an image from the clipboard into the Markdown text
        /// </summary>
        private void InsertImageFromClipboard()
        {
            // Pasting an image is ignored unless this control is the editor the main form reports
            // as current.
            if (editorInput.MainFormControl.UiLogic.GetCurrentEditor() != this)
            {
                return;
            }
            // An unsaved document has no folder to place the image in, so the user must save
            // first; answering No or cancelling the save dialog aborts the paste.
            if (!_logic.Saved)
            {
                // Save file first so we can store the image somewhere proper
                if (MessageBox.Show("File must be saved first to paste images from clipboard. Save?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                if (!this.Save())
                    return;         // Save cancelled 
            }

            // Get the filename of the image and insert it using markdown 
            InsertImageDialog dlg = new InsertImageDialog(_logic);
            // The dialog gets the editor logic; on OK its file name, alternate text and HTML
            // options decide the link text.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Insert the image path
                string imageLink = "";
                // Markdown mode produces a plain image link; HTML mode adds target, alignment, URL
                // and size.
                if (!dlg.HTMLMode)
                {
                    imageLink = MarkdownEditorHelper.GenerateImage(dlg.FileName, dlg.AlternateText, "");
                }
                else
                {
                    // Width and height stay -1 when reading `ImageSize` throws, and -1 is what is
                    // passed on to `GenerateImageHTML` in that case.
                    int height = -1;
                    int width = -1;
                    try
                    {
                        System.Drawing.Size size = dlg.ImageSize;
                        height = size.Height;
                        width = size.Width;
                    }
                    catch
                    {

                    }
                    imageLink = MarkdownEditorHelper.GenerateImageHTML(dlg.FileName, dlg.AlternateText, "", dlg.Target, dlg.Align, dlg.URL, width, height);

                }
                // The link replaces any selected text and the caret ends up after it.
                InsertText(imageLink);
            }
        }


        /// <summary>
        /// The command system asks this whenever it requeries Paste, not only when the user
        /// pastes. With an image on the clipboard Paste can run, so that PreviewExecuted gets it.
        /// </summary>
        void pasteCommandBinding_PreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Without an image on the clipboard the event is left alone, so the normal rules for
            // text paste decide.
            if (System.Windows.Forms.Clipboard.ContainsImage())
            {
                e.CanExecute = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The text area runs this when the user pastes. With an image on the clipboard the image
        /// dialog runs instead; Handled keeps the normal text paste from running.
        /// </summary>
        void pasteCommandBinding_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (System.Windows.Forms.Clipboard.ContainsImage())
            {
                InsertImageFromClipboard();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Save the currently open document by path
        /// </summary>
        public bool Save()
        {
            // A document without a path goes through the Save As dialog; cancelling it returns
            // false and leaves the content unsaved.
            bool saveResult = false;
            if (!_logic.Saved)
            {
                // Use Save as dialog
                if (this.saveMDDialog.ShowDialog() == DialogResult.OK)
                {
                    _logic.SaveAs(this.saveMDDialog.FileName, this.GetContent());
                    saveResult = true;
                }
            }
            else
            {
                _logic.Save(GetContent());
                saveResult = true;
            }
            // The main form is refreshed even when the save was cancelled.
            UpdateUI();

            // The watcher is pointed at the folder only after a successful save, since only then
            // does `GetSavePath` have a folder to return.
            if (saveResult)
                StartFileSystemWatch();
            return saveResult;
        }

        /// <summary>
        /// Save As dialog box functionality to save document as a different name
        /// </summary>
        internal void SaveAs()
        {
            // Use Save as dialog
            if (this.saveMDDialog.ShowDialog() == DialogResult.OK)
            {
                // The watcher is off while saving under the new name and restarted afterwards,
                // which also moves it to the new folder and refreshes the file list.
                StopFileSystemWatch();
                _logic.SaveAs(this.saveMDDialog.FileName, this.GetContent());
                StartFileSystemWatch();
            }
            UpdateUI();
        }

        /// <summary>
        /// Start filesystem watcher after file is saved
        /// </summary>
        private void StartFileSystemWatch()
        {
            // Must run after the document has a save path; every caller reaches it only after a
            // save or a load.
            fileSystemWatcher.Path = _logic.GetSavePath();

            // If enabling events throws, the exception is swallowed and the file list is still
            // filled below, just without live updates.
            try
            {
                fileSystemWatcher.EnableRaisingEvents = true;
            }
            catch
            {
                // Watcher may fail; ignore
            }

            // Rebuilds the sidebar list once, so it is current even before any watcher event
            // arrives.
            UpdateFileList();
        }

        /// <summary>
        /// Stop filesystem watcher while renaming files, etc.
        /// </summary>
        private void StopFileSystemWatch()
        {
            fileSystemWatcher.EnableRaisingEvents = false;
        }

        //Update UI title
        private void UpdateUI()
        {
            // The main form is reached through the hosted editor; while it is not set, nothing is
            // refreshed.
            if (editorInput.MainFormControl != null)
            {
                editorInput.MainFormControl.UpdateEditor();
            }
        }

        /// <summary>
        /// Open a new markdown file and show it with in the form
        /// </summary>
        /// <param name="fileName">Full path to the markdown file</param>
        /// <returns>True if file load successfully, false on failure.</returns>
        public bool Open(string fileName)
        {

            // A missing file returns false without any message.
            if (File.Exists(fileName))
            {
                try
                {
                    // Load reads the file through the editor logic, which throws
                    // `BinaryFileException` for content it treats as binary; only that exception
                    // is caught here, others reach the caller.
                    string input = _logic.Load(fileName);
                    SetContent(input);
                    UpdateUI();
                    StartFileSystemWatch();
                    return true;
                }
                catch (BinaryFileException)
                {
                    // The user is told the file could not be opened, and false is returned below.
                    MessageBox.Show(Path.GetFileName(fileName) + " " + Properties.Resources.BinaryErrorMessage, Properties.Resources.BinaryErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);   //show workaround to file type with error icon
                }
            }
            // Reached for a missing file or a binary one.
            return false;
        }




        public EditorLogic Logic
        {
            get { return _logic; }
            set { _logic = value; }
        }


        /// <summary>
        /// Remove binding from command
        /// (there is no shortcut for unsetting !)
        /// </summary>
        /// <param name="cmd">to be changed command</param>
        public void RemoveBinding(System.Windows.Input.RoutedCommand cmd)
        {
            // Removes only the first binding found for `cmd`; the loop stops right after the
            // removal, so the collection is not enumerated again after it changed.
            CommandBindingCollection cbCol = this.editorInput.AvalonEditor.TextArea.CommandBindings;
            foreach (CommandBinding bd in cbCol)
            {
                if (bd.Command == cmd)
                {
                    cbCol.Remove(bd);
                    break;
                }
            }
        }

       

        /// <summary>
        /// Sets the markdown text of the editor box
        /// </summary>
        public void SetText(string s)
        {
            this.editorInput.AvalonEditor.Text = s;
        }

        /// <summary>
        /// Inserts a heading before or after the selected text. 
        /// </summary>
        /// <param name="startHeader">heading text before</param>
        /// <param name="endHeader">heading text after</param>
        public void InsertHeading(string startHeader, string endHeader)
        {
            // Without a selection the heading start is put at the beginning of the caret's line
            // and the end tag is not used; with a selection both tags wrap it.
            String selText = this.editorInput.AvalonEditor.SelectedText;
            // Grouping makes the whole insertion a single undo step.
            this.editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();
            if (selText.Length == 0)
            {
                InsertTextAtLineStart(startHeader);
            }
            else
            {
                InsertElement(startHeader, endHeader);
            }
            this.editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
        }

        /// <summary>
        /// Looks up the start and end tags of the alignment macro; for any value not matched by the
        /// switch both stay empty.
        /// </summary>
        internal void InsertAlign(Consts.Align align)
        {
            String startHeader = "";
            String endHeader = "";
            switch (align)
            {
                case Consts.Align.Center:
                    CenterMacro center = new CenterMacro();
                    startHeader = center.GetTag();
                    endHeader = center.GetTagEnd();
                    break;
                case Consts.Align.Right:
                    RightMacro right = new RightMacro();
                    startHeader = right.GetTag();
                    endHeader = right.GetTagEnd();
                    break;
                case Consts.Align.Justify:
                    JustifyMacro justify = new JustifyMacro();
                    startHeader = justify.GetTag();
                    endHeader = justify.GetTagEnd();
                    break;
            }

            // With a selection the tags wrap it; otherwise an empty tag pair is put at the start
            // of the caret's line.
            String selText = this.editorInput.AvalonEditor.SelectedText;
            this.editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();
            if (selText.Length == 0)
            {
                InsertTextAtLineStart(startHeader + endHeader);
                // The caret is moved back by the end tag's length, so a caret that ended just
                // after the inserted pair lands between the start and end tag.
                int caretPos = this.editorInput.AvalonEditor.CaretOffset;
                caretPos -= endHeader.Length;
                this.editorInput.AvalonEditor.CaretOffset = caretPos;
            }
            else
            {
                InsertElement(startHeader, endHeader);
            }
            this.editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
        }



        /// <summary>
        /// Inserts an element (see bold, italic functions)
        /// </summary>
        public void InsertElement(String startElement, String endElement)
        {
            // Example: selection start 10, length 5, start tag of length 2 gives endPos 17; the
            // start tag goes in at 10, which pushes the selected text to 12..17, so the end tag at
            // 17 closes it exactly.
            int selStart = this.editorInput.AvalonEditor.SelectionStart;
            int selLength = this.editorInput.AvalonEditor.SelectionLength;
            int endPos = selLength + startElement.Length + selStart;

            this.editorInput.AvalonEditor.Document.BeginUpdate();
            // Begin/EndUpdate batch the two inserts so listeners see one change.
            this.editorInput.AvalonEditor.Document.Insert(selStart, startElement);

            this.editorInput.AvalonEditor.Document.Insert(endPos, endElement);

            // Re-selects the original text inside the new tags, in the example start 12 and length
            // 5.
            this.editorInput.AvalonEditor.SelectionStart = selStart + startElement.Length;
            this.editorInput.AvalonEditor.SelectionLength = selLength;
            this.editorInput.AvalonEditor.Document.EndUpdate();
        }

        //Update outline list for file
        internal void UpdateOutline()
        {
            // Reentrant calls bail out instead of clearing the tree while it is being filled.
            if (_busyUpdatingOutline)
            {
                return;
            }
            _busyUpdatingOutline = true;
            string output = GetContent();
            // The outliner parses the whole text and sets `HasChanged` only when its item list
            // differs, so an unchanged outline leaves the tree as it is.
            _logic.Outliner.UpdateList(output);
            if (_logic.Outliner.HasChanged)
            {
                treeViewOutline.BeginUpdate();
                treeViewOutline.Nodes.Clear();
                foreach (var item in _logic.Outliner.Items)
                {
                    var node = new TreeNode();
                    node.Text = item.GetVisibleText();
                    // The node's Tag carries the item's line number, which
                    // `treeViewOutline_AfterSelect` turns into a scroll position.
                    node.Tag = item.Line;
                    node.ImageIndex = item.ImageIndex;
                    node.SelectedImageIndex = item.ImageIndex;
                    treeViewOutline.Nodes.Add(node);
                }
                treeViewOutline.EndUpdate();
                // Cleared here so the next call rebuilds only after the outliner reports a new
                // change.
                _logic.Outliner.HasChanged = false;
            }
            _busyUpdatingOutline = false;
        }

        /// <summary>
        /// Inserts text at the current cursor position. If text is selected, the currently selected text will be replaced.
        /// </summary>
        /// <param name="text">the text to insert</param>
        public void InsertText(String text)
        {
            int curPos = editorInput.AvalonEditor.SelectionStart;
            int colLength = editorInput.AvalonEditor.SelectionLength;

            // The selection is removed so the text replaces it; the clipboard is left as it is.
            // The insert still goes to curPos, since removing the selected text leaves the
            // selection start where it was.
            if (colLength > 0)
            {
                editorInput.AvalonEditor.Document.Remove(curPos, colLength);
            }
            // Inserting at the old start either puts the text where the selection was or, with no
            // selection, at the caret.
            editorInput.AvalonEditor.Document.Insert(curPos, text);
            // Places the caret right after the inserted text with nothing selected.
            editorInput.AvalonEditor.SelectionStart = curPos + text.Length;
            editorInput.AvalonEditor.SelectionLength = 0;
        }

        /// <summary>
        /// Inserts text at the start of the current line
        /// </summary>
        /// <param name="text">Text to insert</param>
        public void InsertTextAtLineStart(String text)
        {
            // The line holding the caret is found from its offset, and the text goes before the
            // first character of that line, whatever the caret column.
            int curPos = editorInput.AvalonEditor.CaretOffset;
            DocumentLine line = editorInput.AvalonEditor.Document.GetLineByOffset(curPos);
            editorInput.AvalonEditor.Document.Insert(line.Offset, text);
        }

        /// <summary>
        /// Cut menu item for cutting text. If no text is selected, nothing happens.
        /// </summary>
        public void Cut()
        {
            editorInput.AvalonEditor.Cut();
        }

        /// <summary>
        /// Copy menu item for copying text. If no text is selected, nothing happens.
        /// </summary>
        public void Copy()
        {
            editorInput.AvalonEditor.Copy();
        }

        /// <summary>
        /// Paste menu item for pasting text or an image from the clipboard.
        /// </summary>
        public void Paste()
        {
            // An image on the clipboard goes through the same image dialog as a keyboard paste;
            // otherwise the editor pastes text.
            if (System.Windows.Forms.Clipboard.ContainsImage())
            {
                InsertImageFromClipboard();
                return;
            }

            editorInput.AvalonEditor.Paste();
        }

        /// <summary>
        /// Bold menu item for formatting.
        /// </summary>
        public void Bold()
        {
            // The same marker opens and closes the span; with no selection an empty pair is
            // inserted at the caret.
            InsertElement(MarkdownConsts.BOLD, MarkdownConsts.BOLD);
        }

        /// <summary>
        /// Kdb menu item for formatting as keyboard.
        /// </summary>
        public void Kdb()
        {
            InsertElement(MarkdownConsts.KBD_START, MarkdownConsts.KBD_END);
        }

        /// <summary>
        /// Italics menu item for formatting.
        /// </summary>
        public void Italic()
        {
            InsertElement(MarkdownConsts.ITALIC, MarkdownConsts.ITALIC);
        }

        /// <summary>
        ///Inserts new line 
        /// </summary>
        public void InsertLine()
        {
            // The rule is surrounded by line breaks so it stands on its own line.
            InsertText(Environment.NewLine + MarkdownConsts.LINE + Environment.NewLine);
        }

        /// <summary>
        ///Date & time 
        /// </summary>
        public void Time()
        {
            InsertText(MarkdownEditorHelper.GenerateDateString());
        }

        /// <summary>
        /// Inserts a heading 1
        /// </summary>
        public void H1()
        {
            InsertHeading(MarkdownConsts.H1_START, MarkdownConsts.H1_END);
        }

        /// <summary>
        /// Inserts a heading 2
        /// </summary>
        public void H2()
        {
            InsertHeading(MarkdownConsts.H2_START, MarkdownConsts.H2_END);
        }

        /// <summary>
        /// Inserts a heading 3
        /// </summary>
        public void H3()
        {
            InsertHeading(MarkdownConsts.H3_START, MarkdownConsts.H3_END);
        }

        /// <summary>
        /// Inserts a heading 4
        /// </summary>
        public void H4()
        {
            InsertHeading(MarkdownConsts.H4_START, MarkdownConsts.H4_END);
        }



        /// <summary>
        /// Inserts a code block
        /// </summary>
        public void Code()
        {
            // With no selection the current line is indented by a tab at its first column; with a
            // selection the text is wrapped in code tags.
            if (editorInput.AvalonEditor.SelectedText.Length == 0)
            {
                // Use tab version instead
                editorInput.AvalonEditor.Document.Insert(GetOffsetForLineBegin(), "\t");
            }
            else
            {
                InsertElement(MarkdownConsts.CODE_START, MarkdownConsts.CODE_END);
            }
        }

        /// <summary>
        /// Return line number for the first visible line in the current text editor window
        /// </summary>
        /// <returns></returns>
        public int GetFirstVisibleLineNumber()
        {
            // The vertical scroll offset is the visual top of the view, so the document line drawn
            // there is the first one visible.
            var textView = GetTextView();
            return textView.GetDocumentLineByVisualTop(textView.ScrollOffset.Y).LineNumber;
        }


        public TextView GetTextView()
        {
            return editorInput.AvalonEditor.TextArea.TextView;
        }


        /// <summary>
        /// Calculate the offset of the start of the current line to the beginning of the file.
        /// </summary>
        /// <returns>Offset</returns>
        private int GetOffsetForLineBegin()
        {
            // The caret offset becomes a line and column location; column 1 of that line is the
            // line start, which is converted back to an offset.
            var location = GetTextLocation();

            TextLocation startOfLine = new TextLocation(location.Line, 1);
            return editorInput.AvalonEditor.Document.GetOffset(startOfLine);
        }

        private TextLocation GetTextLocation()
        {
            // Despite its name `col` holds the caret's document offset, which `GetLocation` turns
            // into line and column.
            int col = editorInput.AvalonEditor.CaretOffset;
            return editorInput.AvalonEditor.Document.GetLocation(col);
        }

        /// <summary>
        /// List menu item for formatting. Highlights the selected rows with "-".
        /// </summary>
        public void List()
        {
            InsertNumbering(false);
        }

        /// <summary>
        /// Ordered List menu item for formatting. Highlights the selected rows with "1.".
        /// </summary>
        public void OrderedList()
        {
            InsertNumbering(true);
        }

        private void InsertNumbering(bool numbered)
        {
            String selText = editorInput.AvalonEditor.SelectedText;

            TextLocation location = GetTextLocation();

            // Without a selection only one marker is inserted at the caret; it goes on a new line
            // unless the caret already sits in column 1.
            if (selText.Length == 0)
            {
                String headerString = MarkdownConsts.UNNUMBERED;
                if (numbered)
                    headerString = MarkdownConsts.ORDERED_START;

                // Column 1 means the caret is at the line start, so no line break is needed before
                // the marker.
                if (location.Column == 1)
                {
                    InsertText(headerString);
                }
                else
                {
                    InsertText(Environment.NewLine + headerString);
                }
            }
            else
            {
                editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();

                int startPos = editorInput.AvalonEditor.SelectionStart;

                // Starts with the line holding the selection start and prefixes each following
                // line in turn.
                DocumentLine line = editorInput.AvalonEditor.Document.GetLineByOffset(startPos);
                bool brunning = true;
                int i = 1;
                // Each pass prefixes one line; numbering counts up by one per line, so three
                // selected lines get 1, 2 and 3.
                while (brunning)
                {
                    if (!numbered)
                        editorInput.AvalonEditor.Document.Insert(line.Offset, MarkdownConsts.UNNUMBERED);
                    else
                        editorInput.AvalonEditor.Document.Insert(line.Offset, i.ToString() + MarkdownConsts.ORDERED);

                    // The loop ends at the last line of the document or at the first line starting
                    // at or after the current end of the selection.
                    line = line.NextLine;
                    if (line != null)
                    {
                        startPos = line.Offset;
                        i++;
                        // The selection end is read again each pass, so the comparison uses the
                        // selection as it stands after the inserts made so far.
                        if (startPos >= editorInput.AvalonEditor.SelectionStart + editorInput.AvalonEditor.SelectionLength)
                            brunning = false;
                    }
                    else
                    {
                        brunning = false;
                    }
                }
                editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
            }
        }

        /// <summary>
        /// Quote menu item for formatting. Highlights the selected rows with "> ".
        /// </summary>
        public void Quote()
        {
            // Works like the unnumbered list branch of `InsertNumbering`, but with the quote
            // marker and no counter.
            String selText = editorInput.AvalonEditor.SelectedText;
            TextLocation location = GetTextLocation();

            if (selText.Length == 0)
            {
                String headerString = MarkdownConsts.QUOTE;
                
                if (location.Column == 1)
                {
                    InsertText(headerString);
                }
                else
                {
                    InsertText(Environment.NewLine + headerString);
                }
            }
            else
            {
                editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();

                int startPos = editorInput.AvalonEditor.SelectionStart;

                // From the selection's first line, every line starting before the selection end
                // gets the quote marker.
                DocumentLine line = editorInput.AvalonEditor.Document.GetLineByOffset(startPos);
                bool brunning = true;
                while (brunning)
                {
                    editorInput.AvalonEditor.Document.Insert(line.Offset, MarkdownConsts.QUOTE);

                    line = line.NextLine;
                    if (line != null)
                    {
                        startPos = line.Offset;
                        // Stops at the first line starting at or after the current selection end,
                        // or after the last line.
                        if (startPos >= editorInput.AvalonEditor.SelectionStart + editorInput.AvalonEditor.SelectionLength)
                            brunning = false;
                    }
                    else
                    {
                        brunning = false;
                    }
                }
                editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
            }
        }

        private void buttonCenter_Click(object sender, System.EventArgs e)
        {
            InsertAlign(Align.Center);
        }

        private void buttonRight_Click(object sender, System.EventArgs e)
        {
            InsertAlign(Align.Right);
        }

        private void buttonJustify_Click(object sender, System.EventArgs e)
        {
            InsertAlign(Align.Justify);
        }


        /// <summary>
        /// mark menu item for formatting. Highlights the selected rows with "<mark>text</mark>".
        /// </summary>
        public void Mark()
        {
            InsertElement(MarkdownConsts.MARK_START, MarkdownConsts.MARK_END);
        }

        /// <summary>
        /// strikethrough menu item for formatting. Highlights the selected rows with "<del>text</del>".
        /// </summary>
        public void Strike()
        {
            InsertElement(MarkdownConsts.DEL_START, MarkdownConsts.DEL_END);
        }




        private void InsertAlign(Align align)
        {
        }








        /// <summary>
        /// Timer callback for setting word count display.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerWordCount_Tick(object sender, System.EventArgs e)
        {
            // An empty selection counts as zero selected words without calling the counter.
            String selText = editorInput.AvalonEditor.SelectedText;
            int selectedWordCount = 0;
            if (selText != "")
            {
                selectedWordCount = StringUtils.CountWords1(selText);
            }
            // The whole document is counted on every tick, whether or not the text changed.
            int totalWords = StringUtils.CountWords1(editorInput.AvalonEditor.Document.Text);

            editorInput.MainFormControl.selectedWordsLabel.Text = selectedWordCount.ToString();
            editorInput.MainFormControl.wordCountLabel.Text = totalWords.ToString();
        }

        /// <summary>
        /// Background puts the search highlights behind the text of each line.
        /// </summary>
        public KnownLayer Layer
        {
            get { return KnownLayer.Background; }
        }

        /// <summary>
        /// Opens the search box in find-only mode and gives it focus.
        /// </summary>
        internal void Search()
        {
            searchControl.IsReplace = false;
            searchControl.Visible = true;
            searchControl.Focus();
        }

        /// <summary>
        /// Event will handle when text change in search textbox control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void searchControl_SearchTextChanged(object sender, EventArgs e)
        {
            // Any change of the search text makes the first match current again.
            indexCounter = 0;
            // Matches are found in the whole document with ordinal case-insensitive comparison.
            searchIndexes = searchControl.indexesOfSearchText(editorInput.AvalonEditor.Document.Text, StringComparison.OrdinalIgnoreCase);

            // Segments are rebuilt before the checks below, so an empty search text still replaces
            // the old highlights.
            createTextSegmentCollection();
            // Search text that is blank after trimming clears the selection without touching
            // `IsFound`.
            if (searchControl.SearchText.Trim() != "")
            {
                if (searchIndexes.Count > 0 && searchControl.SearchText.Trim().Length > 0)
                {
                    searchControl.IsFound = true;
                    // Scrolls the line of the first match into view; `indexCounter` is 0 here.
                    DocumentLine line = editorInput.AvalonEditor.Document.GetLineByOffset(searchIndexes[indexCounter]);
                    editorInput.AvalonEditor.ScrollToLine(line.LineNumber);
                }
                else
                {
                    searchControl.IsFound = false;
                    editorInput.AvalonEditor.SelectionLength = 0;
                }
            }
            else
            {
                editorInput.AvalonEditor.SelectionLength = 0;
            }
            // Repainting the background layer makes `Draw` show the new highlights.
            editorInput.AvalonEditor.TextArea.TextView.InvalidateLayer(Layer);
        }
        private void createTextSegmentCollection()
        {
            // A fresh collection each time drops the old segments; with no matches it stays empty
            // and `Draw` paints nothing.
            txtSegColl = new TextSegmentCollection<TextSegment>();
            if (searchIndexes != null && searchIndexes.Count > 0)
            {
                foreach (var offset in searchIndexes)
                {
                    TextSegment segment = new TextSegment();
                    segment.StartOffset = offset;
                    // The length is that of the untrimmed search text, the same text the matches
                    // were searched for.
                    segment.Length = searchControl.SearchText.Length;
                    txtSegColl.Add(segment);
                }
            }
        }

        private void searchControl_ClickFindNextButton(object sender, EventArgs e)
        {
            // Indexes are recomputed because the text may have been edited since the last search.
            searchIndexes = searchControl.indexesOfSearchText(editorInput.AvalonEditor.Document.Text, StringComparison.OrdinalIgnoreCase);
            if (searchIndexes != null && searchIndexes.Count > 0)
            {
                // Steps to the next match and wraps: with 3 matches and `indexCounter` at 2 the
                // value 3 is past the last index, so it goes back to 0.
                indexCounter++;
                if (indexCounter > (searchIndexes.Count - 1))
                {
                    indexCounter = 0;
                }
                // Repaints so the new current match gets the stronger colour.
                editorInput.AvalonEditor.TextArea.TextView.InvalidateLayer(Layer);
                DocumentLine line = editorInput.AvalonEditor.Document.GetLineByOffset(searchIndexes[indexCounter]);
                editorInput.AvalonEditor.ScrollToLine(line.LineNumber);
            }
        }

        private void searchControl_ClickReplaceAllButton(object sender, EventArgs e)
        {
            // Every match is replaced in one new text, which then replaces the document.
            var text = searchControl.replaceAll(editorInput.AvalonEditor.Document.Text, StringComparison.OrdinalIgnoreCase);
            editorInput.AvalonEditor.Document.Text = text;
            // Reruns the search on the new text with a null event argument to refresh matches and
            // highlights.
            searchControl_SearchTextChanged(this, null);
        }

        private void searchControl_ClickReplaceNextButton(object sender, EventArgs e)
        {
            searchIndexes = searchControl.indexesOfSearchText(editorInput.AvalonEditor.Document.Text, StringComparison.OrdinalIgnoreCase);
            if (searchIndexes != null && searchIndexes.Count > 0)
            {
                // Replaces the match currently marked. The text may have changed since it was
                // marked, so a counter past the last match starts again at the first. The search
                // then reruns on the new text, which makes the first remaining match current.
                if (indexCounter > (searchIndexes.Count - 1))
                {
                    indexCounter = 0;
                }
                // Replaces only the match at `indexCounter`, then writes the resulting text back
                // as the whole document.
                var text = searchControl.replace(editorInput.AvalonEditor.Document.Text, searchIndexes[indexCounter]);
                editorInput.AvalonEditor.Document.Text = text;
            }
            // Runs even when nothing matched, so the highlights always follow the current text.
            searchControl_SearchTextChanged(this, null);
        }

        public void Draw(TextView textView, DrawingContext drawingContext)
        {
            // Nothing is painted until a search has filled `txtSegColl` with at least one segment.
            if (txtSegColl != null && txtSegColl.Count > 0)
            {
                Brush backgroundBrush = Brushes.LightGoldenrodYellow;
                Pen borderPen = new Pen(Brushes.DarkGray, 1);

                Brush currentBackgroundBrush = Brushes.Gold;
                Pen currentBorderPen = new Pen(Brushes.Gray, 1);

                // Segment positions line up with `searchIndexes`, so `count` equal to
                // `indexCounter` marks the current match.
                for (int count = 0; count < txtSegColl.Count; count++)
                {
                    // A new builder per segment yields one rounded rectangle outline per match.
                    BackgroundGeometryBuilder geoBuilder = new BackgroundGeometryBuilder();
                    geoBuilder.AlignToMiddleOfPixels = true;
                    geoBuilder.CornerRadius = 3;
                    geoBuilder.AddSegment(textView, txtSegColl.ElementAt(count));
                    Geometry geometry = geoBuilder.CreateGeometry();
                    // A segment with no visible area gives a null geometry and is skipped.
                    if (geometry != null)
                    {
                        // The current match gets gold with a gray border; all other matches get
                        // light yellow with a dark gray border.
                        if (indexCounter == count)
                        {
                            drawingContext.DrawGeometry(currentBackgroundBrush, currentBorderPen, geometry);
                        }
                        else
                        {
                            drawingContext.DrawGeometry(backgroundBrush, borderPen, geometry);
                        }
                    }
                }
            }
        }

        private void treeViewOutline_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The Tag holds the line number stored by `UpdateOutline`.
            int line = (int)e.Node.Tag;
            double pos = editorInput.AvalonEditor.TextArea.TextView.DefaultLineHeight * line;
            editorInput.AvalonEditor.ScrollToVerticalOffset(pos);
        }

        public void ShowSideBar(bool show)
        {
            // Collapsing Panel1 gives the editor panel the full width; un-collapsing shows the
            // outline and file list again.
            if (show)
            {
                splitContainer.Panel1Collapsed = false;
                splitContainer.Panel1.Show();
            }
            else
            {
                splitContainer.Panel1Collapsed = true;
                splitContainer.Panel1.Hide();
            }
        }

        private void updateFiles(object sender, FileSystemEventArgs e)
        {
            UpdateFileList();
        }

        private void fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            UpdateFileList();
        }

        private void UpdateFileList()
        {

            // The list is cleared and refilled from the files that the editor logic reports.
            listFiles.Items.Clear();

            foreach (string file in _logic.GetFileList())
            {
                var item = new ListViewItem();
                item.Text = file;
                // Image files get image 3 of `imageListTree`, all other files image 1.
                if (FileSystem.IsImage(file))
                {
                    item.ImageIndex = 3;
                }
                else
                {
                    item.ImageIndex = 1;
                }
                listFiles.Items.Add(item);
            }
        }

        private void listFiles_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // For every selected file an image link or a Markdown link is written into the editor
            // in place of the current selection.
            foreach (var selected in listFiles.SelectedItems)
            {
                var item = (ListViewItem)selected;
                string filename = item.Text;
                string text = "";
                if (FileSystem.IsImage(filename))
                {
                    text = MarkdownEditorHelper.GenerateImage(filename, "", "");
                }
                else
                {
                    text = MarkdownEditorHelper.GenerateMarkdownLink(filename, filename, "");
                }

                // Setting SelectedText replaces the selection, or inserts at the caret when
                // nothing is selected.
                editorInput.AvalonEditor.SelectedText = text;
            }
        }

        private void toolstripPaste_Click(object sender, EventArgs e)
        {

        }

        private void openExplorerMenuItem_Click(object sender, EventArgs e)
        {
            // Without a save path there is no folder to open, so nothing happens.
            if (Logic.Saved)
            {
                Process.Start(Logic.GetSavePath());
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each selected file is opened with `Process.Start` using its full path in the save
            // folder.
            if (Logic.Saved && listFiles.SelectedItems.Count > 0)
            {
                string path = Logic.GetSavePath();
                foreach (var selected in listFiles.SelectedItems)
                {
                    var item = (ListViewItem)selected;
                    string file = item.Text;
                    Process.Start(Path.Combine(path, file));
                }
            }
        }


        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Logic.Saved && listFiles.SelectedItems.Count > 0)
            {
                // Full paths are kept for deletion and plain names for the confirmation text, one
                // name per line.
                List<string> deleteFiles = new List<string>();
                string filesToDelete = "";
                string path = Logic.GetSavePath();
                foreach (var selected in listFiles.SelectedItems)
                {
                    var item = (ListViewItem)selected;
                    deleteFiles.Add(Path.Combine(path, item.Text));
                    filesToDelete += item.Text + Environment.NewLine;
                }
                if (MessageBox.Show(DALogic.CommonRes.DeleteSelectedFiles + " " + Environment.NewLine + filesToDelete, DALogic.CommonRes.Confirmation,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The watcher is stopped during deletion and restarted afterwards, which
                    // refreshes the list once.
                    StopFileSystemWatch();
                    foreach (string file in deleteFiles)
                    {
                        try
                        {
                            // A file that cannot be deleted with an `IOException` produces a
                            // message and the loop goes on with the next file.
                            File.Delete(file);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show(DALogic.CommonRes.CouldNotDeleteFile + " " + file, DALogic.CommonRes.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    StartFileSystemWatch();
                }
            }
        }

        private void contextMenuTreeFile_Opening(object sender, CancelEventArgs e)
        {
            // The context menu does not open while the document has no save path.
            if (!Logic.Saved)
            {
                e.Cancel = true;
            }
        }

        private void toolstripRename_Click(object sender, EventArgs e)
        {
            if (listFiles.SelectedItems.Count > 0)
            {
                // Only the old full names are filled in; the rename dialog receives this list.
                List<DALogic.FileLogic.OldNewFilenames> files = new List<DALogic.FileLogic.OldNewFilenames>(10);
                string path = _logic.GetSavePath();
                for (int i = 0; i < listFiles.SelectedItems.Count; i++)
                {
                    DALogic.FileLogic.OldNewFilenames filename = new DALogic.FileLogic.OldNewFilenames();
                    // The full name is the save folder and the list entry joined by a backslash.
                    filename.OldFilename = path + "\\" + listFiles.SelectedItems[i].Text;
                    files.Add(filename);
                }
                
                // The watcher is off while the dialog runs and is restarted when it closes,
                // whatever its result, which also refreshes the list.
                StopFileSystemWatch();
                var dlg = new DAControls.Dialogs.RenameDialog(files);
                dlg.ShowDialog();
                StartFileSystemWatch();
            }
        }



        #region Base control code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are disposed only when called from `Dispose()`, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
                // The watcher is not in components and reports to this control.
                fileSystemWatcher.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkdownEdit.Markdown.MarkdownControl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainerSidebar = new System.Windows.Forms.SplitContainer();
            this.treeViewOutline = new DAControls.BufferedTreeView();
            this.imageListOutline = new System.Windows.Forms.ImageList(this.components);
            this.listFiles = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuTreeFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openExplorerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripEditImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.saveMDDialog = new System.Windows.Forms.SaveFileDialog();
            this.timerWordCount = new System.Windows.Forms.Timer(this.components);
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.editorInput = new InformationManagerWin.Editor();
            this.searchControl = new InformationManagerWin.controls.SearchControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSidebar)).BeginInit();
            this.splitContainerSidebar.Panel1.SuspendLayout();
            this.splitContainerSidebar.Panel2.SuspendLayout();
            this.splitContainerSidebar.SuspendLayout();
            this.contextMenuTreeFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.splitContainerSidebar);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.searchControl);
            this.splitContainer.Panel2.Controls.Add(this.elementHost);
            // 
            // splitContainerSidebar
            // 
            resources.ApplyResources(this.splitContainerSidebar, "splitContainerSidebar");
            this.splitContainerSidebar.Name = "splitContainerSidebar";
            // 
            // splitContainerSidebar.Panel1
            // 
            this.splitContainerSidebar.Panel1.Controls.Add(this.treeViewOutline);            
            // 
            // splitContainerSidebar.Panel2
            // 
            this.splitContainerSidebar.Panel2.Controls.Add(this.listFiles);
            // 
            // treeViewOutline
            // 
            resources.ApplyResources(this.treeViewOutline, "treeViewOutline");
            this.treeViewOutline.ImageList = this.imageListOutline;
            this.treeViewOutline.Name = "treeViewOutline";            
            this.treeViewOutline.ShowRootLines = false;
            this.treeViewOutline.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewOutline_AfterSelect);
            // 
            // imageListOutline
            // 
            this.imageListOutline.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOutline.ImageStream")));
            this.imageListOutline.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOutline.Images.SetKeyName(0, "h1.png");
            this.imageListOutline.Images.SetKeyName(1, "h2.png");
            this.imageListOutline.Images.SetKeyName(2, "h3.png");
            this.imageListOutline.Images.SetKeyName(3, "h4.png");
            this.imageListOutline.Images.SetKeyName(4, "h5.png");
            this.imageListOutline.Images.SetKeyName(5, "h6.png");
            // 
            // listFiles
            // 
            this.listFiles.AllowDrop = true;
            this.listFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader [] {
            this.colFileName});
            this.listFiles.ContextMenuStrip = this.contextMenuTreeFile;
            resources.ApplyResources(this.listFiles, "listFiles");
            this.listFiles.FullRowSelect = true;
            this.listFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listFiles.LargeImageList = this.imageListTree;
            this.listFiles.Name = "listFiles";
            this.listFiles.SmallImageList = this.imageListTree;
            this.listFiles.UseCompatibleStateImageBehavior = false;
            this.listFiles.View = System.Windows.Forms.View.Details;
            this.listFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listFiles_MouseDoubleClick);
            // 
            // colFileName
            // 
            resources.ApplyResources(this.colFileName, "colFileName");
            // 
            // contextMenuTreeFile
            // 
            this.contextMenuTreeFile.Items.AddRange(new System.Windows.Forms.ToolStripItem [] {
            this.openToolStripMenuItem,
            this.openExplorerMenuItem,
            this.addFileMenuItem,
            this.toolstripEditImage,
            this.toolStripSeparator7,
            this.toolstripRename,
            this.toolStripMenuItem2,
            this.deleteToolStripMenuItem});
            this.contextMenuTreeFile.Name = "contextMenuTreeFile";
            resources.ApplyResources(this.contextMenuTreeFile, "contextMenuTreeFile");
            this.contextMenuTreeFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTreeFile_Opening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openExplorerMenuItem
            // 
            this.openExplorerMenuItem.Name = "openExplorerMenuItem";
            resources.ApplyResources(this.openExplorerMenuItem, "openExplorerMenuItem");
            this.openExplorerMenuItem.Click += new System.EventHandler(this.openExplorerMenuItem_Click);
            // 
            // addFileMenuItem
            // 
            this.addFileMenuItem.Name = "addFileMenuItem";
            resources.ApplyResources(this.addFileMenuItem, "addFileMenuItem");
            // 
            // toolstripEditImage
            // 
            this.toolstripEditImage.Name = "toolstripEditImage";
            resources.ApplyResources(this.toolstripEditImage, "toolstripEditImage");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolstripRename
            // 
            this.toolstripRename.Name = "toolstripRename";
            resources.ApplyResources(this.toolstripRename, "toolstripRename");
            this.toolstripRename.Click += new System.EventHandler(this.toolstripRename_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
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
            // saveMDDialog
            // 
            this.saveMDDialog.FileName = "new_file.md";
            resources.ApplyResources(this.saveMDDialog, "saveMDDialog");
            // 
            // timerWordCount
            // 
            this.timerWordCount.Interval = 500;
            this.timerWordCount.Tick += new System.EventHandler(this.timerWordCount_Tick);
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.updateFiles);
            this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.updateFiles);
            this.fileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher_Renamed);
            // 
            // elementHost
            // 
            resources.ApplyResources(this.elementHost, "elementHost");
            this.elementHost.Name = "elementHost";            
            this.elementHost.Child = this.editorInput;
            // 
            // searchControl
            // 
            resources.ApplyResources(this.searchControl, "searchControl");
            this.searchControl.IsReplace = false;
            this.searchControl.Name = "searchControl";
            this.searchControl.NotFoundColor = System.Drawing.Color.PaleVioletRed;
            this.searchControl.ReplaceText = "Ersetzen";
            this.searchControl.SearchText = "Suchen";
            this.searchControl.SearchTextChanged += new System.EventHandler(this.searchControl_SearchTextChanged);
            this.searchControl.ClickFindNextButton += new System.EventHandler(this.searchControl_ClickFindNextButton);
            this.searchControl.ClickReplaceNextButton += new System.EventHandler(this.searchControl_ClickReplaceNextButton);
            this.searchControl.ClickReplaceAllButton += new System.EventHandler(this.searchControl_ClickReplaceAllButton);
            // 
            // MarkdownControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "MarkdownControl";            
            
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.splitContainerSidebar.Panel1.ResumeLayout(false);
            this.splitContainerSidebar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSidebar)).EndInit();
            this.splitContainerSidebar.ResumeLayout(false);
            this.contextMenuTreeFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
