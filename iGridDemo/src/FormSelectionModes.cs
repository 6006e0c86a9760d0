/*
 * Shows the grid's selection settings on a 5-column, 100-row read-only grid whose cells show their
 * own coordinates. The load handler fills the grid and loads two combo boxes with every value of
 * the two selection enums. The combos and the Row Mode check box write straight into the grid's
 * properties. Each SelectionChanged rebuilds two small side grids that list the selected cells and
 * rows.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public class FormSelectionModes : Form
    {
        public FormSelectionModes()
        {
            InitializeComponent();
        }

        private void FormSelectionModes_Load(object sender, EventArgs e)
        {
            fGrid.BeginUpdate();
            try
            {
                fGrid.ReadOnly = true;

                fGrid.RowHeader.Visible = true;
                fGrid.RowResizeMode = iGRowResizeMode.None;

                // Columns are named by index ("Col0"…"Col4").
                fGrid.Cols.AddRange(5);
                foreach (iGCol col in fGrid.Cols)
                    col.Text = "Col" + col.Index.ToString();

                fGrid.Rows.AddRange(100);
                // Every cell shows its own coordinates, so the side lists can be checked against
                // the grid; row 3, column 2 reads "Cell[3, 2]".
                foreach (iGCell cell in fGrid.Cells)
                    cell.Value = GetCellString(cell);

                // Runs after the values are set, so the widths fit the cell text.
                fGrid.Cols.AutoWidth();
            }
            finally
            {
                fGrid.EndUpdate();
            }

            // Lists every enum value in ascending order of its underlying value.
            iGSelectionMode[] selModes = (iGSelectionMode[])Enum.GetValues(typeof(iGSelectionMode));
            Array.Sort(selModes);
            foreach (iGSelectionMode selMode in selModes)
            {
                this.fComboBoxSelectionMode.Items.Add(selMode);
            }

            // Shows the grid's current mode. Selecting it raises SelectedIndexChanged, which
            // writes the same value back to the grid.
            this.fComboBoxSelectionMode.SelectedItem = fGrid.SelectionMode;

            iGRowSelectionInCellModeTypes[] rowSelInCellModes = (iGRowSelectionInCellModeTypes[])Enum.GetValues(typeof(iGRowSelectionInCellModeTypes));
            Array.Sort(rowSelInCellModes);
            foreach (iGRowSelectionInCellModeTypes rowSelInCellMode in rowSelInCellModes)
            {
                this.fComboBoxRowSelectionInCellMode.Items.Add(rowSelInCellMode);
            }

            this.fComboBoxRowSelectionInCellMode.SelectedItem = fGrid.RowSelectionInCellMode;
        }

        /// <summary>
        /// Also used by fGrid_SelectionChanged, so the side list text matches the grid's own cell
        /// text.
        /// </summary>
        private string GetCellString(iGCell cell)
        {
            return string.Format("Cell[{0}, {1}]", cell.RowIndex, cell.ColIndex);
        }

        private string GetRowString(iGRow row)
        {
            return string.Format("Row[{0}]", row.Index);
        }

        private void fComboBoxSelectionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem holds the boxed enum value added at load, so the cast unboxes it
            // directly.
            fGrid.SelectionMode = (EvteRio.Windows.iGridLib.iGSelectionMode)fComboBoxSelectionMode.SelectedItem;
        }

        private void fComboBoxRowSelectionInCellMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            fGrid.RowSelectionInCellMode = (EvteRio.Windows.iGridLib.iGRowSelectionInCellModeTypes)fComboBoxRowSelectionInCellMode.SelectedItem;
        }

        private void fCheckBoxRowMode_CheckedChanged(object sender, EventArgs e)
        {
            fGrid.RowMode = fCheckBoxRowMode.Checked;
            // The row-selection-in-cell-mode combo is only enabled while row mode is off.
            fComboBoxRowSelectionInCellMode.Enabled = !fGrid.RowMode;
        }

        private void fGrid_SelectionChanged(object sender, EventArgs e)
        {
            fGridSelectedCells.BeginUpdate();
            try
            {
                // Both lists are cleared and rebuilt on every change, so the work grows with the
                // selection size; selecting all 500 cells adds 500 rows.
                fGridSelectedCells.Rows.Clear();
                foreach (iGCell cell in fGrid.SelectedCells)
                    fGridSelectedCells.Rows.Add().Cells[0].Value = GetCellString(cell);
            }
            finally
            {
                fGridSelectedCells.EndUpdate();
            }

            fGridSelectedRows.BeginUpdate();
            try
            {
                fGridSelectedRows.Rows.Clear();
                foreach (iGRow row in fGrid.SelectedRows)
                    fGridSelectedRows.Rows.Add().Cells[0].Value = GetRowString(row);
            }
            finally
            {
                fGridSelectedRows.EndUpdate();
            }
        }

        /// <summary>
        /// Disposes the components container before the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer

        private System.ComponentModel.IContainer components;

        private iGrid fGrid;
        private ComboBox fComboBoxSelectionMode;
        private Label fLabelSelectionMode;
        private ComboBox fComboBoxRowSelectionInCellMode;
        private Label fLabelRowSelectionInCellMode;
        private iGrid fGridSelectedCells;
        /// <summary>
        /// These styles are attached to the single column of each side grid through the column
        /// patterns in InitializeComponent.
        /// </summary>
        private iGCellStyle fGridSelectedCellsCol0CellStyle;
        private iGColHdrStyle fGridSelectedCellsCol0ColHdrStyle;
        private iGrid fGridSelectedRows;
        private Label fLabelSelectedRows;
        private Label fLabelSelectedCells;
        private iGCellStyle fGridSelectedRowsCol1CellStyle;
        private iGColHdrStyle fGridSelectedRowsCol1ColHdrStyle;
        private CheckBox fCheckBoxRowMode;
        private Panel fPanelRight;
        private Panel fPanelGrid;

        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.fGridSelectedCellsCol0CellStyle = new iGCellStyle(true);
            this.fGridSelectedCellsCol0ColHdrStyle = new iGColHdrStyle(true);
            this.fGridSelectedRowsCol1CellStyle = new iGCellStyle(true);
            this.fGridSelectedRowsCol1ColHdrStyle = new iGColHdrStyle(true);
            this.fGrid = new iGrid();
            this.fComboBoxSelectionMode = new System.Windows.Forms.ComboBox();
            this.fLabelSelectionMode = new System.Windows.Forms.Label();
            this.fComboBoxRowSelectionInCellMode = new System.Windows.Forms.ComboBox();
            this.fLabelRowSelectionInCellMode = new System.Windows.Forms.Label();
            this.fGridSelectedCells = new iGrid();
            this.fGridSelectedRows = new iGrid();
            this.fLabelSelectedRows = new System.Windows.Forms.Label();
            this.fLabelSelectedCells = new System.Windows.Forms.Label();
            this.fCheckBoxRowMode = new System.Windows.Forms.CheckBox();
            this.fPanelRight = new System.Windows.Forms.Panel();
            this.fPanelGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGridSelectedCells)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGridSelectedRows)).BeginInit();
            this.fPanelRight.SuspendLayout();
            this.fPanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Etched;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(517, 590);
            this.fGrid.TabIndex = 0;
            this.fGrid.SelectionChanged += new System.EventHandler(this.fGrid_SelectionChanged);
            // 
            // fComboBoxSelectionMode
            // 
            this.fComboBoxSelectionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fComboBoxSelectionMode.FormattingEnabled = true;
            this.fComboBoxSelectionMode.Location = new System.Drawing.Point(8, 56);
            this.fComboBoxSelectionMode.Name = "fComboBoxSelectionMode";
            this.fComboBoxSelectionMode.Size = new System.Drawing.Size(160, 24);
            this.fComboBoxSelectionMode.TabIndex = 3;
            this.fComboBoxSelectionMode.SelectedIndexChanged += new System.EventHandler(this.fComboBoxSelectionMode_SelectedIndexChanged);
            // 
            // fLabelSelectionMode
            // 
            this.fLabelSelectionMode.AutoSize = true;
            this.fLabelSelectionMode.Location = new System.Drawing.Point(8, 37);
            this.fLabelSelectionMode.Name = "fLabelSelectionMode";
            this.fLabelSelectionMode.Size = new System.Drawing.Size(99, 16);
            this.fLabelSelectionMode.TabIndex = 2;
            this.fLabelSelectionMode.Text = "Selection Mode:";
            // 
            // fComboBoxRowSelectionInCellMode
            // 
            this.fComboBoxRowSelectionInCellMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fComboBoxRowSelectionInCellMode.FormattingEnabled = true;
            this.fComboBoxRowSelectionInCellMode.Location = new System.Drawing.Point(8, 106);
            this.fComboBoxRowSelectionInCellMode.Name = "fComboBoxRowSelectionInCellMode";
            this.fComboBoxRowSelectionInCellMode.Size = new System.Drawing.Size(160, 24);
            this.fComboBoxRowSelectionInCellMode.TabIndex = 5;
            this.fComboBoxRowSelectionInCellMode.SelectedIndexChanged += new System.EventHandler(this.fComboBoxRowSelectionInCellMode_SelectedIndexChanged);
            // 
            // fLabelRowSelectionInCellMode
            // 
            this.fLabelRowSelectionInCellMode.AutoSize = true;
            this.fLabelRowSelectionInCellMode.Location = new System.Drawing.Point(8, 86);
            this.fLabelRowSelectionInCellMode.Name = "fLabelRowSelectionInCellMode";
            this.fLabelRowSelectionInCellMode.Size = new System.Drawing.Size(168, 16);
            this.fLabelRowSelectionInCellMode.TabIndex = 4;
            this.fLabelRowSelectionInCellMode.Text = "Row Selection In Cell Mode:";
            // 
            // fGridSelectedCells
            // 
            this.fGridSelectedCells.AutoResizeCols = true;
            this.fGridSelectedCells.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Etched;
            iGColPattern1.CellStyle = this.fGridSelectedCellsCol0CellStyle;
            iGColPattern1.ColHdrStyle = this.fGridSelectedCellsCol0ColHdrStyle;
            iGColPattern1.Width = 159;
            this.fGridSelectedCells.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1});
            this.fGridSelectedCells.Header.Height = 21;
            this.fGridSelectedCells.Header.Visible = false;
            this.fGridSelectedCells.Location = new System.Drawing.Point(8, 165);
            this.fGridSelectedCells.Name = "fGridSelectedCells";
            this.fGridSelectedCells.ReadOnly = true;
            this.fGridSelectedCells.Size = new System.Drawing.Size(161, 180);
            this.fGridSelectedCells.TabIndex = 7;
            // 
            // fGridSelectedRows
            // 
            this.fGridSelectedRows.AutoResizeCols = true;
            this.fGridSelectedRows.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Etched;
            iGColPattern2.CellStyle = this.fGridSelectedRowsCol1CellStyle;
            iGColPattern2.ColHdrStyle = this.fGridSelectedRowsCol1ColHdrStyle;
            iGColPattern2.Width = 159;
            this.fGridSelectedRows.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern2});
            this.fGridSelectedRows.Header.Height = 21;
            this.fGridSelectedRows.Header.Visible = false;
            this.fGridSelectedRows.Location = new System.Drawing.Point(8, 376);
            this.fGridSelectedRows.Name = "fGridSelectedRows";
            this.fGridSelectedRows.ReadOnly = true;
            this.fGridSelectedRows.Size = new System.Drawing.Size(161, 177);
            this.fGridSelectedRows.TabIndex = 9;
            // 
            // fLabelSelectedRows
            // 
            this.fLabelSelectedRows.AutoSize = true;
            this.fLabelSelectedRows.Location = new System.Drawing.Point(8, 356);
            this.fLabelSelectedRows.Name = "fLabelSelectedRows";
            this.fLabelSelectedRows.Size = new System.Drawing.Size(96, 16);
            this.fLabelSelectedRows.TabIndex = 8;
            this.fLabelSelectedRows.Text = "Selected Rows:";
            // 
            // fLabelSelectedCells
            // 
            this.fLabelSelectedCells.AutoSize = true;
            this.fLabelSelectedCells.Location = new System.Drawing.Point(8, 145);
            this.fLabelSelectedCells.Name = "fLabelSelectedCells";
            this.fLabelSelectedCells.Size = new System.Drawing.Size(92, 16);
            this.fLabelSelectedCells.TabIndex = 6;
            this.fLabelSelectedCells.Text = "Selected Cells:";
            // 
            // fCheckBoxRowMode
            // 
            this.fCheckBoxRowMode.AutoSize = true;
            this.fCheckBoxRowMode.Location = new System.Drawing.Point(8, 8);
            this.fCheckBoxRowMode.Name = "fCheckBoxRowMode";
            this.fCheckBoxRowMode.Size = new System.Drawing.Size(86, 20);
            this.fCheckBoxRowMode.TabIndex = 1;
            this.fCheckBoxRowMode.Text = "Row Mode";
            this.fCheckBoxRowMode.UseVisualStyleBackColor = true;
            this.fCheckBoxRowMode.CheckedChanged += new System.EventHandler(this.fCheckBoxRowMode_CheckedChanged);
            // 
            // fPanelRight
            // 
            this.fPanelRight.Controls.Add(this.fCheckBoxRowMode);
            this.fPanelRight.Controls.Add(this.fComboBoxRowSelectionInCellMode);
            this.fPanelRight.Controls.Add(this.fComboBoxSelectionMode);
            this.fPanelRight.Controls.Add(this.fGridSelectedRows);
            this.fPanelRight.Controls.Add(this.fGridSelectedCells);
            this.fPanelRight.Controls.Add(this.fLabelRowSelectionInCellMode);
            this.fPanelRight.Controls.Add(this.fLabelSelectedCells);
            this.fPanelRight.Controls.Add(this.fLabelSelectedRows);
            this.fPanelRight.Controls.Add(this.fLabelSelectionMode);
            this.fPanelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.fPanelRight.Location = new System.Drawing.Point(529, 0);
            this.fPanelRight.Name = "fPanelRight";
            this.fPanelRight.Size = new System.Drawing.Size(180, 606);
            this.fPanelRight.TabIndex = 10;
            // 
            // fPanelGrid
            // 
            this.fPanelGrid.Controls.Add(this.fGrid);
            this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
            this.fPanelGrid.Name = "fPanelGrid";
            this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8, 8, 4, 8);
            this.fPanelGrid.Size = new System.Drawing.Size(529, 606);
            this.fPanelGrid.TabIndex = 11;
            // 
            // FormSelectionModes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 606);
            this.Controls.Add(this.fPanelGrid);
            this.Controls.Add(this.fPanelRight);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormSelectionModes";
            this.Text = "Selection Modes";
            this.Load += new System.EventHandler(this.FormSelectionModes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGridSelectedCells)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fGridSelectedRows)).EndInit();
            this.fPanelRight.ResumeLayout(false);
            this.fPanelRight.PerformLayout();
            this.fPanelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
