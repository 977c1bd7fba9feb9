using System;
using System.Windows.Forms;
using MarkdownEditLogic.Macro;

namespace MarkdownEdit
{
    /// <summary>
    /// Lists the macros with their names and descriptions; SelectedMacro is the one chosen on OK.
    /// </summary>
    public partial class MacroDialog : Form
    {
        /// <summary>
        /// Where the dialog is used.
        /// </summary>
        public enum MODE
        {
            EDITOR
        }

        public IExportMacro SelectedMacro { get; private set; }

        public MacroDialog(MODE mode)
        {
            InitializeComponent();
            foreach (var macro in new MacroProcessor().Macros)
            {
                var item = new ListViewItem(new[] { macro.GetName(), macro.GetDescription() });
                item.Tag = macro;
                listMacros.Items.Add(item);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listMacros.SelectedItems.Count == 0)
            {
                return;
            }
            SelectedMacro = (IExportMacro)listMacros.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
