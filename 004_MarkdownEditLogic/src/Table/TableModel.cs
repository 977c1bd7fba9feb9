/*
 * Holds table cells in a fixed 1001 by 1001 string grid, with Rows and Cols marking the used part,
 * which starts at 5 by 3. Every cell is set to an empty string at construction, so readers never
 * meet null. DeleteRow and DeleteCol shift later cells over the deleted one and reduce the count;
 * FillRandomData fills the used part with random words from Lorem. FillWithSpaces is static, so it
 * applies to every table at once.
 */
using DALogic;

namespace MarkdownEditLogic.Table
{
    public class TableModel
    {
        private const int SIZE = 1000;
        private static bool _fillWithSpaces = true;

        public static bool FillWithSpaces
        {
            get { return _fillWithSpaces; }
            set { _fillWithSpaces = value; }
        }

        /// <summary>
        /// One spare row and column beyond SIZE let the delete loops read index i + 1 or j + 1 when
        /// i or j is SIZE - 1.
        /// </summary>
        private string[,] _model = new string[SIZE + 1, SIZE + 1];
        private int _rows = 5;
        private int _cols = 3;

        public TableModel()
        {
            InitModel();
        }

        /// <summary>
        /// rows and cols are taken as given and not checked against SIZE.
        /// </summary>
        public TableModel(int rows, int cols)
        {
            _rows = rows;
            _cols = cols;
            InitModel();
        }

        public string[,] Model
        {
            get { return _model; }
        }

        public int Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        /// <summary>
        /// Each row from the deleted one up to SIZE - 1 takes the next row's contents, and row SIZE
        /// keeps its own. Rows is decremented with no lower bound.
        /// </summary>
        public void DeleteRow(int row)
        {
            for (int i = row; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    _model[i, j] = _model[i + 1, j];
                }
            }
            _rows--;
        }

        /// <summary>
        /// Same shift across columns; Cols is decremented with no lower bound.
        /// </summary>
        public void DeleteCol(int col)
        {
            for (int i = 0; i < SIZE; i++)
            {
                for (int j = col; j < SIZE; j++)
                {
                    _model[i, j] = _model[i, j + 1];
                }
            }
            _cols--;
        }

        public void FillRandomData()
        {
            Lorem lorem = new Lorem();
            for (int i = 0; i < this.Rows; i++)
            {
                for (int j = 0; j < this.Cols; j++)
                {
                    _model[i, j] = lorem.GetRandomWord();
                }
            }
        }

        public int Cols
        {
            get { return _cols; }
            set { _cols = value; }
        }

        private void InitModel()
        {
            for (int i = 0; i < _model.GetLength(0); i++)
            {
                for (int j = 0; j < _model.GetLength(1); j++)
                {
                    if (_model[i, j] == null)
                    {
                        _model[i, j] = string.Empty;
                    }
                }
            }
        }
    }
}
