/*
 * Builds a 7-column, 12-row demo grid with three merged cell areas, then lets check boxes change
 * grid options live so merging can be seen under each one. The constructor runs the designer setup
 * and then PopulateGrid, which labels every cell by its row and column before spanning three
 * anchor cells. Each CheckedChanged handler maps one check box's state onto one grid setting. The
 * fancy grid line handler also saves and restores the previous pen styles through a queue, so
 * checking and unchecking have to alternate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	//===========================================
	/// <summary>
	/// iGrid Cell Merging Demo
	/// </summary>
	public class FormCellMergingSimpleDemo : Form
	{
		//---------
		// Fields
		//---------

		private System.ComponentModel.IContainer components;
		private CheckBox fCheckBoxRightToLeft;
		private CheckBox fCheckBoxRowMode;
		private CheckBox fCheckBoxFancyGridLines;
		private CheckBox fCheckBoxFrozenColumns;
		private FlowLayoutPanel fFlowLayoutPanelOptions;
		private CheckBox fCheckBoxRow5Visible;
		private CheckBox fCheckBoxColumn3Visible;
		private CheckBox fCheckBoxMultiselect;
		private CheckBox fCheckBoxFrozenRows;
		private CheckBox fCheckBoxNonSelectable;
		private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
		private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
		private EvteRio.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
		private EvteRio.Windows.iGridLib.iGrid fGrid;
		private Splitter splitter1;

		/// <summary>
		/// Holds the four pen styles saved when fancy lines are switched on, enqueued as
		/// horizontal, vertical, last row, last column; the unchecked branch dequeues them in that
		/// same order, which leaves the queue empty again.
		/// </summary>
		private Queue<iGPenStyle> fSaveGridLineStyles = new Queue<iGPenStyle>();
	
		//-------------
		// Constructor
		//-------------

		/// <summary>
		/// Initializes a new instance of the FormCellMergingSimpleDemo class.
		/// </summary>
		public FormCellMergingSimpleDemo()
		{
			InitializeComponent();
			// PopulateGrid uses fGrid, which only exists after InitializeComponent has run.
			PopulateGrid();
		}

		//-------------
		// Methods
		//-------------  

		/// <summary>
		/// Populate the grid.
		/// </summary>
        private void PopulateGrid()
        {
            // All layout and value changes up to EndUpdate are made as one batch.
            fGrid.BeginUpdate();

            fGrid.DefaultCol.Width = 80;
            // The counts are set before the loops, so the cell loop visits 7 × 12 = 84 cells.
            fGrid.Cols.Count = 7;
            fGrid.Rows.Count = 12;

            fGrid.RowHeader.Visible = true;
            fGrid.ScrollBarSettings.Opacity = 0.5;
			fGrid.FocusRect = false;

            fGrid.FrozenArea.ColsEdge.Color = Color.SlateGray;
            fGrid.FrozenArea.ColsEdge.Width = 3;
			fGrid.FrozenArea.RowsEdge.Color = Color.SlateGray;
			fGrid.FrozenArea.RowsEdge.Width = 3;

            foreach (iGCol col in fGrid.Cols)
            {
                col.Text = String.Format("Col {0}", col.Index);
            }

            foreach (iGCell cell in fGrid.Cells)
            {
                // Labels each cell by position, e.g. row 3, column 4 gets "R3C4".
                cell.Value = "R" + cell.RowIndex.ToString() + "C" + cell.ColIndex.ToString();
            }

            // Top horizontal area
 		    iGCell cell1 = fGrid.Cells[0, 2];
            // Spans columns 2 to 4 of row 0.
            cell1.SpanCols = 3;
            cell1.Value = "This is a merged cell with long text.";
			cell1.BackColor = Color.AliceBlue;

            // Side vertical area
            iGCell cell2 = fGrid.Cells[2, 0];
            cell2.SpanCols = 1;
            // Spans rows 2 to 5 of column 0 while staying one column wide.
            cell2.SpanRows = 4;

            cell2.TextFormatFlags = iGStringFormatFlags.NoWrap;

            cell2.Value = "A cell merged in vertical direction.";
			cell2.BackColor = Color.BlanchedAlmond;

            // Bottom right area
            iGCell cell3 = fGrid.Cells[5, 3];
            // Covers rows 5 to 8 and columns 3 to 6, where column 6 is the last of the 7 columns.
            cell3.SpanCols = 4;
            cell3.SpanRows = 4;
            cell3.TextAlign = iGContentAlignment.MiddleCenter;
            cell3.Value = "Merge and align!";
			cell3.Font = new Font("Verdana", 9f, FontStyle.Bold);
			cell3.BackColor = Color.Honeydew;
			cell3.ForeColor = Color.Indigo;
			
            fGrid.EndUpdate();
        }

		private void fCheckBoxMultiselect_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecked restores single-cell selection.
			fGrid.SelectionMode = fCheckBoxMultiselect.Checked ? iGSelectionMode.MultiExtended : iGSelectionMode.One;
		}

		private void fCheckBoxRowMode_CheckedChanged(object sender, EventArgs e)
		{
			fGrid.RowMode = fCheckBoxRowMode.Checked;
		}

		private void fCheckBoxFancyGridLines_CheckedChanged(object sender, EventArgs e)
		{
			if (fCheckBoxFancyGridLines.Checked)
			{
				fSaveGridLineStyles.Enqueue(fGrid.GridLines.Horizontal);
				fSaveGridLineStyles.Enqueue(fGrid.GridLines.Vertical);
				fSaveGridLineStyles.Enqueue(fGrid.GridLines.HorizontalLastRow);
				fSaveGridLineStyles.Enqueue(fGrid.GridLines.VerticalLastCol);
				fGrid.GridLines.Horizontal = new iGPenStyle { Color = Color.IndianRed, Width = 2 };
				fGrid.GridLines.Vertical = new iGPenStyle { Color = Color.Orange, Width = 1 };
				fGrid.GridLines.HorizontalLastRow = new iGPenStyle { Color = Color.Teal, Width = 3 };
				// The last column reuses the same teal pen object as the last row.
				fGrid.GridLines.VerticalLastCol = fGrid.GridLines.HorizontalLastRow;
			}
			else
			{
				fGrid.GridLines.Horizontal = fSaveGridLineStyles.Dequeue();
				fGrid.GridLines.Vertical = fSaveGridLineStyles.Dequeue();
				fGrid.GridLines.HorizontalLastRow = fSaveGridLineStyles.Dequeue();
				fGrid.GridLines.VerticalLastCol = fSaveGridLineStyles.Dequeue();
			}
		}

		private void fCheckBoxFrozenColumns_CheckedChanged(object sender, EventArgs e)
		{
			// Freezing columns 0 and 1 puts the vertical merged cell in column 0 inside the frozen
			// area, while the top merged cell starts just past the edge.
			fGrid.FrozenArea.ColCount = fCheckBoxFrozenColumns.Checked ? 2 : 0;
		}

		private void fCheckBoxFrozenRows_CheckedChanged(object sender, EventArgs e)
		{
			// Freezing rows 0 and 1 puts the top merged cell in row 0 inside the frozen area.
			fGrid.FrozenArea.RowCount = fCheckBoxFrozenRows.Checked ? 2 : 0;
		}

		private void fCheckBoxRow5Visible_CheckedChanged(object sender, EventArgs e)
		{
			// Row 5 is the last row of the vertical merged cell and the first row of the
			// bottom-right one, so hiding it cuts into both.
			fGrid.Rows[5].Visible = fCheckBoxRow5Visible.Checked;
		}

		private void fCheckBoxColumn3Visible_CheckedChanged(object sender, EventArgs e)
		{
			// Column 3 lies inside the top merged cell's span and is the first column of the
			// bottom-right area.
			fGrid.Cols[3].Visible = fCheckBoxColumn3Visible.Checked;
		}
        
		private void fCheckBoxRightToLeft_CheckedChanged(object sender, EventArgs e)
        {
			fGrid.RightToLeft = fCheckBoxRightToLeft.Checked ? RightToLeft.Yes : RightToLeft.No;
        }

		private void fCheckBoxNonSelectable_CheckedChanged(object sender, EventArgs e)
		{
			// The grid's own iGBool is used rather than bool, and a checked box means not
			// selectable.
			iGBool selectable = fCheckBoxNonSelectable.Checked ? iGBool.False : iGBool.True;

            // Applies the flag to each cell in fGrid.MergedCells.
            foreach (iGCell cell in fGrid.MergedCells)
            {
				cell.Selectable = selectable;
            }
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components can be null when the designer created no container-owned components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fCheckBoxFrozenColumns = new CheckBox();
			this.fCheckBoxFancyGridLines = new CheckBox();
			this.fCheckBoxRowMode = new CheckBox();
			this.fCheckBoxRightToLeft = new CheckBox();
			this.fFlowLayoutPanelOptions = new FlowLayoutPanel();
			this.fCheckBoxMultiselect = new CheckBox();
			this.fCheckBoxFrozenRows = new CheckBox();
			this.fCheckBoxRow5Visible = new CheckBox();
			this.fCheckBoxColumn3Visible = new CheckBox();
			this.fCheckBoxNonSelectable = new CheckBox();
			this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.splitter1 = new Splitter();
			this.fFlowLayoutPanelOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// fCheckBoxFrozenColumns
			// 
			this.fCheckBoxFrozenColumns.AutoSize = true;
			this.fCheckBoxFrozenColumns.Location = new System.Drawing.Point(319, 7);
			this.fCheckBoxFrozenColumns.Name = "fCheckBoxFrozenColumns";
			this.fCheckBoxFrozenColumns.Size = new System.Drawing.Size(119, 20);
			this.fCheckBoxFrozenColumns.TabIndex = 5;
			this.fCheckBoxFrozenColumns.Text = "Frozen Columns";
			this.fCheckBoxFrozenColumns.UseVisualStyleBackColor = true;
			this.fCheckBoxFrozenColumns.CheckedChanged += new System.EventHandler(this.fCheckBoxFrozenColumns_CheckedChanged);
			// 
			// fCheckBoxFancyGridLines
			// 
			this.fCheckBoxFancyGridLines.AutoSize = true;
			this.fCheckBoxFancyGridLines.Location = new System.Drawing.Point(193, 7);
			this.fCheckBoxFancyGridLines.Name = "fCheckBoxFancyGridLines";
			this.fCheckBoxFancyGridLines.Size = new System.Drawing.Size(120, 20);
			this.fCheckBoxFancyGridLines.TabIndex = 3;
			this.fCheckBoxFancyGridLines.Text = "Fancy Grid Lines";
			this.fCheckBoxFancyGridLines.UseVisualStyleBackColor = true;
			this.fCheckBoxFancyGridLines.CheckedChanged += new System.EventHandler(this.fCheckBoxFancyGridLines_CheckedChanged);
			// 
			// fCheckBoxRowMode
			// 
			this.fCheckBoxRowMode.AutoSize = true;
			this.fCheckBoxRowMode.Location = new System.Drawing.Point(100, 7);
			this.fCheckBoxRowMode.Name = "fCheckBoxRowMode";
			this.fCheckBoxRowMode.Size = new System.Drawing.Size(87, 20);
			this.fCheckBoxRowMode.TabIndex = 1;
			this.fCheckBoxRowMode.Text = "Row Mode";
			this.fCheckBoxRowMode.UseVisualStyleBackColor = true;
			this.fCheckBoxRowMode.CheckedChanged += new System.EventHandler(this.fCheckBoxRowMode_CheckedChanged);
			// 
			// fCheckBoxRightToLeft
			// 
			this.fCheckBoxRightToLeft.AutoSize = true;
			this.fCheckBoxRightToLeft.Location = new System.Drawing.Point(245, 33);
			this.fCheckBoxRightToLeft.Name = "fCheckBoxRightToLeft";
			this.fCheckBoxRightToLeft.Size = new System.Drawing.Size(102, 20);
			this.fCheckBoxRightToLeft.TabIndex = 9;
			this.fCheckBoxRightToLeft.Text = "Right-To-Left";
			this.fCheckBoxRightToLeft.UseVisualStyleBackColor = true;
			this.fCheckBoxRightToLeft.CheckedChanged += new System.EventHandler(this.fCheckBoxRightToLeft_CheckedChanged);
			// 
			// fFlowLayoutPanelOptions
			// 
			this.fFlowLayoutPanelOptions.AutoSize = true;
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxMultiselect);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxRowMode);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxFancyGridLines);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxFrozenColumns);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxFrozenRows);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxRow5Visible);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxColumn3Visible);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxRightToLeft);
			this.fFlowLayoutPanelOptions.Controls.Add(this.fCheckBoxNonSelectable);
			this.fFlowLayoutPanelOptions.Dock = DockStyle.Bottom;
			this.fFlowLayoutPanelOptions.Location = new System.Drawing.Point(0, 381);
			this.fFlowLayoutPanelOptions.Name = "fFlowLayoutPanelOptions";
			this.fFlowLayoutPanelOptions.Padding = new Padding(4);
			this.fFlowLayoutPanelOptions.Size = new System.Drawing.Size(618, 60);
			this.fFlowLayoutPanelOptions.TabIndex = 1;
			// 
			// fCheckBoxMultiselect
			// 
			this.fCheckBoxMultiselect.AutoSize = true;
			this.fCheckBoxMultiselect.Location = new System.Drawing.Point(7, 7);
			this.fCheckBoxMultiselect.Name = "fCheckBoxMultiselect";
			this.fCheckBoxMultiselect.Size = new System.Drawing.Size(87, 20);
			this.fCheckBoxMultiselect.TabIndex = 0;
			this.fCheckBoxMultiselect.Text = "Multiselect";
			this.fCheckBoxMultiselect.UseVisualStyleBackColor = true;
			this.fCheckBoxMultiselect.CheckedChanged += new System.EventHandler(this.fCheckBoxMultiselect_CheckedChanged);
			// 
			// fCheckBoxFrozenRows
			// 
			this.fCheckBoxFrozenRows.AutoSize = true;
			this.fCheckBoxFrozenRows.Location = new System.Drawing.Point(444, 7);
			this.fCheckBoxFrozenRows.Name = "fCheckBoxFrozenRows";
			this.fCheckBoxFrozenRows.Size = new System.Drawing.Size(101, 20);
			this.fCheckBoxFrozenRows.TabIndex = 6;
			this.fCheckBoxFrozenRows.Text = "Frozen Rows";
			this.fCheckBoxFrozenRows.UseVisualStyleBackColor = true;
			this.fCheckBoxFrozenRows.CheckedChanged += new System.EventHandler(this.fCheckBoxFrozenRows_CheckedChanged);
			// 
			// fCheckBoxRow5Visible
			// 
			this.fCheckBoxRow5Visible.AutoSize = true;
			this.fCheckBoxRow5Visible.Checked = true;
			this.fCheckBoxRow5Visible.CheckState = CheckState.Checked;
			this.fCheckBoxRow5Visible.Location = new System.Drawing.Point(7, 33);
			this.fCheckBoxRow5Visible.Name = "fCheckBoxRow5Visible";
			this.fCheckBoxRow5Visible.Size = new System.Drawing.Size(104, 20);
			this.fCheckBoxRow5Visible.TabIndex = 7;
			this.fCheckBoxRow5Visible.Text = "Row 5 Visible";
			this.fCheckBoxRow5Visible.UseVisualStyleBackColor = true;
			this.fCheckBoxRow5Visible.CheckedChanged += new System.EventHandler(this.fCheckBoxRow5Visible_CheckedChanged);
			// 
			// fCheckBoxColumn3Visible
			// 
			this.fCheckBoxColumn3Visible.AutoSize = true;
			this.fCheckBoxColumn3Visible.Checked = true;
			this.fCheckBoxColumn3Visible.CheckState = CheckState.Checked;
			this.fCheckBoxColumn3Visible.Location = new System.Drawing.Point(117, 33);
			this.fCheckBoxColumn3Visible.Name = "fCheckBoxColumn3Visible";
			this.fCheckBoxColumn3Visible.Size = new System.Drawing.Size(122, 20);
			this.fCheckBoxColumn3Visible.TabIndex = 8;
			this.fCheckBoxColumn3Visible.Text = "Column 3 Visible";
			this.fCheckBoxColumn3Visible.UseVisualStyleBackColor = true;
			this.fCheckBoxColumn3Visible.CheckedChanged += new System.EventHandler(this.fCheckBoxColumn3Visible_CheckedChanged);
			// 
			// fCheckBoxNonSelectable
			// 
			this.fCheckBoxNonSelectable.AutoSize = true;
			this.fCheckBoxNonSelectable.Location = new System.Drawing.Point(353, 33);
			this.fCheckBoxNonSelectable.Name = "fCheckBoxNonSelectable";
			this.fCheckBoxNonSelectable.Size = new System.Drawing.Size(221, 20);
			this.fCheckBoxNonSelectable.TabIndex = 10;
			this.fCheckBoxNonSelectable.Text = "Make merged cells non-selectable";
			this.fCheckBoxNonSelectable.UseVisualStyleBackColor = true;
			this.fCheckBoxNonSelectable.CheckedChanged += new System.EventHandler(this.fCheckBoxNonSelectable_CheckedChanged);
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
			this.fGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
			this.fGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
			this.fGrid.Dock = DockStyle.Fill;
			this.fGrid.Location = new System.Drawing.Point(0, 0);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(618, 380);
			this.fGrid.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = SystemColors.ControlDark;
			this.splitter1.Dock = DockStyle.Bottom;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 380);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(618, 1);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// FormCellMergingSimpleDemo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(618, 441);
			this.Controls.Add(this.fGrid);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.fFlowLayoutPanelOptions);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.Margin = new Padding(1);
			this.Name = "FormCellMergingSimpleDemo";
			this.Text = "Cell Merging Simple Demo";
			this.fFlowLayoutPanelOptions.ResumeLayout(false);
			this.fFlowLayoutPanelOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
	//===========================================
}
