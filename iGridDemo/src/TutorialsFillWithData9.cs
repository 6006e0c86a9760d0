/*
 * On load, five columns are defined, Position gets a drop-down list, and Total Sales gets a money
 * format. Then the grid is filled from the sample table with the true argument, and the two
 * columns without a fixed width are fitted. Unlike the other samples, this grid is not set
 * read-only.
 */
using System;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class TutorialsFillWithData9 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;

		public TutorialsFillWithData9()
		{
			InitializeComponent();
		}

		private void TutorialsFillWithData9_Load(object sender, System.EventArgs e)
		{
			fGrid.BeginUpdate();
			try
			{
				// Company and both name columns get fixed widths of 170 and 100. Position and
				// Sales are added without one and are auto-sized after the fill.
				fGrid.Cols.Add("Company", "Company", 170);
				fGrid.Cols.Add("Position", "Position");
				fGrid.Cols.Add("First Name", "First Name", 100);
				fGrid.Cols.Add("Last Name", "Last Name", 100);
				fGrid.Cols.Add("total sales", "Sales");

                // Position cells take their drop-down from the five-item list of job titles built
                // in InitializeComponent.
                this.fGrid.Cols["Position"].CellStyle.DropDownControl = this.fDropDownListPositions;

                iGCellStyle csMoney = this.fGrid.Cols["total sales"].CellStyle;
				csMoney.TextAlign = iGContentAlignment.MiddleRight;
				// C0 uses the current culture's currency with no decimals; in en-US, 1234.4 shows
				// as $1,234.
				csMoney.FormatString = "{0:C0}";			

				this.fGrid.FillWithData(DemoTools.GetSampleDataTable(), true);

				// Only columns given no width here are fitted, after the fill, so the filled
				// values are measured.
				this.fGrid.Cols["position"].AutoWidth();
				this.fGrid.Cols["total sales"].AutoWidth();
			}
			finally
			{
				this.fGrid.EndUpdate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// Here InitializeComponent creates components and passes it to the drop-down
				// list's constructor, so this branch runs.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region WC Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem5 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            this.fLabelDescription = new System.Windows.Forms.Label();
            this.fTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fDropDownListPositions = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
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
            this.fLabelDescription.Text = "You can specify what columns of the data source to show and format them.";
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
            // fDropDownListPositions
            // 
            this.fDropDownListPositions.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem1,
            iGDropDownListItem2,
            iGDropDownListItem3,
            iGDropDownListItem4,
            iGDropDownListItem5});
            iGDropDownListItem1.Value = "Owner";
            iGDropDownListItem2.Value = "Sales Agent";
            iGDropDownListItem3.Value = "Sales Associate";
            iGDropDownListItem4.Value = "Sales Manager";
            iGDropDownListItem5.Value = "Sales Representative";
            // 
            // TutorialsFillWithData9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 382);
            this.Controls.Add(this.fTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "TutorialsFillWithData9";
            this.Text = "Sample #9: Filling Grid with a Subset of Columns and Formatting Them";
            this.Load += new System.EventHandler(this.TutorialsFillWithData9_Load);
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
        private EvteRio.Windows.iGridLib.iGDropDownList fDropDownListPositions;
        #endregion
    }
}
