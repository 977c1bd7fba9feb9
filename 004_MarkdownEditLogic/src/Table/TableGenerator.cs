/*
 * Renders a TableModel as a pipe-delimited Markdown table: row 0 becomes the header, then comes a
 * separator row of dashes, then the remaining rows. When TableModel.FillWithSpaces is set, each
 * cell is padded with blanks to the widest cell, at least ten characters, so the columns line up
 * as plain text.
 */
using System;

namespace MarkdownEditLogic.Table
{
    public class TableGenerator
    {
        private TableModel _model;
        /// <summary>
        /// Starts at 10 and only grows. FindMaximumLength never resets it, so a later GenerateTable
        /// call on the same generator keeps the largest width seen so far.
        /// </summary>
        private int _maxLength = 10;

        public TableGenerator(TableModel model)
        {
            _model = model;
        }

        private void FindMaximumLength()
        {
            for (int row = 0; row < _model.Rows; row++)
            {
                for (int col = 0; col < _model.Cols; col++)
                {
                    // Only cells inside Rows and Cols are measured.
                    var length = _model.Model[row, col].Length;
                    if (length > _maxLength)
                    {
                        _maxLength = length;
                    }
                }
            }
        }

        /// <summary>
        /// Pads on the right; a string at or above the width comes back unchanged, while e.g. "abc"
        /// at width 10 gets seven blanks.
        /// </summary>
        private string FillString(string s)
        {
            for (int i = s.Length; i < _maxLength; i++)
            {
                s = s + " ";
            }

            return s;
        }

        /// <summary>
        /// A model with no rows or no columns gives an empty string. The separator uses the common
        /// width even without padding. Example: a padded 2 by 2 model with "a", "b" over "c", "d"
        /// gives three lines, each cell ten characters wide, each line ending in a newline.
        /// </summary>
        public string GenerateTable()
        {
            if (_model.Cols == 0)
            {
                return "";
            }

            if (_model.Rows == 0)
            {
                return "";
            }

            FindMaximumLength();

            var res = "|";
            for (int j = 0; j < _model.Cols; j++)
            {
                if (TableModel.FillWithSpaces)
                {
                    res = res + FillString(_model.Model[0, j]) + "|";
                }
                else
                {
                    res = res + _model.Model[0, j] + "|";
                }
            }
            res += Environment.NewLine;
            res += "|";
            for (int j = 0; j < _model.Cols; j++)
            {
                res += GenerateDashes();
            }
            res += Environment.NewLine;

            for (int i = 1; i < _model.Rows; i++)
            {
                var line = "|";
                for (int j = 0; j < _model.Cols; j++)
                {
                    if (TableModel.FillWithSpaces)
                    {
                        line = line + FillString(_model.Model[i, j]) + "|";
                    }
                    else
                    {
                        line = line + _model.Model[i, j] + "|";
                    }
                }
                res = res + line + Environment.NewLine;
            }

            return res;
        }

        /// <summary>
        /// Gives the current width in dashes followed by a pipe, e.g. ten dashes and "|".
        /// </summary>
        private string GenerateDashes()
        {
            var res = "";
            for (int i = 0; i < _maxLength; i++)
            {
                res += "-";
            }
            res += "|";
            return res;
        }
    }
}
