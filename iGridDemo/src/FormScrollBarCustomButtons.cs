/*
 * Builds a 10-column, 50-row grid of random integers, groups it by column 0, and adds custom
 * buttons to both scroll bars that run built-in grid actions. The vertical bar gets buttons that
 * go to the first or last row, move one page up or down, collapse or expand all groups, and select
 * or deselect all. The horizontal bar gets first-column and last-column buttons. Both bars are set
 * to Always visible, so the buttons stay reachable.
 */
using System;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class FormScrollBarCustomButtons : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private EvteRio.Windows.iGridLib.iGrid fGrid;


		public FormScrollBarCustomButtons()
		{
			InitializeComponent();
		}

		private void FormScrollBarBtnAction_Load(object sender, EventArgs e)
		{
			fGrid.Cols.AddRange(10);

			fGrid.Rows.AddRange(50);

			foreach(iGCol col in fGrid.Cols)
			{
				col.Text = "Col" + col.Index.ToString();
			}

			Random ran = new Random();

			// Next(20) gives values from 0 to 19, so column 0 has at most 20 distinct values to
			// group on.
			foreach(iGCell cell in fGrid.Cells)
			{
				cell.Value = ran.Next(20);
			}

			// Grouping creates group rows, which gives the CollapseAll and ExpandAll buttons
			// something to act on.
			fGrid.GroupObject.Add(0);

			fGrid.Group();

			// Vertical Scroll Bar

			fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Always;

			// Each Add takes the button's alignment, the grid action it runs and its text; Left
			// places the button at the start of the bar and Right at the end.
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Left, iGActions.GoFirstRow, "Go first row");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Left, iGActions.GoPrevPage, "Go previous page");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.GoNextPage, "Go next page");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.GoLastRow, "Go last row");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.CollapseAll, "Collapse all");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.ExpandAll, "Expand all");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.SelectAll, "Select all");
			fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.DeselectAll, "Deselect all");


			// Horizontal Scroll Bar

			fGrid.HScrollBar.Visibility = iGScrollBarVisibility.Always;

			fGrid.HScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Left, iGActions.GoFirstCol, "Go first column");			
			fGrid.HScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.Right, iGActions.GoLastCol, "Go last column");

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fGrid
            // 
            this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Etched;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.GroupBox.Visible = true;
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            this.fGrid.SelectionMode = EvteRio.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.fGrid.Size = new System.Drawing.Size(541, 400);
            this.fGrid.TabIndex = 0;
            // 
            // FormScrollBarCustomButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 400);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormScrollBarCustomButtons";
            this.Text = "Scroll Bar Custom Buttons";
            this.Load += new System.EventHandler(this.FormScrollBarBtnAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
