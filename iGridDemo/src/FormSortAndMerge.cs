/*
 * Builds a read-only grid of 40 rows of random sales data and keeps it sorted and vertically
 * merged by one column at a time. The Load handler fills the grid, creates the shared merge style
 * and then calls SortAndMerge for column 0. After that, header clicks go through the same method
 * instead of the grid's default sorting. The field fMergedColIndex carries state between calls:
 * each call must unmerge the previous column before it sorts, and then it records the column it
 * merged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo.Samples
{
    /// <summary>
    /// A click on a column header sorts the grid by that column and merges the adjacent cells of
    /// the column that hold the same value.
    /// </summary>
    public class FormSortAndMerge : Form
    {
        private IContainer components;

        private iGrid fGrid;
        private Label fLabelDescription;
        private Panel fPanel;

        /// <summary>The column whose cells are merged now; -1 for none.</summary>
        private int fMergedColIndex = -1;
        /// <summary>
        /// The style passed to MergeCellsInCols for the merged cells. It is created in Load before
        /// the first SortAndMerge call and reused for every column after that.
        /// </summary>
        private iGCellStyle fMergedCellStyle;

        public FormSortAndMerge()
        {
            InitializeComponent();
        }

        private void FormSortAndMerge_Load(object sender, EventArgs e)
        {
            fGrid.BeginUpdate();
            try
            {
                fGrid.Cols.Add("Country", "Country", 100);
                fGrid.Cols.Add("Product", "Product", 100);
                fGrid.Cols.Add("Quarter", "Quarter", 80);
                iGCellStyle amountStyle = fGrid.Cols.Add("Amount", "Amount", 80).CellStyle;
                amountStyle.TextAlign = iGContentAlignment.TopRight;

                // Few distinct values per column, so every column has runs of equal values to
                // merge once it is sorted. A fixed seed gives the same rows on every run.
                string[] countries = { "Canada", "France", "Germany", "UK", "USA" };
                Random r = new Random(17);
                for (int i = 0; i < 40; i++)
                {
                    iGRow row = fGrid.Rows.Add();
                    row.Cells["Country"].Value = countries[r.Next(countries.Length)];
                    // r.Next(1, 5) returns 1 to 4, so the products are Product 1 to Product 4, and
                    // the quarters below are Q1 to Q4.
                    row.Cells["Product"].Value = "Product " + r.Next(1, 5).ToString();
                    row.Cells["Quarter"].Value = "Q" + r.Next(1, 5).ToString();
                    // The amounts are multiples of 10 from 10 to 490.
                    row.Cells["Amount"].Value = r.Next(1, 50) * 10;
                }
            }
            finally
            {
                fGrid.EndUpdate();
            }

            fMergedCellStyle = new iGCellStyle();
            fMergedCellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            fMergedCellStyle.BackColor = Color.AliceBlue;

            // SortObject is still empty here, so the first sort is ascending by Country.
            SortAndMerge(0);
        }

        private void fGrid_ColHdrClick(object sender, iGColHdrClickEventArgs e)
        {
            // The grid cannot sort while cells are merged vertically, so its own sorting is
            // replaced by SortAndMerge, which unmerges first.
            e.DoDefault = false;
            SortAndMerge(e.ColIndex);
        }

        /// <summary>
        /// Sorts the grid by the column (a second click on the same column reverses the order) and
        /// merges the cells of that column that hold the same value.
        /// </summary>
        private void SortAndMerge(int colIndex)
        {
            // The order alternates on each click of the same column. A first click is ascending, a
            // second click (current key is ascending) gives descending, and a third click finds a
            // descending key and goes back to ascending. A click on a different column always
            // starts ascending.
            iGSortOrder sortOrder = iGSortOrder.Ascending;
            if (fGrid.SortObject.Count > 0 && fGrid.SortObject[0].ColIndex == colIndex &&
                fGrid.SortObject[0].SortOrder == iGSortOrder.Ascending)
                sortOrder = iGSortOrder.Descending;

            fGrid.BeginUpdate();
            try
            {
                fGrid.CurCell = null;
                // On the first call the index is -1, so there is nothing to unmerge.
                if (fMergedColIndex >= 0)
                    fGrid.UnmergeCellsInCols(fMergedColIndex, true);

                // Clearing first keeps exactly one sort key, the clicked column.
                fGrid.SortObject.Clear();
                fGrid.SortObject.Add(colIndex, sortOrder);
                fGrid.Sort();

                fGrid.MergeCellsInCols(colIndex, fMergedCellStyle);
                // The index is stored so the next call knows which column to unmerge before it
                // sorts.
                fMergedColIndex = colIndex;
            }
            finally
            {
                fGrid.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 40);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(408, 443);
            this.fGrid.TabIndex = 1;
            this.fGrid.ColHdrClick += new EvteRio.Windows.iGridLib.iGColHdrClickEventHandler(this.fGrid_ColHdrClick);
            // 
            // fLabelDescription
            // 
            this.fLabelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.fLabelDescription.Location = new System.Drawing.Point(8, 8);
            this.fLabelDescription.Name = "fLabelDescription";
            this.fLabelDescription.Size = new System.Drawing.Size(408, 32);
            this.fLabelDescription.TabIndex = 0;
            this.fLabelDescription.Text = "Click a column header to sort by the column and merge its cells with same values.";
            // 
            // fPanel
            // 
            this.fPanel.Controls.Add(this.fGrid);
            this.fPanel.Controls.Add(this.fLabelDescription);
            this.fPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fPanel.Location = new System.Drawing.Point(0, 0);
            this.fPanel.Name = "fPanel";
            this.fPanel.Padding = new System.Windows.Forms.Padding(8);
            this.fPanel.Size = new System.Drawing.Size(424, 491);
            this.fPanel.TabIndex = 0;
            // 
            // FormSortAndMerge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 491);
            this.Controls.Add(this.fPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormSortAndMerge";
            this.Text = "Sort and Merge";
            this.Load += new System.EventHandler(this.FormSortAndMerge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
