/*
 * Carries the inputs of a preview or export: the Markdown text, the folder that relative image
 * paths resolve against, and the template name looked up by TemplateLogic. Each value starts as an
 * empty string rather than null.
 */
namespace MarkdownEditLogic
{
    public class PreviewEventArg
    {
        private string _content = "";
        private string _folder = "";
        private string _template = "";

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }

        public string Template
        {
            get { return _template; }
            set { _template = value; }
        }
    }
}
