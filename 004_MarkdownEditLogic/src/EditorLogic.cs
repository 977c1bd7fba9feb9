/*
 * Tracks one open document: its path, whether it has unsaved edits, whether it is tied to a file
 * on disk, and its outline logic. Load and Save keep these flags in step with the file. Files are
 * written as UTF-8 without a byte order mark, and other detected encodings are converted when
 * read. The displayed name, save folder and sibling-file list are derived from this state, and
 * GetClosingLetter supplies auto-closing characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MarkdownEditLogic.DocumentOutline;

namespace MarkdownEditLogic
{
    public class EditorLogic
    {
        private bool _dirty = false;
        /// <summary>
        /// Starts as a default name from the resources until SaveAs or Load sets a real path.
        /// </summary>
        private string _fileName = LogicRes.EditorLogic_FileName;
        /// <summary>
        /// True once the document is tied to a file on disk; GetSavePath returns a folder only
        /// then.
        /// </summary>
        private bool _saved = false;
        private DocumentOutlineLogic _outliner = new DocumentOutlineLogic();

        public EditorLogic()
        {

        }

        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public bool Saved
        {
            get { return _saved; }
            set { _saved = value; }
        }

        public DocumentOutlineLogic Outliner
        {
            get => _outliner;
            set => _outliner = value;
        }

        public void Save(string content)
        {
            // The document counts as saved only once the file is written.
            FileSystem.SaveFileUTF8(_fileName, content);
            _saved = true;
            _dirty = false;
            // The file enters the recent list only after the write succeeded; a throwing write
            // leaves the flags and the list unchanged.
            RecentlyUsedFiles.GetInstance().AddProject(_fileName);
        }

        public void SaveAs(string fileName, string content)
        {
            // The new name is kept even if the write that follows throws.
            _fileName = fileName;
            Save(content);
        }

        /// <summary>
        /// For example, C:\docs\notes.md with unsaved edits is shown as notes.md*.
        /// </summary>
        public string GetShownFileName()
        {
            string fileName = Path.GetFileName(_fileName);
            if (_dirty)
            {
                fileName += "*";
            }

            return fileName;
        }

        public string GetSavePath()
        {
            // Stays empty until the document has been saved or loaded; GetFileList then lists
            // nothing.
            string folder = "";

            if (Saved)
            {
                folder = Path.GetDirectoryName(_fileName);
            }

            return folder;
        }

        public string Load(string fileName)
        {
            // Binary files are refused before any encoding detection or reading.
            if (BinaryCheck.IsBinary(fileName)) { throw new BinaryFileException(); }

            Encoding enc = KlerksSoft.TextFileEncodingDetector.DetectTextFileEncoding(fileName);

            string txt = "";

            // A null result from the detector is also read as UTF-8.
            if (enc == Encoding.UTF8 || enc == null)
            {
                txt = FileSystem.ReadFileUTF8(fileName);
            }
            else
            {
                txt = StringUtils.ConvertToUTF8(FileSystem.ReadFile(fileName, enc), enc);
            }

            // State changes only after the text was read, so a failed read keeps the previous name
            // and flags.
            _saved = true;
            _dirty = false;
            _fileName = fileName;

            return txt;
        }

        /// <summary>
        /// Lists the file names in the document's folder, without subfolders and without the
        /// document itself. The * added for unsaved edits is removed before comparing.
        /// </summary>
        public List<string> GetFileList()
        {
            List<string> list = new List<string>();

            if (this.GetSavePath() == "")
            {
                return list;
            }

            string[] files = Directory.GetFiles(this.GetSavePath());

            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                string dirtyFilename = this.GetShownFileName().Replace("*", "");
                if (fileName != dirtyFilename)
                {
                    list.Add(fileName);
                }
            }

            return list;
        }

        public string GetClosingLetter(string letter, string nextChar = "")
        {
            string returnValue = null;

            // Closing applies only when nextChar is empty, whitespace or a closing character. For
            // example, ( followed by a gives null, and ( with an empty nextChar gives ).
            if (string.IsNullOrWhiteSpace(nextChar) || nextChar == ")" || nextChar == "*" || nextChar == "}" || nextChar == "]" || nextChar == "\"")
            {
                switch (letter)
                {
                    case "(":
                        returnValue = ")";
                        break;

                    case "*":
                        returnValue = "*";
                        break;

                    case "{":
                        returnValue = "}";
                        break;

                    case "[":
                        returnValue = "]";
                        break;

                    case "\"":
                        returnValue = "\"";
                        break;

                    default:
                        return null;
                }
            }

            return returnValue;
        }
    }
}
