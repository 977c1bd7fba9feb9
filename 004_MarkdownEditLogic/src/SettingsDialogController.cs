/*
 * Keeps the template name chosen in a settings dialog and loads that template's HTML through
 * TemplateLogic, which gives an empty string when the file is missing.
 */
namespace MarkdownEditLogic
{
    public class SettingsDialogController
    {
        private string _selectedTemplate = "";

        public string SelectedTemplate
        {
            get { return _selectedTemplate; }
            set { _selectedTemplate = value; }
        }

        public string GetTemplate()
        {
            return TemplateLogic.GetTemplate(_selectedTemplate);
        }
    }
}
