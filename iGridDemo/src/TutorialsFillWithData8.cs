/*
 * On load, three columns are added first, and then the grid is filled from the sample table with
 * an extra true argument. According to the label, this shows only that subset of the source's
 * columns.
 */
using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData8 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData8()
		{
			InitializeComponent();
		}

		private void TutorialsFillWithData8_Load(object sender, System.EventArgs e)
		{
			fGrid.BeginUpdate();
			try
			{
				// These keys are given as source column names, and the columns must exist before
				// the fill below runs.
				fGrid.Cols.Add("First Name", "First Name");
				fGrid.Cols.Add("Last Name", "Last Name");
				fGrid.Cols.Add("E-Mail", "E-Mail");

				fGrid.FillWithData(DemoTools.GetSampleDataTable(), true);

				fGrid.Cols.AutoWidth();
			}
			finally
			{
				// In finally, so the update batch always ends even if adding a column or the fill
				// throws.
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
            this.fLabelDescription.Text = "You can use FillWithData to show a subset of columns of the data source in the gr" +
                "id.";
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
            // TutorialsFillWithData8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 382);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData8";
            this.Text = "Sample #8: Filling Grid with a Subset of Columns";
            this.Load += new System.EventHandler(this.TutorialsFillWithData8_Load);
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
