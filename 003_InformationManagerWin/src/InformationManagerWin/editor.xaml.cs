/*
 * Hosts an AvalonEdit text editor for Markdown documents and hands every action beyond the text
 * itself to the main form: opening dropped files, showing the preview, clipboard actions and
 * insert dialogs. Typed input goes to the PreviewTextInput handler, which stores the key, and then
 * to the TextChanged handler, which marks the document dirty, refreshes the preview, offers HTML
 * completion and may insert a closing letter. Enter continues or ends list and quote items, and
 * hovering over an image link shows that image in a tooltip. HTML completion relies on shared
 * fields: the tag scan records the current tag and the value scan records the current attribute,
 * so each check must run before the completion window that reads its result. The main form and the
 * logic object must both be assigned before InitEditor and before any editor event arrives.
 */
using DALogic.AutoFillTags;
using DALogic.FileLogic;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using InformationManagerWin.controls.EditorCommands;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

using MarkdownEdit;
using MarkdownEditLogic;
using DAControls;

namespace InformationManagerWin
{
    /// <summary>
    /// Interaction logic for Editor.xaml
    /// </summary>
    public partial class Editor : UserControl
    {
        /// <summary>
        /// The main form that receives every action outside the text itself. The handlers use it
        /// without a null check, so it must be set before the first event.
        /// </summary>
        private MainForm _control;
        public MainForm MainFormControl
        {
            get { return _control; }
            set { _control = value; }
        }

        /// <summary>
        /// Stops UpdatePreview from re-entering itself. If showing the preview raises a caret or
        /// scroll event, the nested call returns at once instead of refreshing again.
        /// </summary>
        private volatile bool _busy;

        /// <summary>
        /// Per-document logic: the dirty flag, the save path used for image and file lookups, and
        /// the closing-letter rule.
        /// </summary>
        private EditorLogic _logic;
        public EditorLogic Logic
        {
            get { return _logic; }
            set { _logic = value; }
        }

        public Editor()
        {
            InitializeComponent();

            // Lets the last line scroll up past the bottom of the view.
            AvalonEditor.Options.AllowScrollBelowDocument = true;
            // Moving the caret or scrolling refreshes the preview but does not mark the document
            // dirty.
            AvalonEditor.TextArea.TextView.ScrollOffsetChanged += TextView_ScrollOffsetChanged;
            AvalonEditor.TextArea.Caret.PositionChanged += Caret_PositionChanged;

            // Typing while a completion window is open may filter its list down to nothing. This
            // handler closes the window in that case.
            AvalonEditor.TextArea.TextEntered += textEditor_TextArea_TextEntered;

            AvalonEditor.AllowDrop = true;
            AvalonEditor.Drop += AvalonEditor_Drop;
            AvalonEditor.DragEnter += AvalonEditor_DragEnter;
        }

        private void Caret_PositionChanged(object sender, EventArgs e)
        {
            UpdatePreview(false);
        }

        /// <summary>
        /// The copy cursor appears only for file drops, and any other data is refused.
        /// </summary>
        private void AvalonEditor_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
                e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Each dropped path goes to the main form's Open, one after another. Any other data format
        /// leaves uris null, and nothing happens.
        /// </summary>
        private void AvalonEditor_Drop(object sender, DragEventArgs e)
        {
            string[] uris = null;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                uris = (string[])e.Data.GetData(DataFormats.FileDrop);
            }

            if (uris != null && uris.Length > 0)
            {
                foreach (string uri in uris)
                {
                    _control.Open(uri);
                }
            }
        }

        /// <summary>
        /// Every command captures the main form when it is created, so this must run after
        /// MainFormControl is set. Calling it twice adds the bindings twice. Ordered lists use
        /// Ctrl+Shift+O, and preview uses F12 with no modifier.
        /// </summary>
        public void InitEditor()
        {
            AvalonEditor.InputBindings.Add(new InputBinding(new H1Command(_control), new KeyGesture(Key.D1, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new H2Command(_control), new KeyGesture(Key.D2, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new H3Command(_control), new KeyGesture(Key.D3, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new H4Command(_control), new KeyGesture(Key.D4, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new BoldCommand(_control), new KeyGesture(Key.B, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new ImageCommand(_control), new KeyGesture(Key.G, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new ItalicCommand(_control), new KeyGesture(Key.I, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new LineCommand(_control), new KeyGesture(Key.R, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new LinkCommand(_control), new KeyGesture(Key.L, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new MacroCommand(_control), new KeyGesture(Key.M, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new PreviewCommand(_control), new KeyGesture(Key.F12)));
            AvalonEditor.InputBindings.Add(new InputBinding(new TimeCommand(_control), new KeyGesture(Key.T, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new CodeCommand(_control), new KeyGesture(Key.K, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new QuoteCommand(_control), new KeyGesture(Key.Q, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new UnorderedListCommand(_control), new KeyGesture(Key.U, ModifierKeys.Control)));
            AvalonEditor.InputBindings.Add(new InputBinding(new OrderedListCommand(_control), new KeyGesture(Key.O, ModifierKeys.Control | ModifierKeys.Shift)));
        }

        /// <summary>
        /// The order matters: the dirty flag and preview come first, then HTML completion, and the
        /// closing letter last, while lastKey still holds the typed text.
        /// </summary>
        private void AvalonEditor_TextChanged(object sender, EventArgs e)
        {
            UpdatePreview(true);
            AutoHTMLCompletion();
            AutoFillSpecialLetters();
        }

        /// <summary>
        /// The catalogue of known HTML tags, their attributes and the attribute values that
        /// completion offers and looks up.
        /// </summary>
        private AutoFillTags autoFillTags = new AutoFillTags();

        private void UpdatePreview(bool dirtyEvent)
        {
            if (_busy) return;

            _busy = true;

            // Only real text changes set Dirty. Caret moves and scrolling pass false and only
            // refresh the preview.
            if (dirtyEvent) _logic.Dirty = true;
            _control.ShowPreview();            

            _busy = false;
        }

        private void AutoFillSpecialLetters()
        {
            // next is the single character right after the caret, or null when the caret is at the
            // end of the text.
            string next = (AvalonEditor.CaretOffset >= AvalonEditor.Document.Text.Length) ? null
                : AvalonEditor.Document.GetText(AvalonEditor.CaretOffset, 1);

            // The logic decides from the typed key and the following character whether to add a
            // closing counterpart.
            var closingLetter = _logic.GetClosingLetter(lastKey, next);
            if (!string.IsNullOrEmpty(closingLetter))
            {
                AvalonEditor.Document.Insert(AvalonEditor.CaretOffset, closingLetter);
                // The insert leaves the caret after the new text. Stepping back one place puts it
                // before a one-letter closing mark, so typing continues inside the pair.
                AvalonEditor.CaretOffset--;
            }

            // Clearing the key means later text changes that did not come from typing, such as a
            // paste, undo or an insert made in code, find no key here.
            lastKey = null;
        }

        /// <summary>
        /// Returns the character num places before the caret, or "" when the caret is closer than
        /// num to the start. With text "&lt;di" and the caret at 3, LetterBeforeCaret(1) is "i"
        /// and (2) is "d".
        /// </summary>
        private string LetterBeforeCaret(int num)
        {
            string prev = "";
            int currentPos = AvalonEditor.CaretOffset;
            if (currentPos >= num)
                prev = AvalonEditor.Text.Substring(currentPos - num, 1);

            return prev;
        }


        /// <summary>
        /// Holds the text of the last keyboard input. It is set before the text reaches the
        /// document, and the TextChanged that follows reads it and clears it.
        /// </summary>
        private string lastKey;
        private void AvalonEditor_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            lastKey = e.Text;
        }

        private void textEditor_TextArea_TextEntered(object sender, TextCompositionEventArgs e)
        {
            // With no window open, the null-propagated count compares as false, so nothing is
            // closed.
            if (completionWindow?.CompletionList.ListBox.Items.Count <= 0) { completionWindow?.Close(); }
        }

        private void TextView_ScrollOffsetChanged(object sender, EventArgs e)
        {
            UpdatePreview(false);
        }

        /// <summary>
        /// KeyUp runs after Enter has already split the line, so the caret stands on the new line
        /// and the line before it is the one just left.
        /// </summary>
        private void AvalonEditor_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == System.Windows.Input.Key.Return)
            {
                // Enter that chose a completion entry made no new line: text then stands before
                // the caret on its line, and no list or quote is continued.
                DocumentLine line = AvalonEditor.Document.GetLineByOffset(AvalonEditor.CaretOffset);
                if (AvalonEditor.Document.GetText(line.Offset, AvalonEditor.CaretOffset - line.Offset).Trim() == "")
                {
                    HandleReturn();
                }
            }
        }


        /// <summary>
        /// The line before the caret is the item that was just finished, and its first character
        /// selects the case. Checks for an empty item come before the checks that continue a list.
        /// An item with only a marker therefore ends the list, and an item with text adds a marker
        /// to the new line.
        /// </summary>
        private void HandleReturn()
        {
            var selectionStart = AvalonEditor.CaretOffset;
            DocumentLine line = AvalonEditor.Document.GetLineByOffset(selectionStart);
            DocumentLine prevLine = line.PreviousLine;

            if (prevLine != null)
            {
                var previousLine = AvalonEditor.Document.GetText(prevLine.Offset, prevLine.Length);
                if (previousLine.Length > 0)
                {
                    //unordered list - remove empty item on enter
                    if (previousLine == MarkdownConsts.UNNUMBERED)
                    {
                        // Only the marker's text is removed. The line break stays, so a blank line
                        // ends the list and the caret remains on the new line.
                        AvalonEditor.Document.Remove(prevLine.Offset, prevLine.Length);
                        return;
                    }
                    //unordered list - enter new item on enter
                    string first = previousLine.Substring(0, 1);
                    // The number of an ordered list item, of at most nine digits.
                    string number = new string(previousLine.TakeWhile(char.IsDigit).Take(9).ToArray());
                    // A finished bullet item with text gets the same bullet marker placed at the
                    // start of the new line.
                    if (first == MarkdownConsts.UNNUMBERED.Trim())
                    {
                        AvalonEditor.Document.Insert(line.Offset, MarkdownConsts.UNNUMBERED);
                        return;
                    }

                    //ordered list - remove empty item on enter
                    if (first.All(char.IsDigit))
                    {
                        // For the line "3" followed only by the ORDERED marker, the number is "3",
                        // and the whole line equals "3" plus ORDERED, so the empty item is
                        // removed. Any text after the marker breaks the equality.
                        var tempOrdered = number + MarkdownConsts.ORDERED;
                        if (previousLine == tempOrdered)
                        {
                            AvalonEditor.Document.Remove(prevLine.Offset, prevLine.Length);
                            return;
                        }
                    }

                    //quote - remove empty item on enter
                    if(previousLine == MarkdownConsts.QUOTE)
                    {
                        // A quote line that holds only the quote marker ends the quote block.
                        AvalonEditor.Document.Remove(prevLine.Offset, prevLine.Length);
                        return;
                    }

                    //quote - enter new item on enter
                    if (first == MarkdownConsts.QUOTE.Trim())
                    {
                        // A quote line with text puts a quote marker at the start of the new line.
                        AvalonEditor.Document.Insert(line.Offset, MarkdownConsts.QUOTE);
                        return;
                    }

                    //ordered list - enter new item on enter
                    if (first.All(char.IsDigit))
                    {
                        // The first character is known to be a digit, so the conversion cannot
                        // fail. For example, "3. item" continues with "4. ", "10. item" with "11. ".
                        int numericValue = Convert.ToInt32(number);
                        // The nine-digit cap keeps the number inside int range: 999999999 plus one
                        // still fits.
                        numericValue++;
                        AvalonEditor.Document.Insert(line.Offset, numericValue + MarkdownConsts.ORDERED);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+Space opens completion by hand. The window starts at the caret, because no letter
        /// has been typed yet.
        /// </summary>
        private void AvalonEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Control &&
                        e.Key == System.Windows.Input.Key.Space)
            {
                string prevChar = LetterBeforeCaret(1);

                // A "<" directly before the caret offers tag names. A space inside a known tag
                // offers that tag's attributes. A caret right after =" offers the attribute's
                // values.
                if (prevChar == "<")  //HTML Tag Beginning
                    ShowCompletionWindowForHTMLTags(false);
                else if (IsWithinHTMLTag() && prevChar == " ")
                    ShowCompletionWindowForAttributes(false);
                else if (IsAttributeValueBeginning(false))
                {
                    ShowCompletionWindowForAttributesValues(false);
                }

                // Ctrl+Space is always consumed, so no space is typed even when no window opens.
                e.Handled = true;
            }
        }

        private void AvalonEditor_MouseHover(object sender, MouseEventArgs e)
        {
            var hoverPosition = AvalonEditor.GetPositionFromPoint(e.GetPosition(AvalonEditor));
            // A null position means the pointer is not over any text.
            if (hoverPosition == null) return;

            var hoveredLine = AvalonEditor.Document.GetLineByNumber(hoverPosition.Value.Line);
            var textOfHoveredLine = AvalonEditor.Document.GetText(hoveredLine.Offset, hoveredLine.Length);

            var currentChar = hoverPosition.Value.Location;
            // Column is 1-based, so Column - 1 is the index of the character under the pointer.
            // The loop walks left to find the "!" that starts an image link.
            for (var i = currentChar.Column - 1; i >= 0; i--)
            {
                // The length check skips columns that lie past the end of the line.
                if (textOfHoveredLine.Length > i && textOfHoveredLine[i] == '!')
                {
                    // The file name is resolved relative to the document's save path.
                    var regex = MarkdownEditorHelper.ImageLinkRegex;
                    // The regex is run on the text from the "!" onward, so the file name comes
                    // from the link that begins there.
                    textOfHoveredLine = textOfHoveredLine.Substring(i);
                    var imageFilename = regex.Match(textOfHoveredLine).Groups["filename"].Value;

                    var savePath = _logic.GetSavePath();
                    savePath = System.IO.Path.Combine(savePath, imageFilename);
                    // A missing file ends the hover without showing a tooltip.
                    if (!File.Exists(savePath)) break;

                    
                    var bitmap = new BitmapImage();
                    var stream = File.OpenRead(savePath);
                    try
                    {
                        bitmap.BeginInit();
                        // OnLoad decodes the whole image during EndInit. This lets the finally
                        // block close the stream at once without losing the image.
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        bitmap.StreamSource = stream;
                        bitmap.EndInit();
                    }
                    catch (Exception ex) when (ex is NotSupportedException || ex is FileFormatException)
                    {
                        // A file that is no image that can be read shows no preview.
                        break;
                    }
                    finally
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                    // The tooltip is sized from the converted bitmap, so it matches the size shown
                    // after the DPI conversion.
                    var targetBitmap = DAControls.ImageUtils.ConvertBitmapTo96DPI(bitmap);

                    // The editor's own ToolTip takes the place of the field's first instance, so
                    // MouseHoverStopped closes the tooltip that was actually opened.
                    toolTip = (ToolTip)AvalonEditor.ToolTip;
                    toolTip.PlacementTarget = this;
                    toolTip.Width = targetBitmap.Width;
                    toolTip.Height = targetBitmap.Height;

                    TooltipImage.Source = targetBitmap;
                    toolTip.IsOpen = true;
                    // Only the nearest "!" to the left of the pointer is tried. The loop stops
                    // whether or not an image was shown.
                    break;
                }
            }
        }

        /// <summary>
        /// Closed by MouseHoverStopped. It is replaced by the editor's tooltip on the first image
        /// hover.
        /// </summary>
        System.Windows.Controls.ToolTip toolTip = new System.Windows.Controls.ToolTip();

        /// <summary>
        /// Clearing the source drops the reference to the last bitmap shown.
        /// </summary>
        private void AvalonEditor_MouseHoverStopped(object sender, MouseEventArgs e)
        {
            toolTip.IsOpen = false;

            TooltipImage.Source = null;
        }

        private void AvalonEditor_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            e.Handled = false;


        }

        private void ToolTip_ToolTipClosing(object sender, ToolTipEventArgs e)
        {
        }

        /// <summary>
        /// The context menu items reuse the main form's toolbar handlers and pass null for the
        /// sender and the arguments.
        /// </summary>
        private void ContextItemCopy_Click(object sender, RoutedEventArgs e)
        {
            _control.ButtonCopy_Click(null, null);
        }

        private void ContextItemCut_Click(object sender, RoutedEventArgs e)
        {
            _control.ButtonCut_Click(null, null);
        }

        private void ContextItemPaste_Click(object sender, RoutedEventArgs e)
        {
            _control.ButtonPaste_Click(null, null);
        }

        private void ContextItemInsertImage_Click(object sender, RoutedEventArgs e)
        {
            _control.ButtonInsertPic_Click(null, null);
        }

        private void ContextItemInsertLink_Click(object sender, RoutedEventArgs e)
        {
            _control.ButtonInsertLink_Click(null, null);
        }

        private void ContextItemSelectAll_Click(object sender, RoutedEventArgs e)
        {
            AvalonEditor.SelectAll();
        }


        /// <summary>
        /// The open completion window, or null when none is open. Each window's Closed handler sets
        /// it back to null.
        /// </summary>
        CompletionWindow completionWindow = null;
 
        /// <summary>
        /// Set as a side effect of IsWithinHTMLTag, and read by the attribute list and by
        /// GetSourcesFiles.
        /// </summary>
        AutoFillHTMLTag currentHTMLTag = null;
        /// <summary>
        /// Set as a side effect of IsAttributeValueBeginning, and read by the value list and by
        /// GetSourcesFiles.
        /// </summary>
        AutoFillHTMLAttribute currentAttr = null;

        /// <summary>
        /// Runs after every text change. The first case that matches wins, in this order: a tag
        /// name after "&lt;", an attribute name after a space inside a tag, then a value after =".
        /// </summary>
        private void AutoHTMLCompletion()
        {
            if (IsHTMLTagBeginning())
            {
                ShowCompletionWindowForHTMLTags(true);
            }                
            else if (IsAttributeBeginning())
            {
                ShowCompletionWindowForAttributes(true);
            }                
            else if (IsAttributeValueBeginning(true))
            {
                ShowCompletionWindowForAttributesValues(true);
            }                
        }

        private void ShowCompletionWindowForHTMLTags(bool isFirstLetterEntered)
        {
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);

            // When a letter has just been typed, the window's start moves back over it. For "<d",
            // the window covers "d", filters on it, and replaces it with the chosen tag.
            if(isFirstLetterEntered)
                completionWindow.StartOffset--;

            FillCompletionListWithHTMLTagsData();
            completionWindow.CompletionList.EmptyTemplate = null;

            try
            {
                completionWindow.Show();
                completionWindow.Closed += delegate
                {
                    completionWindow = null;
                };
            }
            catch (Exception)
            {
            }
        }

        private void ShowCompletionWindowForAttributes(bool isFirstLetterEntered)
        {
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);

            if (isFirstLetterEntered)
                completionWindow.StartOffset--;

            // This relies on the IsWithinHTMLTag call that ran just before to set currentHTMLTag.
            // When that field is null, the list stays empty.
            FillCompletionListAttributeData(currentHTMLTag);
            completionWindow.CompletionList.EmptyTemplate = null;

            try
            {
                completionWindow.Show();
                completionWindow.Closed += delegate
                {
                    completionWindow = null;
                };
            }
            catch (Exception)
            {
            }
        }

        private void ShowCompletionWindowForAttributesValues(bool isFirstLetterEntered)
        {
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);

            if (isFirstLetterEntered)
                completionWindow.StartOffset--;

            // This relies on the IsAttributeValueBeginning call that ran just before to set
            // currentAttr and refresh its file values.
            FillCompletionListValueData(currentAttr);
            completionWindow.CompletionList.EmptyTemplate = null;
            
            try
            {
                completionWindow.Show();
                completionWindow.Closed += delegate
                {
                    completionWindow = null;
                };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The two characters before the caret must be "&lt;" followed by a letter or "!". For "a
        /// &lt;d" with the caret at 4, the pair is "&lt;d", which is a tag beginning. Near the
        /// start of the text the pair is shorter than two, so the result is false.
        /// </summary>
        private bool IsHTMLTagBeginning()
        {
            bool result = false;
            string twoChars = LetterBeforeCaret(2) + LetterBeforeCaret(1);
            if (!string.IsNullOrWhiteSpace(twoChars) && twoChars.Length >= 2)
            {
                string first = twoChars.Substring(0, 1);
                string second = twoChars.Substring(1, 1);

                if (first == "<" && (Char.IsLetter(second[0]) || second == "!"))
                    result = true;
            }
            return result;
        }

        private bool IsAttributeBeginning()
        {
            bool result = false;


            string prevChar = LetterBeforeCaret(1);
            // The space test needs at least two characters before the caret, so prevChar is never
            // empty when IsLetter reads its first character.
            if (LetterBeforeCaret(2) == " " && char.IsLetter(prevChar, 0))
            {
                result = IsWithinHTMLTag();
            }

            return result;
        }

        /// <summary>
        /// Scans left from the caret for at most 500 characters. A "&gt;" means the caret is
        /// outside a tag, so the scan stops with false. At each "&lt;", the characters after it are
        /// read as a tag name. The first name found in the catalogue is stored in currentHTMLTag,
        /// and the result is true. In "&lt;img s" the scan reaches "&lt;" and reads "img".
        /// </summary>
        private bool IsWithinHTMLTag()
        {
            bool result = false;
            string currChar = "";
            int cnt = 0;
            for (int i = AvalonEditor.CaretOffset; i > 0; i--)
            {
                cnt++;
                currChar = AvalonEditor.Text.Substring(i - 1, 1);
                if (cnt > 500 || currChar == ">") break; //maximum attribute search limit = attempt 500 open/close tags

                if (currChar == "<")
                {
                    string currChar1 = "";
                    string htmltag = "";
                    // The name ends at a space, near the end of the text, or after 15 characters,
                    // whichever comes first.
                    for (int j = i; j < i + 15; j++)   //get first chars either till size of 15 or to whitespace on long html tags
                    {
                        if (j + 1 >= AvalonEditor.Text.Length)
                            break;

                        currChar1 = AvalonEditor.Text.Substring(j, 1);

                        if (currChar1 == " ")
                            break;

                        htmltag = htmltag + currChar1;
                    }

                    // An unknown name sets currentHTMLTag to null, and the scan goes on to an
                    // earlier "<".
                    currentHTMLTag = autoFillTags.ListOfHTMLTags.Find(e => e.Tag == htmltag);
                    if (currentHTMLTag != null)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        private bool IsAttributeValueBeginning(bool isFirstLetterEntered)
        {
            bool result = false;
            string currChar = "";
            int cnt = 0;

            // A typed letter adds one character after =". With addExtra = -1 (Ctrl+Space), the
            // same test looks one place closer to the caret.
            int addExtra = 0;
            if (!isFirstLetterEntered)
                addExtra = -1;

            // When typing, the three characters before the caret must be =" plus the new letter.
            // When opened by hand, the two characters before the caret must be =". The caret must
            // also be inside a known tag.
            if (LetterBeforeCaret(3+ addExtra) == "=" && LetterBeforeCaret(2+ addExtra) == "\"" && IsWithinHTMLTag())
            {
                // The scan starts so that its first read is the "=". For '<img src="x' with the
                // caret at c, it reads "=", "c", "r", "s", and then the space at c-7.
                for (int i = AvalonEditor.CaretOffset - 2 - addExtra; i > 0; i--)
                {
                    cnt++;

                    currChar = AvalonEditor.Text.Substring(i - 1, 1);
                    // Attribute names longer than the 25-step window are never found.
                    if (cnt > 25) break; //max attribute search length

                    if (currChar == " ")
                    {
                        // At the space, cnt is 5 in that example. Substring(c-6, 3) skips the
                        // space and leaves out the "=" and the last step, giving "src".
                        string attr = AvalonEditor.Text.Substring(i, cnt - 2);

                        Console.WriteLine("Attribute: " + attr);

                        // Each space inside the window is tried. A name that is not in the
                        // catalogue leaves currentAttr null, and the scan continues leftward.
                        currentAttr = autoFillTags.ListOfHTMLAttributes.Find(e => e.Tag == attr);

                        if (currentAttr != null)
                        {
                            // File-based values are refreshed before the count check, so an
                            // attribute whose only values are files can still open the list.
                            GetSourcesFiles();

                            if (currentAttr.ValueList.Count > 0)
                            {
                                result = true;
                                break;
                            }
                        }

                    }
                }



            }

            return result;
        }


        /// <summary>
        /// Only tags that belong inside a document body are offered. The head, body, html and
        /// !DOCTYPE entries are left out.
        /// </summary>
        private void FillCompletionListWithHTMLTagsData()
        {
            if (completionWindow != null)
            {
                List<AutoFillHTMLTag> ListOfHTMLTags = autoFillTags.ListOfHTMLTags;
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                foreach (var completionData in ListOfHTMLTags)
                {
                    if (completionData.Tag != "head" && completionData.Tag != "body" && completionData.Tag != "html" && completionData.Tag != "!DOCTYPE")
                    {
                        var cData = new AutoFillData(completionData);
                        // Each entry reports its insertion back, so OnAutoFillCompleted can close
                        // the window and place the caret.
                        cData.AutoFillCompleted += OnAutoFillCompleted;
                        data.Add(cData);
                    }
                }
            }
        }

        private void FillCompletionListAttributeData(AutoFillHTMLTag autoFillHTML)
        {
            if (completionWindow != null && autoFillHTML != null)
            {
                List<AutoFillHTMLAttribute> ListOfHTMLAttributes = autoFillHTML.AttributeList;
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                foreach (var completionData in ListOfHTMLAttributes)
                {
                    var cData = new AutoFillData(completionData);
                    cData.AutoFillCompleted += OnAutoFillCompleted;
                    data.Add(cData);
                }
            }
        }


        private void FillCompletionListValueData(AutoFillHTMLAttribute autoFillAttribute)
        {
            if (completionWindow != null && autoFillAttribute != null)
            {
                List<AutoFillAttributeValue> ListOfAttributeValues = autoFillAttribute.ValueList;
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                foreach (var completionData in ListOfAttributeValues)
                {
                    var cData = new AutoFillData(completionData);
                    cData.AutoFillCompleted += OnAutoFillCompleted;
                    data.Add(cData);
                }

            }
        }

        /// <summary>
        /// Lists files in the current save folder and keeps those that fit the tag and attribute
        /// pair. The attribute is shared by all tags, so the file names offered before are
        /// dropped first. The value list is replaced only when at least one file matches;
        /// otherwise its fixed values stay.
        /// </summary>
        private void GetSourcesFiles()
        {
            currentAttr.ValueList.RemoveAll(v => v.TagType == TagType.Image);
            // The folder comes from the main form's current editor, not from this editor's logic.
            List<string> files = MarkdownEditorHelper.ReadFilesFromPath(this._control.UiLogic.GetCurrentEditor().Logic.GetSavePath());
            if (files.Count > 0)
            {
                // Every entry built below is tagged TagType.Image, whatever kind of file it is.
                // That tag is what lets the RemoveAll above drop them all on the next call.
                var autoFillAttributeValue = new List<AutoFillAttributeValue>(files.Count);
                //Tag=src is for video, source, audio and img tag.
                if (
                        (
                            (currentHTMLTag.Tag == "img" && currentAttr.Tag == "src")
                            || (currentHTMLTag.Tag == "input" && currentAttr.Tag == "src")
                            || (currentAttr.Tag == "poster" || currentAttr.Tag == "srcset")
                        ) && files.Count > 0
                   )
                {
                    // Reached for src on img or input, or for poster or srcset on any tag. Only
                    // image files are offered.
                    foreach (var file in files)
                    {
                        if (FileSystem.IsImage(file))
                        {
                            AutoFillAttributeValue val = new AutoFillAttributeValue(file, TagType.Image, "");
                            autoFillAttributeValue.Add(val);
                        }
                    }
                }
                else if(currentHTMLTag.Tag == "audio" && currentAttr.Tag == "src")
                {                    
                    // For src on audio, only audio files are offered.
                    foreach (var file in files)
                    {
                        if (FileSystem.IsAudio(file))
                        {
                            AutoFillAttributeValue val = new AutoFillAttributeValue(file, TagType.Image, "");
                            autoFillAttributeValue.Add(val);
                        }
                    }
                    
                }
                else if (currentHTMLTag.Tag == "video" && currentAttr.Tag == "src")
                {
                    // For src on video, only video files are offered.
                    foreach (var file in files)
                    {
                        if (FileSystem.IsVideo(file))
                        {
                            AutoFillAttributeValue val = new AutoFillAttributeValue(file, TagType.Image, "");
                            autoFillAttributeValue.Add(val);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "source" && currentAttr.Tag == "src")
                {
                    // For src on source, both video and audio files are offered.
                    foreach (var file in files)
                    {
                        if (FileSystem.IsVideo(file) || FileSystem.IsAudio(file))
                        {
                            AutoFillAttributeValue val = new AutoFillAttributeValue(file, TagType.Image, "");
                            autoFillAttributeValue.Add(val);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "a" && currentAttr.Tag == "href")
                {
                    // For href on a link, every file in the folder is offered, whatever its type.
                    foreach (var file in files)
                    {
                        AutoFillAttributeValue val = new AutoFillAttributeValue(file, TagType.Image, "");
                        autoFillAttributeValue.Add(val);
                    }
                }
                // When nothing matched, the list is left as it was, so only the old file entries
                // removed above are gone.
                if (autoFillAttributeValue?.Count > 0)
                {
                    currentAttr.ValueList.Clear();
                    currentAttr.ValueList.AddRange(autoFillAttributeValue);
                }
                    
            }
        }

        private void CompletionWindowClose()
        {
            completionWindow?.Close();
        }

        private void OnAutoFillCompleted(object sender, AutoFillEventArgs e)
        {
            completionWindow?.Close();
            // The caret stands just after the inserted text. Subtracting that text's length
            // reaches its start, and CarretPos is then counted from there. For an inserted
            // 'href=""' of 7 characters with CarretPos 6, the caret lands between the quotes.
            AvalonEditor.CaretOffset = AvalonEditor.CaretOffset - e.CompletionText.Length + e.CarretPos;
        }
    }
    
}
