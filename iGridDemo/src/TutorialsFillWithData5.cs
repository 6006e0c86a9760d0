/*
 * Fills a read-only grid from the sample data table and colors the debt column at draw time. The
 * Load handler stores the debt column's index, and the CellDynamicFormatting handler compares each
 * cell it is asked about against that index and the limit.
 */
using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData5 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData5()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A debt above this sum is highlighted.
		/// </summary>
		private const decimal cDebtLimit = 10000;

		/// <summary>
		/// Whether the value of a debt cell is above the limit; empty cells are not.
		/// </summary>
		private static bool IsLargeDebt(object value)
		{
			// Null and DBNull count as "not large". The comparison is strict, so 12000 is large
			// but exactly 10000 is not. A value that Convert.ToDecimal cannot convert throws.
			return value != null && !(value is System.DBNull) && System.Convert.ToDecimal(value) > cDebtLimit;
		}

		private void TutorialsFillWithData5_Load(object sender, System.EventArgs e)
		{
			fGrid.BeginUpdate();
			try
			{
				fGrid.FillWithData(DemoTools.GetSampleDataTable());

				// Nothing is stored in the cells: the CellDynamicFormatting handler picks the colors
				// each time a cell is drawn, so they follow the values even after edits.
				fDebtColIndex = fGrid.Cols["debt"].Index;

				fGrid.Cols.AutoWidth();
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		/// <summary>
		/// Stays -1 until Load runs, so until then no cell matches and the handler changes nothing.
		/// </summary>
		private int fDebtColIndex = -1;

		private void fGrid_CellDynamicFormatting(object sender, EvteRio.Windows.iGridLib.iGCellDynamicFormattingEventArgs e)
		{
			// Cells in other columns return early and keep their normal colors.
			if (e.ColIndex != fDebtColIndex)
				return;
			if (IsLargeDebt(fGrid.Cells[e.RowIndex, e.ColIndex].Value))
			{
				e.ForeColor = Color.Red;
				e.BackColor = Color.MistyRose;
			}
			else
			{
				// Small debts get only a green fore color; their back color is left unchanged.
				e.ForeColor = Color.Green;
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

		#region WC Designer generated code
		private void InitializeComponent()
		{
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fLabelDescription
            // 
            this.fLabelDescription.AutoSize = true;
            this.fLabelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fLabelDescription.Location = new System.Drawing.Point(8, 8);
            this.fLabelDescription.Margin = new System.Windows.Forms.Padding(8);
            this.fLabelDescription.Name = "fLabelDescription";
            this.fLabelDescription.Size = new System.Drawing.Size(656, 16);
            this.fLabelDescription.TabIndex = 0;
            this.fLabelDescription.Text = "Debt cells are colored by their values at drawing time with the CellDynamicFormatting event: large debts red, the others green.";
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 32);
            this.fGrid.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(656, 342);
            this.fGrid.TabIndex = 1;
            this.fGrid.CellDynamicFormatting += new EvteRio.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.fGrid_CellDynamicFormatting);
            // 
            // fTableLayoutPanel
            // 
            this.fTableLayoutPanel.ColumnCount = 1;
            this.fTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanel.Controls.Add(this.fLabelDescription, 0, 0);
            this.fTableLayoutPanel.Controls.Add(this.fGrid, 0, 1);
            this.fTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.fTableLayoutPanel.Name = "fTableLayoutPanel";
            this.fTableLayoutPanel.RowCount = 2;
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.fTableLayoutPanel.Size = new System.Drawing.Size(672, 382);
            this.fTableLayoutPanel.TabIndex = 3;
            // 
            // TutorialsFillWithData5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 382);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData5";
            this.Text = "Sample #5: Dynamic Formatting";
            this.Load += new System.EventHandler(this.TutorialsFillWithData5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.fTableLayoutPanel.ResumeLayout(false);
            this.fTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region Control Declarations
        internal System.Windows.Forms.Label fLabelDescription;
        internal EvteRio.Windows.iGridLib.iGrid fGrid;
        private System.Windows.Forms.TableLayoutPanel fTableLayoutPanel;
        #endregion
    }
}
