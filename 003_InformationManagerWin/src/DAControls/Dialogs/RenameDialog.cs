/*
 * Renames a batch of files from names edited in a grid. Row i always matches _files[i], because
 * the rows are added in list order. OK checks every row before any file is moved and stops at the
 * first bad name, leaving the dialog open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DALogic.FileLogic;

namespace DAControls.Dialogs
{
    /// <summary>
    /// Lists files, takes a new name for each and renames them on OK. A name that is invalid or
    /// already taken is refused and the dialog stays open.
    /// </summary>
    public partial class RenameDialog : Form
    {
        private readonly List<OldNewFilenames> _files;

        public RenameDialog(List<OldNewFilenames> files)
        {
            InitializeComponent();
            // Only the new-name column can be edited.
            gridFiles.Columns[0].ReadOnly = true;
            _files = files;
            foreach (var file in files)
            {
                string name = Path.GetFileName(file.OldFilename);
                gridFiles.Rows.Add(name, name);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _files.Count; i++)
            {
                string newName = Convert.ToString(gridFiles.Rows[i].Cells[1].Value).Trim();
                string oldPath = _files[i].OldFilename;
                // The file stays in its own folder: "C:\notes\a.md" renamed to "b.md" becomes
                // "C:\notes\b.md".
                string newPath = Path.Combine(Path.GetDirectoryName(oldPath), newName);
                if (newName.Length == 0 || newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    labelError.Text = "Invalid file name: " + newName;
                    return;
                }
                // An unchanged name passes, but a name already used by a file or a folder is
                // refused.
                if (newPath != oldPath && (File.Exists(newPath) || Directory.Exists(newPath)))
                {
                    labelError.Text = "The name is already taken: " + newName;
                    return;
                }
                _files[i].NewFilename = newPath;
            }
            // Moves happen only after every row has passed, and unchanged entries are skipped.
            foreach (var file in _files)
            {
                if (file.NewFilename != file.OldFilename)
                {
                    File.Move(file.OldFilename, file.NewFilename);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
