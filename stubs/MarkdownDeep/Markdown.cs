// Stand-in for the outside library MarkdownDeep, which is not served. It hands the work on to Markdig:
// ExtraMode adds tables, footnotes, definition lists and abbreviations; SafeMode drops raw HTML;
// MarkdownInHtml sets block tags and anchors (<a name="N"></a>) on lines of their own apart, so the
// Markdown between them is read and such an anchor ends a table.
// Headings come out as plain <h2>Text</h2>, with no id attributes.
using System.Text;
using System.Text.RegularExpressions;
using Markdig;

namespace MarkdownDeep
{
    /// <summary>
    /// Transforms Markdown text to HTML.
    /// </summary>
    public class Markdown
    {
        private static readonly Regex BlockTagLine = new Regex(@"^\s*</?(div|section|article|aside|header|footer|blockquote|center|figure|details|summary)\b[^>]*>\s*$", RegexOptions.IgnoreCase);

        private static readonly Regex AnchorLine = new Regex(@"^\s*<a name=""[^""]*""></a>\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Tables, footnotes, definition lists and abbreviations.
        /// </summary>
        public bool ExtraMode { get; set; }

        /// <summary>
        /// Raw HTML is not passed through.
        /// </summary>
        public bool SafeMode { get; set; }

        /// <summary>
        /// Markdown inside HTML blocks is transformed too.
        /// </summary>
        public bool MarkdownInHtml { get; set; }

        /// <summary>
        /// Returns the HTML of the given Markdown text.
        /// </summary>
        public string Transform(string input)
        {
            var builder = new MarkdownPipelineBuilder();
            if (ExtraMode)
            {
                builder.UsePipeTables().UseGridTables().UseFootnotes().UseDefinitionLists().UseAbbreviations();
            }
            if (SafeMode)
            {
                builder.DisableHtml();
            }
            if (MarkdownInHtml)
            {
                input = SeparateBlockTags(input ?? "");
            }
            return Markdig.Markdown.ToHtml(input ?? "", builder.Build());
        }

        private static string SeparateBlockTags(string input)
        {
            var result = new StringBuilder();
            bool fenced = false;
            foreach (var line in input.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.TrimStart().StartsWith("```") || line.TrimStart().StartsWith("~~~"))
                {
                    fenced = !fenced;
                }
                if (!fenced && (BlockTagLine.IsMatch(line) || AnchorLine.IsMatch(line)))
                {
                    result.Append('\n').Append(line.Trim()).Append("\n\n");
                }
                else
                {
                    result.Append(line).Append('\n');
                }
            }
            return result.ToString();
        }
    }
}
