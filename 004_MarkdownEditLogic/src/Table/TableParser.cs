/*
 * Reads a Markdown table from text into a TableModel. Each non-empty line that is not a separator
 * row (pipes around dashes, with optional colons) is split at its pipes, trimmed and stored as the
 * next row, and Cols grows to the widest line.
 */
using System;
using System.Text.RegularExpressions;

namespace MarkdownEditLogic.Table
{
    public class TableParser
    {
        /// <summary>
        /// Made once per parser and not reset by ParseTable.
        /// </summary>
        private TableModel _model = new TableModel(0, 0);

        public TableModel ParseTable(string s)
        {
            string[] stringSeparators = { "\r\n", "\r", "\n" };
            var lines = s.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);

            var row = 0;
            foreach (var line in lines)
            {
                bool lineSkipSplitter = false;
                try
                {
                    lineSkipSplitter = Regex.IsMatch(line, @"\|:{0,1}(-+):{0,1}\|", RegexOptions.Singleline);
                }
                catch (ArgumentException)
                {
                    return _model;
                }

                if (!lineSkipSplitter)
                {
                    // RemoveEmptyEntries drops the empty pieces outside the outer pipes, and also
                    // empty cells inside, so "|a||b|" gives two cells and later cells move left.
                    var splittedLine = line.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                    _model.Rows++;
                    AddLineToModel(row, splittedLine);
                    row++;
                }
            }

            return _model;
        }

        private void AddLineToModel(int row, string[] splittedLine)
        {
            if (_model.Cols < splittedLine.Length)
            {
                _model.Cols = splittedLine.Length;
            }

            for (int j = 0; j < splittedLine.Length; j++)
            {
                _model.Model[row, j] = splittedLine[j].Trim();
            }
        }

        /// <summary>
        /// True if a separator such as "|---|" or "|:--:|" appears anywhere in s; a separator
        /// written without outer pipes, such as "--|--", does not match.
        /// </summary>
        public static bool IsTable(string s)
        {
            bool bRet = false;

            try
            {
                bRet = Regex.IsMatch(s, @"\|:{0,1}(-+):{0,1}\|");
            }
            catch (ArgumentException)
            {
                return false;
            }

            return bRet;
        }
    }
}
