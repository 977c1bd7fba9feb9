/*
 * Lets the user edit a grid of table cells and its row and column counts, working on the
 * `TableModel` the caller supplies and reads back after the dialog closes. The grid and the model
 * are kept in step by two methods. `UpdateModel` copies grid cells into the model, and `UpdateUI`
 * rebuilds the grid from the model. Every change of size, deletion or random fill first saves the
 * grid's edits with `UpdateModel`, then changes the model, then rebuilds the grid. The
 * `_isUpdating` flag stops the spinners' change handler from running while code, rather than the
 * user, sets their values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MarkdownEdit.Properties;
using MarkdownEditLogic;
using MarkdownEditLogic.Table;
using DALogic;

namespace MarkdownEdit
{
    public class TableDialog : Form
    {
        /// <summary>
        /// True while code writes `edtCols` and `edtRows`, so `ValueRowsOrColsChanged` ignores
        /// those writes instead of resizing the model with half-set values.
        /// </summary>
        private bool _isUpdating;
        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox groupTableProperties;
        private Label labelCols;
        private Label labelRows;
        /// <summary>
        /// Set by the caller before showing the dialog; after OK it holds the edited cells and the
        /// fill-with-spaces choice.
        /// </summary>
        public TableModel TableModel { get; set; } = new TableModel();

        private ContextMenuStrip contextMenuTable;
        private NumericUpDown edtCols;
        private NumericUpDown edtRows;
        private DataGridView gridContent;
        private Button buttonRandomData;
        private ToolStripMenuItem deleteRowToolStripMenuItem;
        private ToolStripMenuItem deleteColumnToolStripMenuItem;
        private CheckBox chkFillWithSpaces;
        private Label lblSharewareHint;

        public TableDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the spinners and checkbox from the model without triggering a resize, then calls
        /// the change handler directly to build the first grid. When the key is not registered, the
        /// hint label stays visible and rows are capped at six.
        /// </summary>
        private void TableDialog_Shown(object sender, EventArgs e)
        {
            _isUpdating = true;
            edtCols.Value = Convert.ToInt16(TableModel.Cols);
            edtRows.Value = Convert.ToInt16(TableModel.Rows);

            chkFillWithSpaces.Checked = TableModel.FillWithSpaces;

            _isUpdating = false;

            // Dialog in shareware edition
            if (KeyLogic.GetInstance().IsRegistered())
            {
                lblSharewareHint.Visible = false;
            }
            else
            {
                edtRows.Maximum = 6;
            }

            ValueRowsOrColsChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the grid from scratch. With `Cols` = 3 and `Rows` = 5 it makes headers "1" to
        /// "3" and five rows, and cell [i, j] shows `Model[i, j]`. With zero columns it stops after
        /// clearing, because a `DataGridView` cannot add rows without columns.
        /// </summary>
        private void UpdateUI()
        {
            gridContent.Rows.Clear();
            gridContent.Columns.Clear();

            _isUpdating = true;
            edtCols.Value = Convert.ToInt16(TableModel.Cols);
            edtRows.Value = Convert.ToInt16(TableModel.Rows);
            _isUpdating = false;

            for (var i = 0; i < TableModel.Cols; i++)
            {
                 gridContent.Columns.Add((i + 1).ToString(), (i + 1).ToString());
            }

            if (gridContent.Columns.Count == 0)
            {
                return;
            }

            // generate Rows
            for (var i = 0; i < TableModel.Rows; i++)
            {
                gridContent.Rows.Add();
            }

            for (var i = 0; i < gridContent.Columns.Count; i++)
            {
                gridContent.Columns[i].Width = 100;
            }

            for (var i = 0; i < TableModel.Rows; i++)
            {
                for (var j = 0; j < TableModel.Cols; j++)
                {
                    gridContent.Rows[i].Cells[j].Value = TableModel.Model[i, j];
                }
            }

            foreach (DataGridViewColumn column in gridContent.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Copies every non-null grid cell into `Model[row, col]`. A null cell leaves the model's
        /// earlier value in place. It uses the model's current `Rows` and `Cols`, so it must run
        /// before those are changed.
        /// </summary>
        private void UpdateModel()
        {
            TableModel.FillWithSpaces = chkFillWithSpaces.Checked;

            for (var i = 0; i < TableModel.Rows; i++)
            {
                for (var j = 0; j < TableModel.Cols; j++)
                {
                    if (gridContent.Rows.Count==0)
                    {
                        return;
                    }

                    if (gridContent.Rows[i].Cells[j].Value != null)
                    {
                        TableModel.Model[i, j] = gridContent.Rows[i].Cells[j].Value.ToString();
                    }
                }
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The grid still matches the old size here, so edits are saved first. The model then takes
        /// the new counts and the grid is rebuilt from it.
        /// </summary>
        private void ValueRowsOrColsChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
            {
                return;
            }

            UpdateModel();

            var rows = Convert.ToInt32(edtRows.Value);
            var cols = Convert.ToInt32(edtCols.Value);
            TableModel.Rows= rows;
            TableModel.Cols= cols;
            UpdateUI();
        }

        /// <summary>
        /// OK commits the grid into the model. Cancel asks whether to discard the changes, and
        /// answering No keeps the dialog open.
        /// </summary>
        private void TableDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                UpdateModel();
            }

            if (DialogResult == DialogResult.Cancel)
            {
                var result = MessageBox.Show(Resources.TableDialog_Discard, CommonRes.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void ButtonRandomData_Click(object sender, EventArgs e)
        {
            TableModel.FillRandomData();
            UpdateUI();
        }

        private void ButtonDeleteRow_Click(object sender, EventArgs e)
        {
            if (gridContent.CurrentCell == null)
            {
                return;
            }

            // The edits are kept before the grid is rebuilt from the model.
            UpdateModel();
            // Deletes the row of the current cell; the grid is rebuilt without it.
            TableModel.DeleteRow(gridContent.CurrentCell.RowIndex);
            UpdateUI();
        }

        private void ButtonDeleteColumn(object sender, EventArgs e)
        {
            if (gridContent.CurrentCell == null)
            {
                return;
            }

            // Same sequence as row deletion, applied to the current cell's column.
            UpdateModel();
            TableModel.DeleteCol(gridContent.CurrentCell.ColumnIndex);
            UpdateUI();
        }

        private void gridContent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// On a right-click, the clicked cell becomes current only when `HitTest` hits a cell.
        /// Headers and empty space give -1 and leave the previous current cell in place. The menu
        /// opens either way, so its delete items act on whichever cell is current.
        /// </summary>
        private void gridContent_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var row = gridContent.HitTest(e.X, e.Y).RowIndex;
                var col = gridContent.HitTest(e.X, e.Y).ColumnIndex;

                // select cell
                if (row >= 0 && col >= 0)
                {
                    gridContent.CurrentCell = gridContent.Rows[row].Cells[col];
                }

                // context menu
                contextMenuTable.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, wires both spinners to `ValueRowsOrColsChanged` and the context menu
        /// items to the delete handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupTableProperties = new System.Windows.Forms.GroupBox();
            this.lblSharewareHint = new System.Windows.Forms.Label();
            this.chkFillWithSpaces = new System.Windows.Forms.CheckBox();
            this.buttonRandomData = new System.Windows.Forms.Button();
            this.edtCols = new System.Windows.Forms.NumericUpDown();
            this.edtRows = new System.Windows.Forms.NumericUpDown();
            this.labelCols = new System.Windows.Forms.Label();
            this.labelRows = new System.Windows.Forms.Label();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridContent = new System.Windows.Forms.DataGridView();
            this.groupTableProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRows)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridContent)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // groupTableProperties
            // 
            resources.ApplyResources(this.groupTableProperties, "groupTableProperties");
            this.groupTableProperties.Controls.Add(this.lblSharewareHint);
            this.groupTableProperties.Controls.Add(this.chkFillWithSpaces);
            this.groupTableProperties.Controls.Add(this.buttonRandomData);
            this.groupTableProperties.Controls.Add(this.edtCols);
            this.groupTableProperties.Controls.Add(this.edtRows);
            this.groupTableProperties.Controls.Add(this.labelCols);
            this.groupTableProperties.Controls.Add(this.labelRows);
            this.groupTableProperties.Name = "groupTableProperties";
            this.groupTableProperties.TabStop = false;
            // 
            // lblSharewareHint
            // 
            resources.ApplyResources(this.lblSharewareHint, "lblSharewareHint");
            this.lblSharewareHint.ForeColor = System.Drawing.Color.Red;
            this.lblSharewareHint.Name = "lblSharewareHint";
            // 
            // chkFillWithSpaces
            // 
            resources.ApplyResources(this.chkFillWithSpaces, "chkFillWithSpaces");
            this.chkFillWithSpaces.Name = "chkFillWithSpaces";
            this.chkFillWithSpaces.UseVisualStyleBackColor = true;
            // 
            // buttonRandomData
            // 
            resources.ApplyResources(this.buttonRandomData, "buttonRandomData");
            this.buttonRandomData.Name = "buttonRandomData";
            this.buttonRandomData.UseVisualStyleBackColor = true;
            this.buttonRandomData.Click += new System.EventHandler(this.ButtonRandomData_Click);
            // 
            // edtCols
            // 
            resources.ApplyResources(this.edtCols, "edtCols");
            this.edtCols.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.edtCols.Name = "edtCols";
            this.edtCols.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edtCols.ValueChanged += new System.EventHandler(this.ValueRowsOrColsChanged);
            // 
            // edtRows
            // 
            resources.ApplyResources(this.edtRows, "edtRows");
            this.edtRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.edtRows.Name = "edtRows";
            this.edtRows.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edtRows.ValueChanged += new System.EventHandler(this.ValueRowsOrColsChanged);
            // 
            // labelCols
            // 
            resources.ApplyResources(this.labelCols, "labelCols");
            this.labelCols.Name = "labelCols";
            // 
            // labelRows
            // 
            resources.ApplyResources(this.labelRows, "labelRows");
            this.labelRows.Name = "labelRows";
            // 
            // contextMenuTable
            // 
            resources.ApplyResources(this.contextMenuTable, "contextMenuTable");
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem,
            this.deleteColumnToolStripMenuItem});
            this.contextMenuTable.Name = "contextMenuTable";
            // 
            // deleteRowToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteRowToolStripMenuItem, "deleteRowToolStripMenuItem");
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.ButtonDeleteRow_Click);
            // 
            // deleteColumnToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteColumnToolStripMenuItem, "deleteColumnToolStripMenuItem");
            this.deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
            this.deleteColumnToolStripMenuItem.Click += new System.EventHandler(this.ButtonDeleteColumn);
            // 
            // gridContent
            // 
            resources.ApplyResources(this.gridContent, "gridContent");
            this.gridContent.AllowUserToAddRows = false;
            this.gridContent.AllowUserToDeleteRows = false;
            this.gridContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridContent.Name = "gridContent";
            this.gridContent.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridContent_CellMouseClick);
            this.gridContent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridContent_MouseClick);
            // 
            // TableDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridContent);
            this.Controls.Add(this.groupTableProperties);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "TableDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TableDialog_FormClosing);
            this.Shown += new System.EventHandler(this.TableDialog_Shown);
            this.groupTableProperties.ResumeLayout(false);
            this.groupTableProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRows)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridContent)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
