using System;
using System.Windows.Media;
using DALogic.AutoFillTags;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace InformationManagerWin
{
    /// <summary>
    /// A completion entry for a tag, an attribute or a value. It inserts a tag with its closing tag,
    /// an attribute with ="" or a value, and tells where in the inserted text the caret belongs.
    /// </summary>
    public class AutoFillData : ICompletionData
    {
        private static readonly string[] VoidTags = { "!DOCTYPE", "br", "hr", "img", "input", "source" };

        private readonly string _completion;
        private readonly int _carretPos;

        public AutoFillData(AutoFillHTMLTag tag)
        {
            Text = tag.Tag;
            bool isVoid = Array.IndexOf(VoidTags, tag.Tag) >= 0;
            _completion = tag.Tag + ">" + (isVoid ? "" : "</" + tag.Tag + ">");
            _carretPos = tag.Tag.Length + 1;
        }

        public AutoFillData(AutoFillHTMLAttribute attribute)
        {
            Text = attribute.Tag;
            _completion = attribute.Tag + "=\"\"";
            _carretPos = _completion.Length - 1;
        }

        public AutoFillData(AutoFillAttributeValue value)
        {
            Text = value.Value;
            Description = value.Description;
            _completion = value.Value;
            _carretPos = _completion.Length;
        }

        /// <summary>
        /// Raised after the text is inserted, with the caret position within it.
        /// </summary>
        public event EventHandler<AutoFillEventArgs> AutoFillCompleted;

        public ImageSource Image => null;

        public string Text { get; }

        public object Content => Text;

        public object Description { get; }

        public double Priority => 0;

        public void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs)
        {
            textArea.Document.Replace(completionSegment.Offset, completionSegment.Length, _completion);
            textArea.Caret.Offset = completionSegment.Offset + _completion.Length;
            AutoFillCompleted?.Invoke(this, new AutoFillEventArgs(_completion, _carretPos));
        }
    }
}
