/*
 * On load, the grid is filled from the sample table, and a single new cell style with a money
 * format is built. That style is assigned to both the Total Sales and Debt columns, then widths
 * are fitted.
 */
using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData3 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData3()
		{
			InitializeComponent();
		}

		private void TutorialsFillWithData3_Load(object sender, System.EventArgs e)
		{
			// EndUpdate runs in finally, so the grid leaves update mode even when a lookup of a
			// column the fill should have created fails.
			fGrid.BeginUpdate();
			try
			{
				fGrid.FillWithData(DemoTools.GetSampleDataTable());

				// create iGCellStyle
				iGCellStyle csMoney = new iGCellStyle();
				csMoney.TextAlign = iGContentAlignment.TopCenter;
				csMoney.FormatString = "{0:$#,##0}";
				csMoney.ForeColor = Color.Blue;
				csMoney.ValueType = typeof(System.Decimal);
				// apply the cell style to columns
				fGrid.Cols["total sales"].CellStyle = csMoney;
				fGrid.Cols["debt"].CellStyle = csMoney;

				// Widths are fitted after the style is applied, so the formatted text is what gets
				// measured.
				fGrid.Cols.AutoWidth();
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
            this.fLabelDescription.Text = "iGrid cell style object is used to format the Total Sales and Debt columns using " +
                "the same format.";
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
            // TutorialsFillWithData3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 382);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData3";
            this.Text = "Sample #3: FillWithData & CellStyles";
            this.Load += new System.EventHandler(this.TutorialsFillWithData3_Load);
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
