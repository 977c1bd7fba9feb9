// Stand-in for the outside library AvalonEdit (ICSharpCode.AvalonEdit), which is not served. It holds only
// the types and members that the program's files call. The text model does the real work: the document's
// text, insert, remove, get text, lines by offset and by number, offset/location conversion, selection,
// caret, cut/copy/paste/select all, undo groups and the change events. The parts that draw (text view
// layout, highlighting, geometry, the completion popup) are plain stand-ins that let the program's code
// run: TextEditor is a WPF Control that shows its text in a TextBox, and nothing is highlighted.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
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
        private readonly TextBox _box = new TextBox { AcceptsReturn = true, AcceptsTab = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

        public TextEditor()
        {
            TextArea = new TextArea(new TextDocument());
            TextArea.Document.Changed += (s, e) =>
            {
                if (_box.Text != TextArea.Document.Text)
                {
                    _box.Text = TextArea.Document.Text;
                }
                TextChanged?.Invoke(this, EventArgs.Empty);
            };
            _box.TextChanged += (s, e) =>
            {
                if (_box.Text != TextArea.Document.Text)
                {
                    TextArea.Document.Replace(0, TextArea.Document.TextLength, _box.Text);
                }
            };
            AddVisualChild(_box);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => _box;

        protected override Size MeasureOverride(Size constraint)
        {
            _box.Measure(constraint);
            return _box.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _box.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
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
                CaretOffset = 0;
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
            set { Select(value, SelectionLength); }
        }

        public int SelectionLength
        {
            get { return TextArea.SelectionLength; }
            set { Select(SelectionStart, value); }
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
                Select(start, (value ?? "").Length);
                CaretOffset = start + (value ?? "").Length;
            }
        }

        private void Select(int start, int length)
        {
            start = Math.Max(0, Math.Min(start, Document.TextLength));
            length = Math.Max(0, Math.Min(length, Document.TextLength - start));
            TextArea.SelectionStart = start;
            TextArea.SelectionLength = length;
            CaretOffset = start + length;
        }

        public void SelectAll()
        {
            Select(0, Document.TextLength);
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

        public void Paste()
        {
            if (Clipboard.ContainsText())
            {
                SelectedText = Clipboard.GetText();
                Select(CaretOffset, 0);
            }
        }

        public void ScrollToLine(int line)
        {
        }

        public void ScrollToVerticalOffset(double offset)
        {
        }

        /// <summary>
        /// The text position under a point of the control; null outside the text.
        /// </summary>
        public TextViewPosition? GetPositionFromPoint(Point point)
        {
            int index = _box.GetCharacterIndexFromPoint(point, true);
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

        public TextDocument()
        {
            UndoStack = new UndoStack(this);
        }

        public event EventHandler<DocumentChangeEventArgs> Changed;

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
            string removed = _text.ToString(offset, length);
            _text.Remove(offset, length);
            _text.Insert(offset, text ?? "");
            _lines = null;
            var change = new DocumentChangeEventArgs(offset, removed, text ?? "");
            UndoStack.Push(change);
            Changed?.Invoke(this, change);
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
        /// Changes until EndUpdate are undone together.
        /// </summary>
        public void BeginUpdate()
        {
            UndoStack.StartUndoGroup();
        }

        public void EndUpdate()
        {
            UndoStack.EndUndoGroup();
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

        public void Undo()
        {
            if (_undo.Count == 0)
            {
                return;
            }
            var group = _undo[_undo.Count - 1];
            _undo.RemoveAt(_undo.Count - 1);
            _replaying = true;
            for (int i = group.Count - 1; i >= 0; i--)
            {
                _document.Replace(group[i].Offset, group[i].InsertedText.Length, group[i].RemovedText);
            }
            _replaying = false;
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
    /// The editing area: document, caret, selection and text view.
    /// </summary>
    public class TextArea : Control
    {
        public TextArea(TextDocument document)
        {
            Document = document;
            Caret = new Caret(this);
            TextView = new TextView(document);
            document.Changed += (s, e) =>
            {
                int caret = Caret.Offset;
                if (caret > e.Offset)
                {
                    Caret.Offset = caret < e.Offset + e.RemovedText.Length ? e.Offset + e.InsertedText.Length : caret - e.RemovedText.Length + e.InsertedText.Length;
                }
                SelectionStart = Math.Min(SelectionStart, document.TextLength);
                SelectionLength = Math.Min(SelectionLength, document.TextLength - SelectionStart);
            };
            CommandBindings.Add(new CommandBinding(AvalonEditCommands.IndentSelection));
        }

        public event TextCompositionEventHandler TextEntered;

        public TextDocument Document { get; }

        public Caret Caret { get; }

        public TextView TextView { get; }

        internal int SelectionStart { get; set; }

        internal int SelectionLength { get; set; }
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
    /// The view of the document. Plain stand-in: every line is DefaultLineHeight high, nothing is laid out.
    /// </summary>
    public class TextView
    {
        private readonly TextDocument _document;
        private Vector _scrollOffset;

        public TextView(TextDocument document)
        {
            _document = document;
        }

        public event EventHandler ScrollOffsetChanged;

        public IList<IBackgroundRenderer> BackgroundRenderers { get; } = new List<IBackgroundRenderer>();

        /// <summary>
        /// The lines laid out on screen; the stand-in lays out none.
        /// </summary>
        public ReadOnlyCollection<VisualLine> VisualLines { get; } = new ReadOnlyCollection<VisualLine>(new List<VisualLine>());

        public double DefaultLineHeight { get; set; } = 16;

        public TextDocument Document => _document;

        public Vector ScrollOffset
        {
            get { return _scrollOffset; }
            set
            {
                _scrollOffset = value;
                ScrollOffsetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DocumentLine GetDocumentLineByVisualTop(double visualTop)
        {
            int number = (int)(visualTop / DefaultLineHeight) + 1;
            return _document.GetLineByNumber(Math.Max(1, Math.Min(number, _document.LineCount)));
        }

        public void InvalidateLayer(KnownLayer layer)
        {
        }
    }

    /// <summary>
    /// Builds the geometry of text segments. Plain stand-in: the geometry is empty.
    /// </summary>
    public class BackgroundGeometryBuilder
    {
        public bool AlignToMiddleOfPixels { get; set; }

        public double CornerRadius { get; set; }

        public void AddSegment(TextView textView, ISegment segment)
        {
        }

        public Geometry CreateGeometry()
        {
            return Geometry.Empty;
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
            ListBox = new ListBox { ItemsSource = (ObservableCollection<ICompletionData>)CompletionData };
        }

        public IList<ICompletionData> CompletionData { get; } = new ObservableCollection<ICompletionData>();

        /// <summary>
        /// The entries still shown.
        /// </summary>
        public ListBox ListBox { get; }

        public ControlTemplate EmptyTemplate { get; set; }
    }

    /// <summary>
    /// The completion popup. Plain stand-in: Show opens nothing.
    /// </summary>
    public class CompletionWindow
    {
        public CompletionWindow(TextArea textArea)
        {
            StartOffset = textArea.Caret.Offset;
        }

        public event EventHandler Closed;

        public int StartOffset { get; set; }

        public CompletionList CompletionList { get; } = new CompletionList();

        public void Show()
        {
        }

        public void Close()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
