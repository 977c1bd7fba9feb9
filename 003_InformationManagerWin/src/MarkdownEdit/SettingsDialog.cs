/*
 * Edits the program's settings in a form: the constructor fills the template list and copies
 * AppSettings into the controls, and OK copies the controls back, saves and closes with
 * DialogResult.OK. The chosen template is held in the controller's SelectedTemplate, which
 * selection, save and restore all read. Each change of selection reloads the template text and the
 * preview. The template buttons call TemplateLogic when clicked, not when OK is pressed.
 */
using System;
using System.Windows.Forms;
using MarkdownEdit.Properties;
using MarkdownEditLogic;

namespace MarkdownEdit
{
    /// <summary>
    /// The settings: editor font, update check, templates and the PDF page settings. OK stores and
    /// saves them; Cancel changes nothing.
    /// </summary>
    public partial class SettingsDialog : Form
    {
        /// <summary>
        /// Carries the chosen template name from the selection handler to the save and restore
        /// buttons.
        /// </summary>
        private readonly SettingsDialogController _controller = new SettingsDialogController();

        public SettingsDialog()
        {
            InitializeComponent();
            // The items are added before LoadValues, so the stored template name is among them
            // when LoadValues selects it.
            comboTemplates.Items.AddRange(TemplateLogic.GetTemplates().ToArray());
            LoadValues();
        }

        private void LoadValues()
        {
            textFontName.Text = AppSettings.FontName;
            numericFontSize.Value = AppSettings.FontSize;
            checkAutoUpdate.Checked = AppSettings.AutoUpdate;
            comboTemplates.SelectedItem = AppSettings.TemplateName;

            var document = AppSettings.HTMLDocument;
            pageSettings.DocInfo = document.DocInfos;
            pageSettings.Header = document.Header;
            pageSettings.Footer = document.Footer;
            pageSettings.LeftBorderOptions = document.LeftBorderOptions;
            // The controls show a tenth of each stored border, and OK multiplies by 10 again, so a
            // BorderTop of 25 shows as 2.5 and is stored back as 25.
            pageSettings.NumericTop.Value = (decimal)document.BorderTop / 10;
            pageSettings.NumericBottom.Value = (decimal)document.BorderBottom / 10;
            pageSettings.NumericLeft.Value = (decimal)document.BorderLeft / 10;
            pageSettings.NumericRight.Value = (decimal)document.BorderRight / 10;
        }

        private void comboTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            _controller.SelectedTemplate = Convert.ToString(comboTemplates.SelectedItem);
            // SelectedTemplate is set first, so the controller returns the text of the new
            // selection.
            textTemplate.Text = _controller.GetTemplate();
            ShowTemplatePreview();
        }

        private void ShowTemplatePreview()
        {
            // The preview is rebuilt only on selection, save and restore, from the editor text as
            // it is at that moment.
            webBrowserPreview.DocumentText = TemplateLogic.GenerateEditorPreview(textTemplate.Text);
        }

        private void buttonSaveTemplate_Click(object sender, EventArgs e)
        {
            // Called when the button is clicked, not when OK is pressed.
            TemplateLogic.SaveTemplate(_controller.SelectedTemplate, textTemplate.Text);
            ShowTemplatePreview();
        }

        private void buttonRestoreTemplate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.SettingsDialog_ResetTemplate, Resources.SettingsDialog_ResetTemplateTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TemplateLogic.RestoreTemplate(_controller.SelectedTemplate);
                // The text is read again so the editor and the preview show the restored template.
                textTemplate.Text = _controller.GetTemplate();
                ShowTemplatePreview();
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.SettingsDialog_Reset, Resources.SettingsDialog_ResetTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // LoadValues then puts the defaults into the controls; the controls are read back
                // only on OK.
                AppSettings.ResetDefaults();
                LoadValues();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            AppSettings.FontName = textFontName.Text;
            AppSettings.FontSize = (int)numericFontSize.Value;
            AppSettings.AutoUpdate = checkAutoUpdate.Checked;
            // With no template selected, the stored TemplateName is kept.
            if (comboTemplates.SelectedItem != null)
            {
                AppSettings.TemplateName = _controller.SelectedTemplate;
            }

            var document = AppSettings.HTMLDocument;
            document.DocInfos = pageSettings.DocInfo;
            document.Header = pageSettings.Header;
            document.Footer = pageSettings.Footer;
            document.LeftBorderOptions = pageSettings.LeftBorderOptions;
            document.BorderTop = (double)pageSettings.NumericTop.Value * 10;
            document.BorderBottom = (double)pageSettings.NumericBottom.Value * 10;
            document.BorderLeft = (double)pageSettings.NumericLeft.Value * 10;
            document.BorderRight = (double)pageSettings.NumericRight.Value * 10;

            AppSettings.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
