/*
 * Loads 50 random order rows sorted by customer and then by order, and lets the user merge cells
 * in the Customer and Order columns and undo that. The Load handler fills and sorts the grid, then
 * prepares the column keys and styles that both buttons and the header click handler pass to
 * MergeCellsInCols and UnmergeCellsInCols. The Enabled state of the merge button doubles as the
 * merged flag. While merged, a header click unmerges, rebuilds the sort with the first two items
 * kept on the merged columns, sorts, and merges again.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
    public partial class FormMergeCellsInColumns : Form
    {
        /// <summary>
        /// Keys of the merged columns, in the same order as SortObject items 0 and 1 set in Load.
        /// </summary>
        private string[] fArrayMergedCellCols;
        /// <summary>
        /// Passed together with the column keys: both styles are centred, style1 AliceBlue and
        /// style2 Cornsilk.
        /// </summary>
        private iGCellStyle[] fArrayMergedCellStyles;

        public FormMergeCellsInColumns()
        {
            InitializeComponent();
        }

        private void FormMergeCellsInColumns_Load(object sender, EventArgs e)
        {
            fGrid.BeginUpdate();
            fGrid.ReadOnly = true;

            fGrid.Cols.Add("Customer", "Customer", 100);
            fGrid.Cols.Add("Order", "Order", 80);
            fGrid.Cols.Add("Item", "Item", 80);

            iGCellStyle priceCellStyle = fGrid.Cols.Add("Price", "Price", 80).CellStyle;
            priceCellStyle.TextAlign = iGContentAlignment.TopRight;
            priceCellStyle.FormatString = "{0:#,##.00}";

            // The fixed seed gives the same data on every run.
            Random r = new Random(233);

            for (int i = 0; i < 50; i++)
            {
                iGRow row = fGrid.Rows.Add();
                // The upper bound of Next is exclusive, so this yields Customer 1 to 5, Order 1 to
                // 3, and items 1 to 6 with a 100 to 999 suffix.
                row.Cells["Customer"].Value = "Customer " + r.Next(1, 6).ToString();
                row.Cells["Order"].Value = "Order " + r.Next(1, 4).ToString();
                row.Cells["Item"].Value = "Item " + r.Next(1, 7).ToString() + "-" + r.Next(100, 1000).ToString();
                // An integer from 1000 to 9999 divided by 100F gives a price from 10.00 to 99.99,
                // e.g. 4567 becomes 45.67.
                row.Cells["Price"].Value = r.Next(1000, 10000) / 100F;
            }

            // The header click handler relies on items 0 and 1 being the merged columns.
            fGrid.SortObject.Clear();
            fGrid.SortObject.Add("Customer");
            fGrid.SortObject.Add("Order");
            fGrid.Sort();
            fGrid.EndUpdate();

            // Set the style for the merged cells.
            fArrayMergedCellCols = new [] {"Customer", "Order"};
            // Cloned so the new alignment and colour leave the Customer column's own style
            // unchanged.
            iGCellStyle style1 = fGrid.Cols["Customer"].CellStyle.Clone();
            style1.TextAlign = iGContentAlignment.MiddleCenter;
            style1.BackColor = Color.AliceBlue;
            
            iGCellStyle style2 = style1.Clone();
            style2.BackColor = Color.Cornsilk;

            fArrayMergedCellStyles = new [] {style1, style2};

            fGrid.ColHdrClick += fGrid_ColHdrClick;
        }

        private void fButtonMergeCells_Click(object sender, EventArgs e)
        {
            // The merge and unmerge buttons swap enabled states, so exactly one of them is enabled
            // at a time.
            fGrid.MergeCellsInCols(fArrayMergedCellCols, fArrayMergedCellStyles);
            fButtonMergeCells.Enabled = false;
            fButtonUnmergeCells.Enabled = true;
        }

        private void fButtonUnmergeCells_Click(object sender, EventArgs e)
        {
            fGrid.UnmergeCellsInCols(fArrayMergedCellCols, true);
            fButtonMergeCells.Enabled = true;
            fButtonUnmergeCells.Enabled = false;
        }

        private void fGrid_ColHdrClick(object sender, iGColHdrClickEventArgs e)
        {
            // Set before the early return, so header clicks never sort while the cells are
            // unmerged.
            e.DoDefault = false; // Suppress the default sorting behavior of iGrid.

            // An enabled merge button means the cells are not merged.
            if (fButtonMergeCells.Enabled) return;
            fGrid.CurCell = null;

            // Unmerge the merged cells before sorting
            fGrid.UnmergeCellsInCols(fArrayMergedCellCols, true);

            // SortObject[0] and SortObject[1] are used for the merged cells.
            // e.ColIndex indicates the index of the column header that the user clicked on.

            if (fArrayMergedCellCols.Contains(fGrid.Cols.GetKey(e.ColIndex)))
            {
                // The user clicked on one of the merged cells. Toggle the sort order.

                int i = fGrid.SortObject.IndexOf(e.ColIndex);
                // The clicked column is one of items 0 and 1, so IndexOf finds it.
                iGSortItem item = fGrid.SortObject[i];
                item.SortOrder = (item.SortOrder == iGSortOrder.Ascending) ? iGSortOrder.Descending : iGSortOrder.Ascending;
            }
            else if (fGrid.SortObject.Count == fArrayMergedCellCols.Length)
            {
                // Add a third sorted column.
                fGrid.SortObject.Add(e.ColIndex);
            }
            else
            {
                // The count is 3 here, so this reads the third sort item.
                iGSortItem item = fGrid.SortObject[fArrayMergedCellCols.Length];
                if (item.ColIndex == e.ColIndex)
                {
                    // Toggle the sort order.
                    item.SortOrder = (item.SortOrder == iGSortOrder.Ascending) ? iGSortOrder.Descending : iGSortOrder.Ascending;
                }
                else
                {
                    // Reusing the item keeps the count at 3, so any column other than the merged
                    // ones can only be the third sort key.
                    item.ColIndex = e.ColIndex;
                    item.SortOrder = iGSortOrder.Ascending;
                }
            }

            // Sorts first so that the merge afterwards follows the new row order.
            fGrid.Sort();
            fGrid.MergeCellsInCols(fArrayMergedCellCols, fArrayMergedCellStyles);
        }
    }
}
