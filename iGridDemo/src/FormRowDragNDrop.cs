/*
 * Builds two read-only, multi-select row-mode grids, fills the first with 30 rows of labelled
 * cells and leaves the second empty. Both grids are registered with one drag-drop manager, which
 * handles dragging rows between and within them. Each of the four checkboxes shows one manager
 * option and writes that option back whenever it changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public partial class FormRowDragNDrop : Form
    {
        /// <summary>
        /// A single manager serves both grids, so each option set on it applies to both.
        /// </summary>
        private iGDragDropManager fManager = new iGDragDropManager();

        public FormRowDragNDrop()
        {
            InitializeComponent();
        }

        private void FormDragDrop_Load(object sender, EventArgs e)
        {
            InitializeGrid(fGrid1);
            fGrid1.Rows.AddRange(30);
            foreach (iGCell cell in fGrid1.Cells)
            {
                // Each label records the cell's starting coordinates, for example "Cell[2, 1]", so
                // a moved row can be recognised.
                cell.Value = "Cell[" + cell.RowIndex + ", " + cell.ColIndex + "]";
            }

            InitializeGrid(fGrid2);

            fManager.AllowMoveWithinOneGrid = true;
            fManager.Manage(fGrid1, true, true);
            fManager.Manage(fGrid2, true, true);

            // Setting Checked here fires the CheckedChanged handlers, which write the same value
            // back to the manager.
            fCheckBoxAllowInsert.Checked = fManager.AllowInsert;
            fCheckBoxAllowMoveWithinOneGrid.Checked = fManager.AllowMoveWithinOneGrid;
            fCheckBoxAllowMove.Checked = fManager.AllowMove;
            fCheckBoxAllowCopy.Checked = fManager.AllowCopy;
        }

        private void InitializeGrid(iGrid grid)
        {
            grid.BeginUpdate();
            try
            {
                grid.SelectionMode = iGSelectionMode.MultiExtended;
                grid.RowMode = true;
                grid.PressedMouseMoveMode = iGPressedMouseMoveMode.Drag;
                grid.ReadOnly = true;
                grid.GridLines.Vertical.Width = 0;
                grid.DefaultCol.Width = 90;

                grid.Cols.AddRange(3);
                foreach (iGCol col in grid.Cols)
                {
                    // Headers are named by index: Col0, Col1, Col2.
                    col.Text = "Col" + col.Index;
                }
            }
            finally
            {
                // Runs in finally so the grid leaves update mode even if setup throws.
                grid.EndUpdate();
            }
        }

        private void fCheckBoxAllowInsert_CheckedChanged(object sender, EventArgs e)
        {
            fManager.AllowInsert = (sender as CheckBox).Checked;
        }

        private void fCheckBoxAllowMoveWithinOneGrid_CheckedChanged(object sender, EventArgs e)
        {
            fManager.AllowMoveWithinOneGrid = (sender as CheckBox).Checked;
        }

        private void fCheckBoxAllowMove_CheckedChanged(object sender, EventArgs e)
        {
            fManager.AllowMove = (sender as CheckBox).Checked;
        }

        private void fCheckBoxAllowCopy_CheckedChanged(object sender, EventArgs e)
        {
            fManager.AllowCopy = (sender as CheckBox).Checked;
        }
    }
}
