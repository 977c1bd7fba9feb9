/*
 * Pairs a generated content string with a file name; both start as empty strings rather than null.
 */
namespace MarkdownEditLogic
{
    public class PreviewResultArg
    {
        private string _content = "";
        private string _fileName = "";

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }
}
