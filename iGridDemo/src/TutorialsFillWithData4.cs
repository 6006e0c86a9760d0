/*
 * Fills a read-only grid from the sample data table and gives the "total sales" and "debt" columns
 * one shared iGCellStyle. A button click toggles that style between blue plain text and red bold
 * text on light yellow, then repaints the grid. The click handler depends on Load having created
 * fCsMoney first.
 */
using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData4 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData4()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The style shared by the money columns; changing it changes the look of both columns at
		/// once.
		/// </summary>
		private iGCellStyle fCsMoney;

		private void TutorialsFillWithData4_Load(object sender, System.EventArgs e)
		{
			fGrid.BeginUpdate();
			try
			{
				fGrid.FillWithData(DemoTools.GetSampleDataTable());

				// the same predefined style as in the preceding sample
				fCsMoney = new iGCellStyle();
				fCsMoney.TextAlign = iGContentAlignment.TopCenter;
				// The format shows whole dollars with thousands separators, so 12345 is displayed
				// as $12,345.
				fCsMoney.FormatString = "{0:$#,##0}";
				fCsMoney.ForeColor = Color.Blue;
				// Values in these columns are treated as decimal.
				fCsMoney.ValueType = typeof(System.Decimal);
				fGrid.Cols["total sales"].CellStyle = fCsMoney;
				fGrid.Cols["debt"].CellStyle = fCsMoney;

				fGrid.Cols.AutoWidth();
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		private void fButtonChangeStyle_Click(object sender, System.EventArgs e)
		{
			// Only the style object changes; the cells keep referring to it, so a repaint shows
			// the new look in every cell of both columns.
			if (fCsMoney.ForeColor == Color.Blue)
			{
				fCsMoney.ForeColor = Color.Red;
				fCsMoney.BackColor = Color.LightYellow;
				// A new bold Font is derived from the grid's font on each click that switches to
				// the bold look.
				fCsMoney.Font = new Font(fGrid.Font, FontStyle.Bold);
			}
			else
			{
				fCsMoney.ForeColor = Color.Blue;
				// These reset the back color and font that were set in the other branch.
				fCsMoney.BackColor = Color.Empty;
				fCsMoney.Font = null;
			}
			fGrid.Invalidate();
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
            this.fButtonChangeStyle = new System.Windows.Forms.Button();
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
            this.fLabelDescription.Text = "The Total Sales and Debt columns share one cell style; the button changes the style and so the look of both columns.";
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(8, 32);
            this.fGrid.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.fGrid.Name = "fGrid";
            this.fGrid.ReadOnly = true;
            this.fGrid.Size = new System.Drawing.Size(656, 306);
            this.fGrid.TabIndex = 1;
            // 
            // fButtonChangeStyle
            // 
            this.fButtonChangeStyle.AutoSize = true;
            this.fButtonChangeStyle.Location = new System.Drawing.Point(8, 346);
            this.fButtonChangeStyle.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.fButtonChangeStyle.Name = "fButtonChangeStyle";
            this.fButtonChangeStyle.Size = new System.Drawing.Size(160, 28);
            this.fButtonChangeStyle.TabIndex = 2;
            this.fButtonChangeStyle.Text = "Change Cell Style";
            this.fButtonChangeStyle.Click += new System.EventHandler(this.fButtonChangeStyle_Click);
            // 
            // fTableLayoutPanel
            // 
            this.fTableLayoutPanel.ColumnCount = 1;
            this.fTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanel.Controls.Add(this.fLabelDescription, 0, 0);
            this.fTableLayoutPanel.Controls.Add(this.fGrid, 0, 1);
            this.fTableLayoutPanel.Controls.Add(this.fButtonChangeStyle, 0, 2);
            this.fTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.fTableLayoutPanel.Name = "fTableLayoutPanel";
            this.fTableLayoutPanel.RowCount = 3;
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fTableLayoutPanel.Size = new System.Drawing.Size(672, 382);
            this.fTableLayoutPanel.TabIndex = 3;
            // 
            // TutorialsFillWithData4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 382);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData4";
            this.Text = "Sample #4: Dynamic Change of Cell Style";
            this.Load += new System.EventHandler(this.TutorialsFillWithData4_Load);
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
        private System.Windows.Forms.Button fButtonChangeStyle;
        #endregion
    }
}
