// Stand-in for the outside library AvalonEdit (ICSharpCode.AvalonEdit), which is not served. It holds only
// the types and members that the program's files call. The text model does the real work: the document's
// text, insert, remove, get text, lines by offset and by number, offset/location conversion, selection,
// caret, cut/copy/paste/select all, undo groups and the change events. TextEditor shows the text in a WPF
// TextBox inside the TextArea and keeps both in step: the user's edits come into the document as the
// changed range, the TextBox's caret, selection and scroll position come into the model, and what the
// program sets shows in the TextBox. Ctrl+V and Paste pass the TextArea's Paste binding, file drags pass
// through the TextBox, typing raises TextEntered, resting the mouse raises MouseHover, and the completion
// window is a popup list at the caret. Ctrl+Z undoes the document's changes; the TextBox keeps no undo.
// The TextView behind the clear TextBox draws the background renderers, with rectangles from the
// TextBox's character positions. Syntax highlighting is a plain stand-in: nothing is coloured.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using System.Xml;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Rendering;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]
[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit.Editing")]
[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit.Rendering")]

namespace ICSharpCode.AvalonEdit
{
    /// <summary>
    /// A position in the text view: line and column, both counted from 1.
    /// </summary>
    public struct TextViewPosition
    {
        public TextViewPosition(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; set; }

        public int Column { get; set; }

        public TextLocation Location => new TextLocation(Line, Column);
    }

    /// <summary>
    /// Options of the editor.
    /// </summary>
    public class TextEditorOptions
    {
        public bool AllowScrollBelowDocument { get; set; }
    }

    /// <summary>
    /// The editor's routed commands.
    /// </summary>
    public static class AvalonEditCommands
    {
        public static readonly RoutedCommand IndentSelection = new RoutedCommand("IndentSelection", typeof(TextEditor));
    }

    /// <summary>
    /// The text editor control.
    /// </summary>
    public class TextEditor : Control
    {
        private readonly DispatcherTimer _hoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
        private Point _mousePosition;
        private bool _hovering;
        // The change that the TextBox made is coming into the document; the TextBox is not written back.
        private bool _fromBox;
        // The TextBox is being changed from the model; its events are not read back.
        private bool _updatingBox;

        public TextEditor()
        {
            TextArea = new TextArea(new TextDocument());
            TextBox box = TextArea.Box;
            TextArea.Document.Changed += (s, e) =>
            {
                if (_fromBox)
                {
                    _fromBox = false;
                    ReadSelection();
                }
                else
                {
                    _updatingBox = true;
                    box.Select(e.Offset, e.RemovedText.Length);
                    box.SelectedText = e.InsertedText;
                    _updatingBox = false;
                }
                ShowSelection();
            };
            TextArea.Document.TextChanged += (s, e) => TextChanged?.Invoke(this, EventArgs.Empty);
            box.TextChanged += (s, e) =>
            {
                if (_updatingBox)
                {
                    return;
                }
                // Only the changed range is replaced: the common start and end stay, and the start
                // is kept at or before the caret, so that the caret and undo follow the edit.
                string old = Document.Text;
                string now = box.Text;
                if (old == now)
                {
                    return;
                }
                int start = 0;
                while (start < old.Length && start < now.Length && old[start] == now[start])
                {
                    start++;
                }
                start = Math.Max(0, Math.Min(start, box.CaretIndex - Math.Max(0, now.Length - old.Length)));
                int end = 0;
                while (end < old.Length - start && end < now.Length - start && old[old.Length - 1 - end] == now[now.Length - 1 - end])
                {
                    end++;
                }
                _fromBox = true;
                TextArea.ReadingBox = true;
                Document.Replace(start, old.Length - start - end, now.Substring(start, now.Length - start - end));
            };
            box.SelectionChanged += (s, e) =>
            {
                if (_updatingBox || box.Text.Length != Document.TextLength)
                {
                    return;
                }
                TextArea.ReadingBox = true;
                ReadSelection();
            };
            TextArea.Caret.PositionChanged += (s, e) => ShowSelection();
            TextArea.SelectionChanged += (s, e) => ShowSelection();
            // The TextBox shows this control's context menu instead of its own.
            box.SetBinding(ContextMenuProperty, new System.Windows.Data.Binding(nameof(ContextMenu)) { Source = this });

            // The TextBox refuses file drags; they go on to the handlers of this control.
            DragEventHandler fileDrag = (s, e) =>
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effects = DragDropEffects.Copy;
                    e.Handled = false;
                }
            };
            box.AddHandler(DragEnterEvent, fileDrag, true);
            box.AddHandler(DragOverEvent, fileDrag, true);
            box.AddHandler(DropEvent, fileDrag, true);

            _hoverTimer.Tick += (s, e) =>
            {
                _hoverTimer.Stop();
                _hovering = true;
                MouseHover?.Invoke(this, new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount));
            };
            AddHandler(MouseMoveEvent, new MouseEventHandler((s, e) =>
            {
                var position = e.GetPosition(this);
                if (position != _mousePosition)
                {
                    _mousePosition = position;
                    StopHover(e);
                    _hoverTimer.Start();
                }
            }), true);
            MouseLeave += (s, e) => StopHover(e);

            AddVisualChild(TextArea);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => TextArea;

        protected override Size MeasureOverride(Size constraint)
        {
            TextArea.Measure(constraint);
            return TextArea.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            TextArea.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        /// <summary>
        /// Focus given to the editor goes on to its text.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
            {
                TextArea.Box.Focus();
            }
        }

        private void StopHover(MouseEventArgs e)
        {
            _hoverTimer.Stop();
            if (_hovering)
            {
                _hovering = false;
                MouseHoverStopped?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Takes the TextBox's selection and caret into the model, then lets the model be shown again.
        /// </summary>
        private void ReadSelection()
        {
            TextArea.Select(TextArea.Box.SelectionStart, TextArea.Box.SelectionLength);
            TextArea.Caret.Offset = TextArea.Box.CaretIndex;
            TextArea.ReadingBox = false;
        }

        /// <summary>
        /// Shows the model's caret and selection in the TextBox, once the TextBox holds the same text.
        /// </summary>
        private void ShowSelection()
        {
            if (TextArea.ReadingBox || TextArea.Box.Text.Length != Document.TextLength)
            {
                return;
            }
            _updatingBox = true;
            if (SelectionLength > 0)
            {
                TextArea.Box.Select(SelectionStart, SelectionLength);
            }
            else
            {
                TextArea.Box.Select(CaretOffset, 0);
            }
            _updatingBox = false;
        }

        public event EventHandler TextChanged;

        public event MouseEventHandler MouseHover;

        public event MouseEventHandler MouseHoverStopped;

        public TextArea TextArea { get; }

        public TextDocument Document
        {
            get { return TextArea.Document; }
        }

        public TextEditorOptions Options { get; } = new TextEditorOptions();

        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public bool ShowLineNumbers { get; set; }

        public string Text
        {
            get { return Document.Text; }
            set
            {
                Document.Text = value ?? "";
                TextArea.Select(0, 0);
            }
        }

        public int CaretOffset
        {
            get { return TextArea.Caret.Offset; }
            set { TextArea.Caret.Offset = value; }
        }

        public int SelectionStart
        {
            get { return TextArea.SelectionStart; }
            set { TextArea.Select(value, SelectionLength); }
        }

        public int SelectionLength
        {
            get { return TextArea.SelectionLength; }
            set { TextArea.Select(SelectionStart, value); }
        }

        /// <summary>
        /// The selected text; setting it replaces the selection.
        /// </summary>
        public string SelectedText
        {
            get { return Document.GetText(SelectionStart, SelectionLength); }
            set
            {
                int start = SelectionStart;
                Document.Replace(start, SelectionLength, value ?? "");
                TextArea.Select(start, (value ?? "").Length);
            }
        }

        public void SelectAll()
        {
            TextArea.Select(0, Document.TextLength);
        }

        public void Copy()
        {
            if (SelectionLength > 0)
            {
                Clipboard.SetText(SelectedText);
            }
        }

        public void Cut()
        {
            Copy();
            SelectedText = "";
        }

        /// <summary>
        /// Runs the TextArea's Paste command, so its bindings see the paste first.
        /// </summary>
        public void Paste()
        {
            if (ApplicationCommands.Paste.CanExecute(null, TextArea))
            {
                ApplicationCommands.Paste.Execute(null, TextArea);
            }
        }

        public void ScrollToLine(int line)
        {
            if (TextArea.Box.LineCount > 0)
            {
                TextArea.Box.ScrollToLine(Math.Max(0, Math.Min(line - 1, TextArea.Box.LineCount - 1)));
            }
        }

        public void ScrollToVerticalOffset(double offset)
        {
            TextArea.Box.ScrollToVerticalOffset(offset);
        }

        /// <summary>
        /// The text position under a point of the control; null outside the text.
        /// </summary>
        public TextViewPosition? GetPositionFromPoint(Point point)
        {
            int index = TextArea.Box.GetCharacterIndexFromPoint(TranslatePoint(point, TextArea.Box), false);
            if (index < 0)
            {
                return null;
            }
            var location = Document.GetLocation(index);
            return new TextViewPosition(location.Line, location.Column);
        }

    }
}

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// A range of the document.
    /// </summary>
    public interface ISegment
    {
        int Offset { get; }

        int Length { get; }

        int EndOffset { get; }
    }

    /// <summary>
    /// A line and column, both counted from 1.
    /// </summary>
    public struct TextLocation
    {
        public TextLocation(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; }

        public int Column { get; }
    }

    /// <summary>
    /// One line of the document.
    /// </summary>
    public class DocumentLine : ISegment
    {
        private readonly TextDocument _document;

        internal DocumentLine(TextDocument document, int lineNumber, int offset, int length, int delimiterLength)
        {
            _document = document;
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
            DelimiterLength = delimiterLength;
        }

        public int LineNumber { get; }

        public int Offset { get; }

        /// <summary>
        /// The length without the line break.
        /// </summary>
        public int Length { get; }

        public int DelimiterLength { get; }

        public int TotalLength => Length + DelimiterLength;

        public int EndOffset => Offset + Length;

        public DocumentLine PreviousLine => LineNumber > 1 ? _document.GetLineByNumber(LineNumber - 1) : null;

        public DocumentLine NextLine => LineNumber < _document.LineCount ? _document.GetLineByNumber(LineNumber + 1) : null;
    }

    /// <summary>
    /// A change of the document: what was removed and inserted at an offset.
    /// </summary>
    public class DocumentChangeEventArgs : EventArgs
    {
        public DocumentChangeEventArgs(int offset, string removedText, string insertedText)
        {
            Offset = offset;
            RemovedText = removedText;
            InsertedText = insertedText;
        }

        public int Offset { get; }

        public string RemovedText { get; }

        public string InsertedText { get; }
    }

    /// <summary>
    /// The text of the editor, its lines and its undo stack.
    /// </summary>
    public class TextDocument
    {
        private readonly StringBuilder _text = new StringBuilder();
        private List<DocumentLine> _lines;
        private int _updates;
        private bool _changed;
        private bool _raising;

        public TextDocument()
        {
            UndoStack = new UndoStack(this);
        }

        public event EventHandler<DocumentChangeEventArgs> Changed;

        /// <summary>
        /// Raised after a change once the updates have ended, and never inside itself: a change made
        /// while its handlers run raises it once more after they return.
        /// </summary>
        internal event EventHandler TextChanged;

        public UndoStack UndoStack { get; }

        public string Text
        {
            get { return _text.ToString(); }
            set
            {
                Replace(0, _text.Length, value ?? "");
                UndoStack.ClearAll();
            }
        }

        public int TextLength => _text.Length;

        internal int LineCount => Lines.Count;

        internal IList<DocumentLine> Lines
        {
            get
            {
                if (_lines == null)
                {
                    _lines = new List<DocumentLine>();
                    int start = 0;
                    for (int i = 0; i <= _text.Length; i++)
                    {
                        if (i == _text.Length)
                        {
                            _lines.Add(new DocumentLine(this, _lines.Count + 1, start, i - start, 0));
                        }
                        else if (_text[i] == '\r' || _text[i] == '\n')
                        {
                            int delimiter = _text[i] == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n' ? 2 : 1;
                            _lines.Add(new DocumentLine(this, _lines.Count + 1, start, i - start, delimiter));
                            i += delimiter - 1;
                            start = i + 1;
                        }
                    }
                }
                return _lines;
            }
        }

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        public void Remove(int offset, int length)
        {
            Replace(offset, length, "");
        }

        public void Replace(int offset, int length, string text)
        {
            if (offset < 0 || length < 0 || offset + length > _text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }
            if (length == 0 && string.IsNullOrEmpty(text))
            {
                return;
            }
            string removed = _text.ToString(offset, length);
            _text.Remove(offset, length);
            _text.Insert(offset, text ?? "");
            _lines = null;
            var change = new DocumentChangeEventArgs(offset, removed, text ?? "");
            UndoStack.Push(change);
            Changed?.Invoke(this, change);
            _changed = true;
            RaiseTextChanged();
        }

        private void RaiseTextChanged()
        {
            if (_updates > 0 || _raising)
            {
                return;
            }
            _raising = true;
            try
            {
                while (_changed)
                {
                    _changed = false;
                    TextChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            finally
            {
                _raising = false;
            }
        }

        public string GetText(int offset, int length)
        {
            return _text.ToString(offset, length);
        }

        public DocumentLine GetLineByNumber(int number)
        {
            return Lines[number - 1];
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            if (offset < 0 || offset > _text.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }
            return Lines.Last(l => l.Offset <= offset);
        }

        public TextLocation GetLocation(int offset)
        {
            var line = GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        public int GetOffset(TextLocation location)
        {
            var line = GetLineByNumber(location.Line);
            return line.Offset + Math.Min(Math.Max(location.Column, 1) - 1, line.Length);
        }

        /// <summary>
        /// Changes until EndUpdate are undone together and raise TextChanged once, at EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            _updates++;
            UndoStack.StartUndoGroup();
        }

        public void EndUpdate()
        {
            UndoStack.EndUndoGroup();
            _updates--;
            RaiseTextChanged();
        }
    }

    /// <summary>
    /// Undo and redo of the document's changes, in groups.
    /// </summary>
    public class UndoStack
    {
        private readonly TextDocument _document;
        private readonly List<List<DocumentChangeEventArgs>> _undo = new List<List<DocumentChangeEventArgs>>();
        private List<DocumentChangeEventArgs> _group;
        private int _groupDepth;
        private bool _continueLast;
        private bool _replaying;

        internal UndoStack(TextDocument document)
        {
            _document = document;
        }

        public void StartUndoGroup()
        {
            if (_groupDepth++ == 0)
            {
                _group = new List<DocumentChangeEventArgs>();
                _continueLast = false;
            }
        }

        /// <summary>
        /// Starts a group that joins the last one, so one Undo takes back both.
        /// </summary>
        public void StartContinuedUndoGroup(object groupDescriptor = null)
        {
            StartUndoGroup();
            if (_groupDepth == 1)
            {
                _continueLast = _undo.Count > 0;
            }
        }

        public void EndUndoGroup()
        {
            if (_groupDepth == 0 || --_groupDepth > 0)
            {
                return;
            }
            if (_group.Count > 0)
            {
                if (_continueLast)
                {
                    _undo[_undo.Count - 1].AddRange(_group);
                }
                else
                {
                    _undo.Add(_group);
                }
            }
            _group = null;
        }

        /// <summary>
        /// Takes back the last group as one update, so TextChanged is raised once.
        /// </summary>
        public void Undo()
        {
            if (_undo.Count == 0)
            {
                return;
            }
            var group = _undo[_undo.Count - 1];
            _undo.RemoveAt(_undo.Count - 1);
            _document.BeginUpdate();
            _replaying = true;
            for (int i = group.Count - 1; i >= 0; i--)
            {
                _document.Replace(group[i].Offset, group[i].InsertedText.Length, group[i].RemovedText);
            }
            _replaying = false;
            _document.EndUpdate();
        }

        internal void Push(DocumentChangeEventArgs change)
        {
            if (_replaying)
            {
                return;
            }
            if (_group != null)
            {
                _group.Add(change);
            }
            else
            {
                _undo.Add(new List<DocumentChangeEventArgs> { change });
            }
        }

        internal void ClearAll()
        {
            _undo.Clear();
        }
    }

    /// <summary>
    /// A range of text.
    /// </summary>
    public class TextSegment : ISegment
    {
        public int StartOffset { get; set; }

        public int EndOffset
        {
            get { return StartOffset + Length; }
            set { Length = value - StartOffset; }
        }

        public int Length { get; set; }

        int ISegment.Offset => StartOffset;
    }

    /// <summary>
    /// A collection of text ranges, ordered by their start.
    /// </summary>
    public class TextSegmentCollection<T> : Collection<T> where T : TextSegment
    {
        protected override void InsertItem(int index, T item)
        {
            int position = 0;
            while (position < Count && this[position].StartOffset <= item.StartOffset)
            {
                position++;
            }
            base.InsertItem(position, item);
        }
    }
}

namespace ICSharpCode.AvalonEdit.Editing
{
    /// <summary>
    /// The caret: an offset in the document.
    /// </summary>
    public class Caret
    {
        private readonly TextArea _area;
        private int _offset;

        internal Caret(TextArea area)
        {
            _area = area;
        }

        public event EventHandler PositionChanged;

        public int Offset
        {
            get { return _offset; }
            set
            {
                int offset = Math.Max(0, Math.Min(value, _area.Document.TextLength));
                if (offset != _offset)
                {
                    _offset = offset;
                    PositionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>
    /// The editing area: document, caret, selection and text view. It holds the TextBox that shows the
    /// text, so the TextBox's commands pass its command bindings.
    /// </summary>
    public class TextArea : ContentControl
    {
        private int _selectionStart;
        private int _selectionLength;

        public TextArea(TextDocument document)
        {
            Document = document;
            Caret = new Caret(this);
            // The TextBox's background is clear, so the TextView's drawing behind it shows. Its own undo is
            // off: Ctrl+Z undoes the document's changes.
            Box = new TextBox { AcceptsReturn = true, AcceptsTab = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Background = Brushes.Transparent, IsUndoEnabled = false };
            Box.CommandBindings.Add(new CommandBinding(ApplicationCommands.Undo, (s, e) => Document.UndoStack.Undo()));
            TextView = new TextView(document, Box);
            Content = new Grid { Children = { TextView, Box } };
            Focusable = false;
            document.Changed += (s, e) =>
            {
                // The caret and the selection's ends move with the change: a point at or after it
                // moves after the inserted text.
                int end = MovePoint(_selectionStart + _selectionLength, e);
                _selectionStart = MovePoint(_selectionStart, e);
                _selectionLength = end - _selectionStart;
                Caret.Offset = MovePoint(Caret.Offset, e);
            };
            Box.AddHandler(TextCompositionManager.TextInputEvent, new TextCompositionEventHandler((s, e) => TextEntered?.Invoke(this, e)), true);
            CommandBindings.Add(new CommandBinding(AvalonEditCommands.IndentSelection));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, (s, e) =>
            {
                int start = SelectionStart;
                string text = Clipboard.GetText();
                Document.Replace(start, SelectionLength, text);
                Select(start + text.Length, 0);
            }, (s, e) =>
            {
                e.CanExecute = Clipboard.ContainsText();
                e.Handled = true;
            }));
        }

        /// <summary>
        /// Raised with the text that the user typed, after it is in the document.
        /// </summary>
        public event TextCompositionEventHandler TextEntered;

        /// <summary>
        /// Raised when Select is called, even if the caret stays where it was.
        /// </summary>
        internal event EventHandler SelectionChanged;

        public TextDocument Document { get; }

        public Caret Caret { get; }

        public TextView TextView { get; }

        internal TextBox Box { get; }

        /// <summary>
        /// The TextBox's caret and selection are being read into the model, so they are not written back.
        /// </summary>
        internal bool ReadingBox { get; set; }

        /// <summary>
        /// The start of the selection; the caret when nothing is selected.
        /// </summary>
        internal int SelectionStart => _selectionLength > 0 ? _selectionStart : Caret.Offset;

        internal int SelectionLength => _selectionLength;

        /// <summary>
        /// Selects the range and puts the caret at its end.
        /// </summary>
        internal void Select(int start, int length)
        {
            _selectionStart = Math.Max(0, Math.Min(start, Document.TextLength));
            _selectionLength = Math.Max(0, Math.Min(length, Document.TextLength - _selectionStart));
            Caret.Offset = _selectionStart + _selectionLength;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private static int MovePoint(int offset, DocumentChangeEventArgs e)
        {
            if (offset < e.Offset)
            {
                return offset;
            }
            return offset < e.Offset + e.RemovedText.Length ? e.Offset + e.InsertedText.Length : offset - e.RemovedText.Length + e.InsertedText.Length;
        }
    }
}

namespace ICSharpCode.AvalonEdit.Rendering
{
    /// <summary>
    /// The layers a background renderer draws on.
    /// </summary>
    public enum KnownLayer
    {
        Background,
        Selection,
        Text,
        Caret
    }

    /// <summary>
    /// Draws behind the text of a text view.
    /// </summary>
    public interface IBackgroundRenderer
    {
        KnownLayer Layer { get; }

        void Draw(TextView textView, DrawingContext drawingContext);
    }

    /// <summary>
    /// The view of the document in the TextArea's TextBox: its scroll position, line height and the lines
    /// in view. It lies behind the TextBox, in the same place, and draws the background and the
    /// background renderers there, again when a layer is invalidated, on scrolling and on text changes.
    /// </summary>
    public class TextView : FrameworkElement
    {
        private readonly TextDocument _document;
        private readonly TextBox _box;
        private Vector _scrollOffset;

        internal TextView(TextDocument document, TextBox box)
        {
            _document = document;
            _box = box;
            ClipToBounds = true;
            box.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((s, e) => ScrollOffset = new Vector(box.HorizontalOffset, box.VerticalOffset)));
            document.Changed += (s, e) => Redraw();
        }

        public event EventHandler ScrollOffsetChanged;

        public IList<IBackgroundRenderer> BackgroundRenderers { get; } = new List<IBackgroundRenderer>();

        /// <summary>
        /// One line for each document line in view.
        /// </summary>
        public ReadOnlyCollection<VisualLine> VisualLines
        {
            get
            {
                var lines = new List<VisualLine>();
                int last = Math.Min(_box.GetLastVisibleLineIndex(), _document.LineCount - 1);
                for (int i = Math.Max(0, _box.GetFirstVisibleLineIndex()); i <= last; i++)
                {
                    lines.Add(new VisualLine(_document.GetLineByNumber(i + 1)));
                }
                return lines.AsReadOnly();
            }
        }

        public double DefaultLineHeight => _box.FontFamily.LineSpacing * _box.FontSize;

        public TextDocument Document => _document;

        /// <summary>
        /// The TextBox's scroll position; ScrollOffsetChanged is raised when it changes.
        /// </summary>
        public Vector ScrollOffset
        {
            get { return _scrollOffset; }
            private set
            {
                if (_scrollOffset != value)
                {
                    _scrollOffset = value;
                    Redraw();
                    ScrollOffsetChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public DocumentLine GetDocumentLineByVisualTop(double visualTop)
        {
            int number = (int)(visualTop / DefaultLineHeight) + 1;
            return _document.GetLineByNumber(Math.Max(1, Math.Min(number, _document.LineCount)));
        }

        public void InvalidateLayer(KnownLayer layer)
        {
            Redraw();
        }

        /// <summary>
        /// Draws again once the TextBox's layout is done, since the drawing reads its character positions.
        /// </summary>
        private void Redraw()
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(InvalidateVisual));
        }

        /// <summary>
        /// The rectangle of the text from start to end of one line, in this view's coordinates; empty
        /// when the TextBox has no layout for it.
        /// </summary>
        internal Rect GetRect(int start, int end)
        {
            Rect rect = _box.GetRectFromCharacterIndex(start);
            Rect last = _box.GetRectFromCharacterIndex(end);
            if (rect.IsEmpty || last.IsEmpty)
            {
                return Rect.Empty;
            }
            rect.Union(last);
            return _box.TransformToVisual(this).TransformBounds(rect);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(SystemColors.WindowBrush, null, new Rect(RenderSize));
            foreach (var renderer in BackgroundRenderers)
            {
                renderer.Draw(this, drawingContext);
            }
        }
    }

    /// <summary>
    /// Builds the geometry of text segments: a rectangle for each line in view that a segment covers.
    /// </summary>
    public class BackgroundGeometryBuilder
    {
        private readonly List<Rect> _rects = new List<Rect>();

        public bool AlignToMiddleOfPixels { get; set; }

        public double CornerRadius { get; set; }

        public void AddSegment(TextView textView, ISegment segment)
        {
            foreach (var visualLine in textView.VisualLines)
            {
                var line = visualLine.FirstDocumentLine;
                int start = Math.Max(segment.Offset, line.Offset);
                int end = Math.Min(segment.EndOffset, line.EndOffset);
                Rect rect = start < end ? textView.GetRect(start, end) : Rect.Empty;
                if (!rect.IsEmpty)
                {
                    if (AlignToMiddleOfPixels)
                    {
                        rect = new Rect(Math.Round(rect.X) + 0.5, Math.Round(rect.Y) + 0.5, Math.Round(rect.Width), Math.Round(rect.Height));
                    }
                    _rects.Add(rect);
                }
            }
        }

        /// <summary>
        /// The rectangles with rounded corners; null when no segment gave one.
        /// </summary>
        public Geometry CreateGeometry()
        {
            if (_rects.Count == 0)
            {
                return null;
            }
            var geometry = new GeometryGroup();
            foreach (var rect in _rects)
            {
                geometry.Children.Add(new RectangleGeometry(rect, CornerRadius, CornerRadius));
            }
            return geometry;
        }
    }

    /// <summary>
    /// A line as the view shows it.
    /// </summary>
    public class VisualLine
    {
        public VisualLine(DocumentLine firstDocumentLine)
        {
            FirstDocumentLine = firstDocumentLine;
            LastDocumentLine = firstDocumentLine;
        }

        public DocumentLine FirstDocumentLine { get; }

        public DocumentLine LastDocumentLine { get; }
    }

    /// <summary>
    /// What a visual line element is built in.
    /// </summary>
    public interface ITextRunConstructionContext
    {
        TextDocument Document { get; }

        TextView TextView { get; }

        VisualLine VisualLine { get; }

        TextRunProperties GlobalTextRunProperties { get; }
    }

    /// <summary>
    /// A piece of a visual line.
    /// </summary>
    public abstract class VisualLineElement
    {
        protected VisualLineElement(int visualLength, int documentLength)
        {
            VisualLength = visualLength;
            DocumentLength = documentLength;
        }

        public int VisualLength { get; }

        public int DocumentLength { get; }

        public abstract TextRun CreateTextRun(int startVisualColumn, ITextRunConstructionContext context);
    }

    /// <summary>
    /// A piece of a visual line that shows document text.
    /// </summary>
    public class VisualLineText : VisualLineElement
    {
        public VisualLineText(VisualLine parentVisualLine, int length) : base(length, length)
        {
            ParentVisualLine = parentVisualLine;
        }

        public VisualLine ParentVisualLine { get; }

        public override TextRun CreateTextRun(int startVisualColumn, ITextRunConstructionContext context)
        {
            int offset = ParentVisualLine.FirstDocumentLine.Offset + startVisualColumn;
            return new TextCharacters(context.Document.GetText(offset, DocumentLength), context.GlobalTextRunProperties);
        }
    }

    /// <summary>
    /// Makes visual line elements for parts of the text.
    /// </summary>
    public abstract class VisualLineElementGenerator
    {
        protected ITextRunConstructionContext CurrentContext { get; set; }

        public abstract int GetFirstInterestedOffset(int startOffset);

        public abstract VisualLineElement ConstructElement(int offset);
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>
    /// A highlighting definition: its name, read from the definition file. Plain stand-in: nothing is coloured.
    /// </summary>
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }

    /// <summary>
    /// Resolves definitions that a definition file names.
    /// </summary>
    public interface IHighlightingDefinitionReferenceResolver
    {
        IHighlightingDefinition GetDefinition(string name);
    }

    /// <summary>
    /// The known highlighting definitions.
    /// </summary>
    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> _definitions = new Dictionary<string, IHighlightingDefinition>();

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name)
        {
            IHighlightingDefinition definition;
            return _definitions.TryGetValue(name, out definition) ? definition : null;
        }

        internal void Register(IHighlightingDefinition definition)
        {
            _definitions[definition.Name] = definition;
        }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    /// <summary>
    /// Loads highlighting definitions (.xshd).
    /// </summary>
    public static class HighlightingLoader
    {
        private class Definition : IHighlightingDefinition
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Reads the definition file and returns its definition, named by its root element.
        /// </summary>
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            reader.MoveToContent();
            var definition = new Definition { Name = reader.GetAttribute("name") ?? "" };
            (resolver as HighlightingManager)?.Register(definition);
            return definition;
        }
    }
}

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    /// <summary>
    /// An entry of the completion list.
    /// </summary>
    public interface ICompletionData
    {
        ImageSource Image { get; }

        string Text { get; }

        object Content { get; }

        object Description { get; }

        double Priority { get; }

        void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
    }

    /// <summary>
    /// The list of a completion window.
    /// </summary>
    public class CompletionList
    {
        public CompletionList()
        {
            ListBox = new ListBox { ItemsSource = (ObservableCollection<ICompletionData>)CompletionData, DisplayMemberPath = "Content", MaxHeight = 200 };
        }

        public IList<ICompletionData> CompletionData { get; } = new ObservableCollection<ICompletionData>();

        /// <summary>
        /// The entries still shown.
        /// </summary>
        public ListBox ListBox { get; }

        public ControlTemplate EmptyTemplate { get; set; }

        /// <summary>
        /// Keeps the entries that start with the text, and chooses the first when none is chosen.
        /// </summary>
        internal void Filter(string text)
        {
            ListBox.Items.Filter = item => ((ICompletionData)item).Text.StartsWith(text, StringComparison.OrdinalIgnoreCase);
            if (ListBox.SelectedIndex < 0 && ListBox.Items.Count > 0)
            {
                ListBox.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// The completion popup: a list at the caret of the entries that start with what was typed since
    /// StartOffset. Up and Down choose, Enter or a double-click closes it and completes, Escape or losing
    /// focus closes.
    /// </summary>
    public class CompletionWindow
    {
        private readonly TextArea _textArea;
        private readonly Popup _popup = new Popup { Placement = PlacementMode.Bottom, StaysOpen = true };

        public CompletionWindow(TextArea textArea)
        {
            _textArea = textArea;
            StartOffset = textArea.Caret.Offset;
            CompletionList.ListBox.MouseDoubleClick += (s, e) => Complete(e);
        }

        public event EventHandler Closed;

        public int StartOffset { get; set; }

        public CompletionList CompletionList { get; } = new CompletionList();

        public void Show()
        {
            _popup.PlacementTarget = _textArea.Box;
            _popup.PlacementRectangle = _textArea.Box.GetRectFromCharacterIndex(_textArea.Caret.Offset);
            _popup.Child = CompletionList.ListBox;
            _textArea.Caret.PositionChanged += OnCaretMoved;
            _textArea.Box.PreviewKeyDown += OnKeyDown;
            _textArea.Box.LostKeyboardFocus += OnLostFocus;
            CompletionList.ListBox.LostKeyboardFocus += OnLostFocus;
            _popup.IsOpen = true;
            OnCaretMoved(this, EventArgs.Empty);
        }

        public void Close()
        {
            if (!_popup.IsOpen)
            {
                return;
            }
            _textArea.Caret.PositionChanged -= OnCaretMoved;
            _textArea.Box.PreviewKeyDown -= OnKeyDown;
            _textArea.Box.LostKeyboardFocus -= OnLostFocus;
            CompletionList.ListBox.LostKeyboardFocus -= OnLostFocus;
            _popup.IsOpen = false;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void OnCaretMoved(object sender, EventArgs e)
        {
            int caret = _textArea.Caret.Offset;
            if (StartOffset < 0 || caret < StartOffset)
            {
                Close();
                return;
            }
            CompletionList.Filter(_textArea.Document.GetText(StartOffset, caret - StartOffset));
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            var list = CompletionList.ListBox;
            if (e.Key == Key.Down || e.Key == Key.Up)
            {
                list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, list.SelectedIndex + (e.Key == Key.Down ? 1 : -1)));
                list.ScrollIntoView(list.SelectedItem);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape || (e.Key == Key.Enter && list.SelectedItem == null))
            {
                Close();
                e.Handled = e.Key == Key.Escape;
            }
            else if (e.Key == Key.Enter)
            {
                Complete(e);
                e.Handled = true;
            }
        }

        private void OnLostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var list = CompletionList.ListBox;
            var focus = e.NewFocus as Visual;
            if (focus != _textArea.Box && (focus == null || !(focus == list || list.IsAncestorOf(focus))))
            {
                Close();
            }
        }

        /// <summary>
        /// Closes the window, then the chosen entry replaces the text from StartOffset to the caret.
        /// </summary>
        private void Complete(EventArgs e)
        {
            var data = CompletionList.ListBox.SelectedItem as ICompletionData;
            var segment = new TextSegment { StartOffset = StartOffset, EndOffset = _textArea.Caret.Offset };
            Close();
            data?.Complete(_textArea, segment, e);
            _textArea.Box.Focus();
        }
    }
}
