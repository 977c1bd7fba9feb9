/*
 * Shows unregistered users what Pro adds and lets them either keep testing, which closes with
 * Cancel, or register with a name and a key. The window caption is the title from KeyLogic.
 */
using System;
using System.Windows.Forms;
using MarkdownEdit.Properties;
using MarkdownEditLogic;

namespace MarkdownEdit
{
    /// <summary>
    /// The reminder shown to unregistered copies: what Pro adds, going on testing, or registering
    /// with a name and a key.
    /// </summary>
    public partial class NagDialog : Form
    {
        public NagDialog()
        {
            InitializeComponent();
            Text = KeyLogic.GetInstance().GetTitle();
            labelTestMore.Text = Resources.NagDialog_TestMore;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // Name and key are trimmed before the check, so stray spaces from pasting do not fail
            // it. On success the dialog closes with OK; on a wrong key it stays open for another
            // try.
            if (KeyLogic.GetInstance().Register(textName.Text.Trim(), textKey.Text.Trim()))
            {
                MessageBox.Show(this, Resources.NagDialog_RegistrationSuccessMsg + Environment.NewLine + Resources.NagDialog_RestartMsg,
                    Resources.NagDialog_RegistrationSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(this, Resources.NagDialog_WrongKey, Resources.NagDialog_WrongKeyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
