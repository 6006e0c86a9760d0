/*
 * On load, the grid is filled from the sample table, and the Total Sales column that the fill
 * created then gets a centred, blue, italic money format. Column widths are fitted last.
 */
using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData2 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData2()
		{
			InitializeComponent();
		}

		private void TutorialsFillWithData2_Load(object sender, System.EventArgs e)
		{
			// Fill, styling and width fit share one update batch, and finally makes EndUpdate run
			// even if the fill or the column lookup throws.
			fGrid.BeginUpdate();
			try
			{
				fGrid.FillWithData(DemoTools.GetSampleDataTable());

				// InitializeComponent adds no columns, so "total sales" exists only after the fill
				// above; its existing style is changed in place.
				iGCellStyle csMoney = fGrid.Cols["total sales"].CellStyle;
				csMoney.TextAlign = iGContentAlignment.TopCenter;
				// For example, 1234567.8 shows as $1,234,568 under comma grouping.
				csMoney.FormatString = "{0:$#,##0}";
				csMoney.Font = new Font("Arial", fGrid.Font.Size, FontStyle.Italic);
				csMoney.ForeColor = Color.Blue;

				// It runs last so widths are measured with the new font and format.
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.fTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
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
            // fLabelDescription
            // 
            this.fLabelDescription.AutoSize = true;
            this.fLabelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fLabelDescription.Location = new System.Drawing.Point(8, 8);
            this.fLabelDescription.Margin = new System.Windows.Forms.Padding(8);
            this.fLabelDescription.Name = "fLabelDescription";
            this.fLabelDescription.Size = new System.Drawing.Size(656, 16);
            this.fLabelDescription.TabIndex = 0;
            this.fLabelDescription.Text = "The Total Sales column is formatted using our own format after we issued FillWithD" +
                "ata.";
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
            this.fTableLayoutPanel.Size = new System.Drawing.Size(672, 382);
            this.fTableLayoutPanel.TabIndex = 3;
            // 
            // TutorialsFillWithData2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 382);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData2";
            this.Text = "Sample #2: Formatting Column After FillWithData";
            this.Load += new System.EventHandler(this.TutorialsFillWithData2_Load);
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
