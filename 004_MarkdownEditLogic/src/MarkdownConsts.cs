/*
 * Holds the literal strings inserted for Markdown lists, headers, quotes, emphasis and horizontal
 * rules, plus HTML tag pairs for code, keyboard, highlighted and struck-out text. Each header
 * level is a start and end pair whose blank sits between the hash marks and the text, e.g. "## " +
 * "Title" + " ##".
 */
namespace MarkdownEditLogic
{
    public class MarkdownConsts
    {
        public const string UNNUMBERED = "- ";
        public const string ORDERED_START = "1. ";
        /// <summary>
        /// Unlike ORDERED_START, this carries no number; the item number goes in front of it.
        /// </summary>
        public const string ORDERED = ". ";
        public const string HEADER = "#";
        public const string H1_START = "# ";
        public const string H1_END = " #";
        public const string H2_START = "## ";
        public const string H2_END = " ##";
        public const string H3_START = "### ";
        public const string H3_END = " ###";
        public const string H4_START = "#### ";
        public const string H4_END = " ####";
        public const string QUOTE = "> ";
        public const string BOLD = "**";
        public const string ITALIC = "*";
        public const string LINE = "----------";
        public const string CODE_START = "<code>";
        public const string CODE_END = "</code>";
        public const string KBD_START = "<kbd>";
        public const string KBD_END = "</kbd>";
        public const string MARK_START = "<mark>";
        public const string MARK_END = "</mark>";
        public const string DEL_START = "<del>";
        public const string DEL_END = "</del>";
    }
}
