/*
 * Builds a demo window around one iGrid that holds 20 rows of seeded random data in eleven
 * columns, grouped on Col0 and Col1, with in-column, group title and footer summaries. Form1_Load
 * sets up the grid, fills it, sets the footer summary types and wires the grid events. It then
 * calls the Regroup and auto-width handlers directly, so the first view matches the option check
 * boxes. The summary handlers depend on the check boxes: the include handlers read the
 * checked-rows option each time the grid recalculates, and the custom handlers divide the Col8
 * total by the Col9 total for the percent column. The other handlers map each option box or button
 * to a grid setting and echo cell mouse events and the current cell in the status strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	///<summary>
	/// This demo form demonstrates group summaries.
	/// Use the following iGrid properties and methods: GroupTitleSummaries.JoinValuesPrefix,
	/// Cols[...].GroupSummaryType, Event:IncludeCellInGroupSummary, Event:CustomGroupSummary, RowTextCol.AutoWidth,
	/// Cols.AutoWidth, GroupRowLevelStyles.
	/// Use the following iGridFooter properties and methods: Footer.Visible, Event:IncludeCellInFooterSummary,
	/// Event:CustomFooterSummary.
	///</summary>
	public class FormGroupSummaries : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bold copy of the grid font, created in Form1_Load and assigned to all four group level
		/// styles; the form owns it and releases it in Dispose.
		/// </summary>
		private Font fGroupRowFont;

		/// <summary>
		/// Container for designer components such as the tooltip; Dispose disposes it with the
		/// form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Design

		private iGrid fGrid;
		private iGCellStyle iGrid1DefaultCellStyle;
		private iGColHdrStyle iGrid1DefaultColHdrStyle;
		private iGCellStyle iGrid1RowTextColCellStyle;
		private System.Windows.Forms.CheckBox fCheckBoxFreezeCols;
		private System.Windows.Forms.CheckBox fCheckBoxRightToLeft;
		private System.Windows.Forms.CheckBox fCheckBoxThickGridLines;
		private System.Windows.Forms.CheckBox fCheckBoxRowModeHasCurCell;
		private System.Windows.Forms.CheckBox fCheckBoxRowMode;
		private System.Windows.Forms.CheckBox fCheckBoxFooter;
		private System.Windows.Forms.ToolTip fControlToolTip;
		private System.Windows.Forms.CheckBox fCheckBoxRowTextCells;
		private System.Windows.Forms.CheckBox fCheckBoxMultiSelect;
		private System.Windows.Forms.CheckBox fCheckBoxCustomGroupValues;
		private System.Windows.Forms.CheckBox fCheckBoxCustomGroupTooltips;
		private System.Windows.Forms.StatusStrip fStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel fStatusLabelLastCellEvent;
		private System.Windows.Forms.ToolStripStatusLabel fStatusLabelCurCell;
		private System.Windows.Forms.CheckBox fCheckBoxCustomGroupRowFormatting;
		private System.Windows.Forms.CheckBox fCheckBoxCheckedRowsSummaries;
		private System.Windows.Forms.Panel fPanelCommands;
		private System.Windows.Forms.GroupBox fGroupBoxAutoWidth;
		private System.Windows.Forms.Button fButtonAutoWidthAllCols;
		private System.Windows.Forms.Button fButtonAutoWidthRowTextCol;
		private System.Windows.Forms.GroupBox fGroupBoxGrouping;
		private System.Windows.Forms.CheckBox fCheckBoxGroupTitleSummaries;
		private System.Windows.Forms.CheckBox fCheckBoxInColumnGroupSummaries;
		private System.Windows.Forms.Button fButtonRegroup;
		private System.Windows.Forms.Panel fPanelOptions;
		private System.Windows.Forms.Panel fPanelGrid;

		#endregion Design

		public FormGroupSummaries()
		{
			InitializeComponent();
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			this.fGroupRowFont = new Font(this.fGrid.Font, FontStyle.Bold); // Attention! Don't forget to dispose this Font in the grid's parent form's Dispose method!!!

			// Suspends redrawing while the many settings and cell values below are applied;
			// EndUpdate resumes it.
			this.fGrid.BeginUpdate();

			this.fGrid.GroupBox.Visible = true;
			this.fGrid.GroupBox.ConnectorLines = false;

			this.fGrid.RowHeader.Visible = true;

			this.fGrid.GroupTitleOptions.AddColTitlePrefix = false;
			this.fGrid.GroupTitleSummaries.JoinValuesPrefix = ": ";

			this.fGrid.MarginAfterLastCol = 5;
			this.fGrid.MarginAfterLastRow = 5;

			this.fGrid.SelCellsBackColor = this.fGrid.SelRowsBackColor = Color.FromArgb(205, 230, 247);
			this.fGrid.SelCellsForeColor = this.fGrid.SelRowsForeColor = Color.Black;

			this.fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.SouthOrEast, iGActions.iGaCollapseAllGroupRows, "Collapse all group rows");
			this.fGrid.VScrollBar.CustomButtons.Add(iGScrollBarCustomButtonAlign.SouthOrEast, iGActions.iGaExpandAllGroupRows, "Expand all group rows");
			this.fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Always;

			// Columns 0 to 9 get keys Col0..Col9; CustomFooterSummary finds its footer cells by
			// these keys, so renaming them breaks the percent total.
			this.fGrid.Cols.Count = 10;
			foreach (iGCol iCol in this.fGrid.Cols)
			{
				iCol.Key = "Col" + iCol.Index.ToString();
				iCol.Text = iCol.Key;
				iCol.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
			}

			// Added after the loop, so it becomes index 10 with key "percent" and its own header
			// text; the rest of the form refers to it as Cols[10].
			iGCol iGridColPercent = this.fGrid.Cols.Add("percent", "Col8 / Col9", 85);
			iGridColPercent.CellStyle.FormatString = "{0:0.00%}";
			iGridColPercent.CellStyle.TextAlign = iGContentAlignment.MiddleRight;

			this.fGrid.Cols[6].CellStyle.FormatString = "{0:C}";

			// Col4 holds the check boxes that pick rows for summaries when the checked-rows option
			// is on; one click toggles them.
			iGCellStyle iGrid1CellStyle = this.fGrid.Cols[4].CellStyle;
			iGrid1CellStyle.Type = iGCellType.Check;
			iGrid1CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
			iGrid1CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
			iGrid1CellStyle.SingleClickEdit = iGBool.True;

			this.fGrid.Rows.Count = 20;
			// The fixed seed makes every run produce the same data and therefore the same groups.
			Random rnd = new Random(10);
			for (Int32 iRow = 0; iRow < this.fGrid.Rows.Count; iRow++)
			{
				for (Int32 iCol = 0; iCol < this.fGrid.Cols.Count; iCol++)
				{
					switch (iCol)
					{
						case 0:
							// 65 plus a draw of 0 to 4 gives a letter A to E, so Col0 has at most
							// five distinct units; e.g. Next(5) = 3 gives "Unit D".
							this.fGrid.CellValues[iRow, iCol] = "Unit " + Convert.ToChar(65 + rnd.Next(5)).ToString();
							break;
						case 1:
							this.fGrid.CellValues[iRow, iCol] = "Item " + rnd.Next(1, 6).ToString();
							break;
						case 4:
							// Stored as CheckState values, which the include handlers cast back
							// with (CheckState).
							this.fGrid.CellValues[iRow, iCol] = rnd.Next(2) > 0 ? CheckState.Checked : CheckState.Unchecked;
							break;
						case 6:
							// Integer division: a draw of 4567 becomes 45, so Col6 holds whole
							// numbers 0 to 99, displayed as currency.
							this.fGrid.CellValues[iRow, iCol] = rnd.Next(10000) / 100;
							break;
						case 10: // The percentage must be calculated manually
							// This runs after columns 8 and 9 of the same row are filled, because
							// the inner loop goes left to right. Both hold 1 to 20 from the
							// default case, so the divisor is never zero; e.g. 5 / 20 = 0.25,
							// shown as 25.00%.
							Single col8 = Convert.ToSingle(this.fGrid.CellValues[iRow, 8]);
							Single col9 = Convert.ToSingle(this.fGrid.CellValues[iRow, 9]);
							this.fGrid.CellValues[iRow, iCol] = col8 / col9;
							break;
						default:
							this.fGrid.CellValues[iRow, iCol] = rnd.Next(1, 21);
							break;
					}
				}
			}
			// Sizes the percent column to its formatted values; the Cols.AutoWidth call at the end
			// of load sizes all columns.
			this.fGrid.Cols[10].AutoWidth();

			// Footer sums for Col4, Col6, Col8 and Col9; the percent footer is custom so it can be
			// the ratio of totals rather than a sum of per-row ratios.
			this.fGrid.Footer.Cells[0, 4].SummaryType = iGSummaryType.iGSTSum;
			this.fGrid.Footer.Cells[0, 6].SummaryType = iGSummaryType.iGSTSum;
			this.fGrid.Footer.Cells[0, 8].SummaryType = iGSummaryType.iGSTSum;
			this.fGrid.Footer.Cells[0, 9].SummaryType = iGSummaryType.iGSTSum;
			this.fGrid.Footer.Cells[0, 10].SummaryType = iGSummaryType.iGSTCustom;

			// Registering events (The events are fired in the order	of the registration)
			this.fGrid.RequestCellToolTipText += new iGRequestCellToolTipTextEventHandler(fGrid_RequestCellToolTipText);
			this.fGrid.CustomGroupValue += new iGCustomGroupValueEventHandler(fGrid_CustomGroupValue);
			this.fGrid.CustomGroupSummary += new iGCustomGroupSummaryEventHandler(fGrid_CustomGroupSummary);
			this.fGrid.CustomFooterSummary += new iGCustomFooterSummaryEventHandler(fGrid_CustomFooterSummary);
			this.fGrid.IncludeCellInGroupSummary += new iGIncludeCellInGroupSummaryEventHandler(fGrid_IncludeCellInGroupSummary);
			this.fGrid.IncludeCellInFooterSummary += new iGIncludeCellInFooterSummaryEventHandler(fGrid_IncludeCellInFooterSummary);

			this.fGrid.EndUpdate();

			// Show selected cell and current cell in the status bar
			this.fGrid.CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseEnter);
			this.fGrid.CellMouseLeave += new iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseLeave);
			this.fGrid.CellMouseDown += new iGCellMouseDownEventHandler(this.fGrid_CellMouseDown);
			this.fGrid.CellMouseUp += new iGCellMouseUpEventHandler(this.fGrid_CellMouseUp);
			this.fGrid.CurCellChanged += new iGCurCellChangedEventHandler(this.fGrid_CurCellChanged);

			// Both handlers ignore their arguments, so null is passed. This applies the default
			// check box choices and groups the grid before the form is first shown.
			this.fButtonRegroup_Click(null, null);
			this.fButtonAutoWidthAllCols_Click(null, null);
		}

		// GroupSummaries should be calculated only for checked rows and only, if the corresponding Col4 has a checkbox at the time, because Col8 / Col9 and their summaries are displayed with percentages (based on Col8 and Col9 of checked rows)
		private void fGrid_IncludeCellInGroupSummary(object sender, iGIncludeCellInGroupSummaryEventArgs e)
		{
			// With the option off, DoDefault is left as the grid set it, so every cell counts.
			// With it on, a row counts only when its Col4 value is Checked; e.g. an unchecked row
			// adds nothing to its group's Col8 or Col9 sums.
			if (this.fCheckBoxCheckedRowsSummaries.Checked)
			{
				CheckState CheckStateCol4 = (CheckState)this.fGrid.CellValues[e.RowIndex, 4];
				e.DoDefault = CheckStateCol4 == CheckState.Checked;
			}
		}

		// FooterSummaries should be calculated only for checked rows and only, if the corresponding Col4 has a checkbox at the time, because Col8 / Col9 and their summaries are displayed with percentages (based on Col8 and Col9 of checked rows)
		private void fGrid_IncludeCellInFooterSummary(object sender, iGIncludeCellInFooterSummaryEventArgs e)
		{
			// Same rule as the group handler, applied to footer totals, so footer and group
			// percentages are computed from the same rows.
			if (this.fCheckBoxCheckedRowsSummaries.Checked)
			{
				CheckState CheckStateCol4 = (CheckState)this.fGrid.CellValues[e.RowIndex, 4];
				e.DoDefault = CheckStateCol4 == CheckState.Checked;
			}
		}

		private void fGrid_CustomGroupValue(object sender, iGCustomGroupValueEventArgs e)
		{
			// Raised only while Cols[0].CustomGrouping is on. The value is a "Unit X" string and
			// its last letter picks the bucket: "Unit B" maps to "Units A - C" and "Unit E" to
			// "Units D - E", so five unit groups collapse into two.
			string RowTextCellValue = (string)this.fGrid.CellValues[e.RowIndex, e.ColIndex];
			string StringRange;
			if (RowTextCellValue[RowTextCellValue.Length - 1] <= 'C')
				StringRange = "A - C";
			else
				StringRange = "D - E";
			e.Value = "Units " + StringRange;
		}

		// CustomGroupSummary is fired for each cell, when iGSTCustom is set for this cell's column
		private void fGrid_CustomGroupSummary(object sender, iGCustomGroupSummaryEventArgs e)
		{
			// On a group row, Col8 and Col9 hold their group sums; Regroup makes Col10 custom only
			// when those sums are on. Example: sums of 30 and 60 give 0.5, shown as 50.00%. When
			// the Col9 sum is 0, e.g. no checked rows in the group, e.Value is left unset.
			Decimal Col8Sum = Convert.ToDecimal(this.fGrid.CellValues[e.RowIndex, 8]);
			Decimal Col9Sum = Convert.ToDecimal(this.fGrid.CellValues[e.RowIndex, 9]);
			if (Col9Sum != 0)
				e.Value = Col8Sum / Col9Sum;
		}

		// CustomFooterSummary is fired for each cell, when iGSTCustom is set for this cell's column, in this case - for the cell in the footer of Col 10
		private void fGrid_CustomFooterSummary(object sender, iGCustomFooterSummaryEventArgs e)
		{
			// Reads the computed footer totals by column key. A zero Col9 total, as when no row is
			// checked, leaves the footer value unset instead of dividing by zero.
			Decimal Col8Total = this.fGrid.Footer.Cells[e.RowIndex, "Col8"].Total;
			Decimal Col9Total = this.fGrid.Footer.Cells[e.RowIndex, "Col9"].Total;
			if (Col9Total != 0)
				e.Value = Col8Total / Col9Total;
		}

		// Custom tooltips for group row cells with summaries
		private void fGrid_RequestCellToolTipText(object sender, iGRequestCellToolTipTextEventArgs e)
		{
			// Acts only on automatically created group rows while its option is checked; all other
			// cells keep the grid's default tooltip.
			if (this.fCheckBoxCustomGroupTooltips.Checked && this.fGrid.Rows[e.RowIndex].Type == iGRowType.AutoGroupRow)
			{
				Object value = this.fGrid.Cells[e.RowIndex, e.ColIndex].Value;
				if (value == null)
					e.Text = "Empty cell";
				else
				{
					String sValue = value.ToString();
					// Full type name, e.g. System.Int32 or System.Decimal. String values are
					// quoted so that an empty or padded string is visible.
					String typeName = value.GetType().ToString();
					if (typeName == "System.String")
						sValue = "\"" + sValue + "\"";
					e.Text = "Raw cell value: " + sValue + "\nType: " + typeName;
				}
				e.AutoPopDelay = 10000; // The tooltip will be displayed for 10 seconds
			}
		}

		// Show a cell in the status bar on cell mouse enter event
		private void fGrid_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			// e.Bounds is the cell rectangle, written with its default ToString.
			this.ShowLastCellEvent(String.Format("CellMouseEnter ({0}, {1}) {2}",e.RowIndex, e.ColIndex, e.Bounds));
		}

		// Show a cell in the status bar on cell mouse leave event
		private void fGrid_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			this.ShowLastCellEvent(String.Format("CellMouseLeave ({0}, {1}) {2}", e.RowIndex, e.ColIndex, e.Bounds));
		}

		// Show a cell in the status bar on cell mouse down event
		private void fGrid_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
		{
			this.ShowLastCellEvent(String.Format("CellMouseDown ({0}, {1}) {2}, MousePos: {3}", e.RowIndex, e.ColIndex, e.Bounds, e.MousePos));
		}

		// Show a cell in the status bar on cell mouse up event
		private void fGrid_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
		{
			this.ShowLastCellEvent(String.Format("CellMouseUp ({0}, {1}) {2}, MousePos: {3}", e.RowIndex, e.ColIndex, e.Bounds, e.MousePos));
		}

		private void ShowLastCellEvent(string text) 
		{
			// The four mouse handlers share this method, so the label prefix is the same for each
			// event.
			this.fStatusLabelLastCellEvent.Text = "Last Cell Event: " + text;
		}

		// Update the status bar on iGrid curcell changed event
		private void fGrid_CurCellChanged(object sender, iGCurCellChangedEventArgs e)
		{
			this.fStatusLabelCurCell.Text = String.Format("Current Cell: ({0}, {1})", e.NewRowIndex, e.NewColIndex);
		}

		/// <summary>
		/// Rebuilds grouping from the current check boxes; options marked "Regroup Grid to See"
		/// take effect only here. It sets summary types, title summaries and level styles before
		/// Group, so the new settings are in place when groups and summaries are calculated.
		/// </summary>
		private void fButtonRegroup_Click(object sender, System.EventArgs e)
		{
			// Group summaries of cells in columns
			if (this.fCheckBoxInColumnGroupSummaries.Checked)
			{
				this.fGrid.Cols[4].GroupSummaryType = iGSummaryType.iGSTSum;
				this.fGrid.Cols[6].GroupSummaryType = iGSummaryType.iGSTSum;
				this.fGrid.Cols[8].GroupSummaryType = iGSummaryType.iGSTSum;
				this.fGrid.Cols[9].GroupSummaryType = iGSummaryType.iGSTSum;
				// Col10 becomes custom only together with the Col8 and Col9 sums, because
				// fGrid_CustomGroupSummary divides those two group cells.
				this.fGrid.Cols[10].GroupSummaryType = iGSummaryType.iGSTCustom;
			}
			else
			{
				this.fGrid.Cols[4].GroupSummaryType = iGSummaryType.iGSTNone;
				this.fGrid.Cols[6].GroupSummaryType = iGSummaryType.iGSTNone;
				this.fGrid.Cols[8].GroupSummaryType = iGSummaryType.iGSTNone;
				this.fGrid.Cols[9].GroupSummaryType = iGSummaryType.iGSTNone;
				this.fGrid.Cols[10].GroupSummaryType = iGSummaryType.iGSTNone;
			}

			// Titles of the groups can have summaries
			this.fGrid.GroupTitleSummaries.Clear();
			if (this.fCheckBoxGroupTitleSummaries.Checked)
			{
				// When calculating summaries - the values of the cells and not how they appear on the screen are used (i.e. no formatting applied)
				this.fGrid.GroupTitleSummaries.Add("col5sum", "Col5", iGSummaryType.iGSTSum, "SUM(Col5) = {0}");
				this.fGrid.GroupTitleSummaries.Add("col7min", "Col7", iGSummaryType.iGSTMin, "MIN(Col7) = {0}");
				this.fGrid.GroupTitleSummaries.Add("col7max", "Col7", iGSummaryType.iGSTMax, "MAX(Col7) = {0}");
			}

			// Formatting of group rows depends on group level
			if (this.fCheckBoxCustomGroupRowFormatting.Checked)
			{
				// Four styles for up to four group levels. Regroup creates only two levels (Col0,
				// Col1), so entries 2 and 3 apply only when the user drags more columns into the
				// visible group box.
				this.fGrid.GroupRowLevelStyles = new iGCellStyle[4];

				this.fGrid.GroupRowLevelStyles[0] = new iGCellStyle();
				this.fGrid.GroupRowLevelStyles[0].BackColor = Color.LightGreen; // group level #1 - light green
				this.fGrid.GroupRowLevelStyles[0].Font = this.fGroupRowFont;

				this.fGrid.GroupRowLevelStyles[1] = new iGCellStyle();
				this.fGrid.GroupRowLevelStyles[1].BackColor = Color.Orange; // group level #2 - orange
				this.fGrid.GroupRowLevelStyles[1].Font = this.fGroupRowFont;

				this.fGrid.GroupRowLevelStyles[2] = new iGCellStyle();
				this.fGrid.GroupRowLevelStyles[2].BackColor = Color.SkyBlue; // group level #3 - blue
				this.fGrid.GroupRowLevelStyles[2].Font = this.fGroupRowFont;

				this.fGrid.GroupRowLevelStyles[3] = new iGCellStyle();
				this.fGrid.GroupRowLevelStyles[3].BackColor = Color.Plum; // group level #4 - magenta
				this.fGrid.GroupRowLevelStyles[3].Font = this.fGroupRowFont;
			}
			else
				iGPropertyManager.ResetProperty(this.fGrid, "GroupRowLevelStyles");

			// Clearing first replaces any grouping the user made in the group box, so Col0 and
			// Col1 are always the outer and inner levels after Regroup.
			this.fGrid.GroupObject.Clear();
			this.fGrid.GroupObject.Add(0); // Group on Col0
			this.fGrid.GroupObject.Add(1); // Group on Col1
			this.fGrid.Group();
		}

		private void fButtonAutoWidthRowTextCol_Click(object sender, System.EventArgs e)
		{
			this.fGrid.RowTextCol.AutoWidth();
		}

		private void fButtonAutoWidthAllCols_Click(object sender, System.EventArgs e)
		{
			this.fGrid.Cols.AutoWidth();
		}

		private void fCheckBoxFreezeCols_CheckedChanged(object sender, System.EventArgs e)
		{
			// Freezes the first three columns when checked; 0 removes the frozen area.
			this.fGrid.FrozenArea.ColCount = fCheckBoxFreezeCols.Checked ? 3 : 0;
		}

		private void fCheckBoxRightToLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			this.fGrid.RightToLeft = fCheckBoxRightToLeft.Checked ? RightToLeft.Yes : RightToLeft.No;
		}

		private void fCheckBoxThickGridLines_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.fCheckBoxThickGridLines.Checked)
			{
				// Vertical grid lines width
				this.fGrid.GridLines.Vertical.Width = 15;
				// The last column's vertical line gets its own width and color, separate from the
				// other vertical lines.
				this.fGrid.GridLines.VerticalLastCol.Width = 5;
				this.fGrid.GridLines.VerticalLastCol.Color = Color.DarkRed;
			}
			else
				iGPropertyManager.ResetProperty(this.fGrid, "GridLines"); // Reset grid lines width and color

			// Repaints so the changed line widths show at once.
			this.fGrid.Invalidate();
		}

		private void fCheckBoxRowModeHasCurCell_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.fCheckBoxRowModeHasCurCell.Checked)
			{
				this.fGrid.CurCellBackColor = Color.HotPink; // the current cell will be hot pink
				this.fGrid.RowModeHasCurCell = true;
			}
			else
			{
				this.fGrid.CurCellBackColor = Color.Empty; // the current cell will be selected
				this.fGrid.RowModeHasCurCell = false;
			}
		}

		private void fCheckBoxRowMode_CheckedChanged(object sender, System.EventArgs e)
		{
			bool bRowMode = this.fCheckBoxRowMode.Checked;
			this.fGrid.RowMode = bRowMode;
			// The current-cell option applies only in row mode, so its box is enabled only while
			// row mode is on.
			this.fCheckBoxRowModeHasCurCell.Enabled = bRowMode;
			if (!bRowMode)
			{
				// Setting these boxes fires their handlers, which clear the current cell color and
				// hide row text. Row text cells need row mode, so they are turned off with it.
				this.fCheckBoxRowModeHasCurCell.Checked = false;
				this.fCheckBoxRowTextCells.Checked = false;
			}
		}

		private void fCheckBoxFooter_CheckedChanged(object sender, System.EventArgs e)
		{
			this.fGrid.Footer.Visible = this.fCheckBoxFooter.Checked;
		}

		private void fCheckBoxMultiSelect_CheckedChanged(object sender, System.EventArgs e)
		{
			this.fGrid.SelectionMode = this.fCheckBoxMultiSelect.Checked ? iGSelectionMode.MultiExtended : iGSelectionMode.One;
		}

		private void fCheckBoxRowTextCells_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.fCheckBoxRowTextCells.Checked)
			{
				this.fGrid.BeginUpdate();
				// Checking row mode here fires fCheckBoxRowMode_CheckedChanged, which also enables
				// the current-cell option.
				this.fCheckBoxRowMode.Checked = true;
				this.fGrid.RowTextStartColNear = 4;
				this.fGrid.RowTextEndColFar = 1;
				this.fGrid.RowTextVisible = true;
				foreach (iGRow iRow in this.fGrid.Rows)
				{
					// Only normal rows get taller and receive text; group rows keep their height.
					if (iRow.Type == iGRowType.Normal)
					{
						iRow.Height = 45;
						iRow.RowTextCell.Value = "Long long long row text. Long long long row text. Long long long row text.";
					}
				}
				this.fGrid.EndUpdate();
			}
			else
			{
				this.fGrid.BeginUpdate();
				this.fGrid.RowTextVisible = false;
				foreach (iGRow iRow in this.fGrid.Rows)
				{
					// Restores normal rows to the default row height, undoing the 45 pixels set
					// when row text was turned on.
					if (iRow.Type == iGRowType.Normal)
						iRow.Height = this.fGrid.DefaultRow.Height;
				}
				this.fGrid.EndUpdate();
			}
		}

		private void fCheckBoxCustomGroupValues_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turns fGrid_CustomGroupValue on or off for Col0; the groups themselves change only
			// on the next Regroup.
			this.fGrid.Cols[0].CustomGrouping = this.fCheckBoxCustomGroupValues.Checked;
		}

		private void fCheckBoxCheckedRowsSummaries_CheckedChanged(object sender, EventArgs e)
		{
			// The include handlers read this option at calculation time, so both summary sets are
			// recalculated to show the new choice immediately.
			this.fGrid.UpdateGroupSummaries();
			this.fGrid.UpdateFooterSummaries();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Releases the bold font created in Form1_Load, which the form owns.
				if (fGroupRowFont != null)
				{
					fGroupRowFont.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout: the grid fills fPanelGrid, the options panel docks at the bottom and
		/// the commands panel at the right. The Load wiring near the end is what runs Form1_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fCheckBoxFreezeCols = new System.Windows.Forms.CheckBox();
			this.fCheckBoxRightToLeft = new System.Windows.Forms.CheckBox();
			this.fCheckBoxThickGridLines = new System.Windows.Forms.CheckBox();
			this.fCheckBoxRowModeHasCurCell = new System.Windows.Forms.CheckBox();
			this.fCheckBoxRowMode = new System.Windows.Forms.CheckBox();
			this.fCheckBoxFooter = new System.Windows.Forms.CheckBox();
			this.fControlToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.fCheckBoxRowTextCells = new System.Windows.Forms.CheckBox();
			this.fCheckBoxCustomGroupTooltips = new System.Windows.Forms.CheckBox();
			this.fCheckBoxCheckedRowsSummaries = new System.Windows.Forms.CheckBox();
			this.fButtonAutoWidthAllCols = new System.Windows.Forms.Button();
			this.fButtonAutoWidthRowTextCol = new System.Windows.Forms.Button();
			this.fButtonRegroup = new System.Windows.Forms.Button();
			this.fCheckBoxMultiSelect = new System.Windows.Forms.CheckBox();
			this.fCheckBoxCustomGroupValues = new System.Windows.Forms.CheckBox();
			this.fStatusStrip = new System.Windows.Forms.StatusStrip();
			this.fStatusLabelLastCellEvent = new System.Windows.Forms.ToolStripStatusLabel();
			this.fStatusLabelCurCell = new System.Windows.Forms.ToolStripStatusLabel();
			this.fCheckBoxCustomGroupRowFormatting = new System.Windows.Forms.CheckBox();
			this.fPanelCommands = new System.Windows.Forms.Panel();
			this.fGroupBoxAutoWidth = new System.Windows.Forms.GroupBox();
			this.fGroupBoxGrouping = new System.Windows.Forms.GroupBox();
			this.fCheckBoxGroupTitleSummaries = new System.Windows.Forms.CheckBox();
			this.fCheckBoxInColumnGroupSummaries = new System.Windows.Forms.CheckBox();
			this.fPanelOptions = new System.Windows.Forms.Panel();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fStatusStrip.SuspendLayout();
			this.fPanelCommands.SuspendLayout();
			this.fGroupBoxAutoWidth.SuspendLayout();
			this.fGroupBoxGrouping.SuspendLayout();
			this.fPanelOptions.SuspendLayout();
			this.fPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fGrid.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
			this.fGrid.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Margin = new System.Windows.Forms.Padding(2);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(685, 440);
			this.fGrid.TabIndex = 0;
			// 
			// fCheckBoxFreezeCols
			// 
			this.fCheckBoxFreezeCols.AutoSize = true;
			this.fCheckBoxFreezeCols.Location = new System.Drawing.Point(576, 32);
			this.fCheckBoxFreezeCols.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxFreezeCols.Name = "fCheckBoxFreezeCols";
			this.fCheckBoxFreezeCols.Size = new System.Drawing.Size(118, 20);
			this.fCheckBoxFreezeCols.TabIndex = 1;
			this.fCheckBoxFreezeCols.Text = "Freeze Columns";
			this.fCheckBoxFreezeCols.UseVisualStyleBackColor = true;
			this.fCheckBoxFreezeCols.CheckedChanged += new System.EventHandler(this.fCheckBoxFreezeCols_CheckedChanged);
			// 
			// fCheckBoxRightToLeft
			// 
			this.fCheckBoxRightToLeft.AutoSize = true;
			this.fCheckBoxRightToLeft.Location = new System.Drawing.Point(576, 56);
			this.fCheckBoxRightToLeft.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxRightToLeft.Name = "fCheckBoxRightToLeft";
			this.fCheckBoxRightToLeft.Size = new System.Drawing.Size(97, 20);
			this.fCheckBoxRightToLeft.TabIndex = 9;
			this.fCheckBoxRightToLeft.Text = "Right-to-Left";
			this.fCheckBoxRightToLeft.UseVisualStyleBackColor = true;
			this.fCheckBoxRightToLeft.CheckedChanged += new System.EventHandler(this.fCheckBoxRightToLeft_CheckedChanged);
			// 
			// fCheckBoxThickGridLines
			// 
			this.fCheckBoxThickGridLines.AutoSize = true;
			this.fCheckBoxThickGridLines.Location = new System.Drawing.Point(576, 8);
			this.fCheckBoxThickGridLines.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxThickGridLines.Name = "fCheckBoxThickGridLines";
			this.fCheckBoxThickGridLines.Size = new System.Drawing.Size(116, 20);
			this.fCheckBoxThickGridLines.TabIndex = 6;
			this.fCheckBoxThickGridLines.Text = "Thick Grid Lines";
			this.fCheckBoxThickGridLines.UseVisualStyleBackColor = true;
			this.fCheckBoxThickGridLines.CheckedChanged += new System.EventHandler(this.fCheckBoxThickGridLines_CheckedChanged);
			// 
			// fCheckBoxRowModeHasCurCell
			// 
			this.fCheckBoxRowModeHasCurCell.AutoSize = true;
			this.fCheckBoxRowModeHasCurCell.Enabled = false;
			this.fCheckBoxRowModeHasCurCell.Location = new System.Drawing.Point(374, 32);
			this.fCheckBoxRowModeHasCurCell.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxRowModeHasCurCell.Name = "fCheckBoxRowModeHasCurCell";
			this.fCheckBoxRowModeHasCurCell.Size = new System.Drawing.Size(183, 20);
			this.fCheckBoxRowModeHasCurCell.TabIndex = 2;
			this.fCheckBoxRowModeHasCurCell.Text = "Row Mode Has Current Cell";
			this.fControlToolTip.SetToolTip(this.fCheckBoxRowModeHasCurCell, "The current cell color will be set to hot pink");
			this.fCheckBoxRowModeHasCurCell.UseVisualStyleBackColor = true;
			this.fCheckBoxRowModeHasCurCell.CheckedChanged += new System.EventHandler(this.fCheckBoxRowModeHasCurCell_CheckedChanged);
			// 
			// fCheckBoxRowMode
			// 
			this.fCheckBoxRowMode.AutoSize = true;
			this.fCheckBoxRowMode.Location = new System.Drawing.Point(374, 8);
			this.fCheckBoxRowMode.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxRowMode.Name = "fCheckBoxRowMode";
			this.fCheckBoxRowMode.Size = new System.Drawing.Size(86, 20);
			this.fCheckBoxRowMode.TabIndex = 10;
			this.fCheckBoxRowMode.Text = "Row Mode";
			this.fCheckBoxRowMode.UseVisualStyleBackColor = true;
			this.fCheckBoxRowMode.CheckedChanged += new System.EventHandler(this.fCheckBoxRowMode_CheckedChanged);
			// 
			// fCheckBoxFooter
			// 
			this.fCheckBoxFooter.AutoSize = true;
			this.fCheckBoxFooter.Location = new System.Drawing.Point(576, 80);
			this.fCheckBoxFooter.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxFooter.Name = "fCheckBoxFooter";
			this.fCheckBoxFooter.Size = new System.Drawing.Size(63, 20);
			this.fCheckBoxFooter.TabIndex = 12;
			this.fCheckBoxFooter.Text = "Footer";
			this.fCheckBoxFooter.UseVisualStyleBackColor = true;
			this.fCheckBoxFooter.CheckedChanged += new System.EventHandler(this.fCheckBoxFooter_CheckedChanged);
			// 
			// fCheckBoxRowTextCells
			// 
			this.fCheckBoxRowTextCells.AutoSize = true;
			this.fCheckBoxRowTextCells.Location = new System.Drawing.Point(374, 56);
			this.fCheckBoxRowTextCells.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxRowTextCells.Name = "fCheckBoxRowTextCells";
			this.fCheckBoxRowTextCells.Size = new System.Drawing.Size(155, 20);
			this.fCheckBoxRowTextCells.TabIndex = 14;
			this.fCheckBoxRowTextCells.Text = "Display Row Text Cells";
			this.fControlToolTip.SetToolTip(this.fCheckBoxRowTextCells, "Row mode will be turned on automatically to display row text cells");
			this.fCheckBoxRowTextCells.UseVisualStyleBackColor = true;
			this.fCheckBoxRowTextCells.CheckedChanged += new System.EventHandler(this.fCheckBoxRowTextCells_CheckedChanged);
			// 
			// fCheckBoxCustomGroupTooltips
			// 
			this.fCheckBoxCustomGroupTooltips.AutoSize = true;
			this.fCheckBoxCustomGroupTooltips.Location = new System.Drawing.Point(8, 32);
			this.fCheckBoxCustomGroupTooltips.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxCustomGroupTooltips.Name = "fCheckBoxCustomGroupTooltips";
			this.fCheckBoxCustomGroupTooltips.Size = new System.Drawing.Size(353, 20);
			this.fCheckBoxCustomGroupTooltips.TabIndex = 18;
			this.fCheckBoxCustomGroupTooltips.Text = "Custom Tooltips for Cells in Group Rows with Summaries";
			this.fControlToolTip.SetToolTip(this.fCheckBoxCustomGroupTooltips, "If a group row displays summaries, it consists of individual cells, each of which" +
        " can have its own tooltip (including empty cells).");
			this.fCheckBoxCustomGroupTooltips.UseVisualStyleBackColor = true;
			this.fCheckBoxCustomGroupTooltips.CheckedChanged += new System.EventHandler(this.fCheckBoxCustomGroupValues_CheckedChanged);
			// 
			// fCheckBoxCheckedRowsSummaries
			// 
			this.fCheckBoxCheckedRowsSummaries.AutoSize = true;
			this.fCheckBoxCheckedRowsSummaries.Location = new System.Drawing.Point(8, 80);
			this.fCheckBoxCheckedRowsSummaries.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxCheckedRowsSummaries.Name = "fCheckBoxCheckedRowsSummaries";
			this.fCheckBoxCheckedRowsSummaries.Size = new System.Drawing.Size(283, 20);
			this.fCheckBoxCheckedRowsSummaries.TabIndex = 23;
			this.fCheckBoxCheckedRowsSummaries.Text = "Calculate Summaries Only for Checked Rows";
			this.fControlToolTip.SetToolTip(this.fCheckBoxCheckedRowsSummaries, "Use the checkboxes in Col4 to select rows for calculation of group summaries and" +
        " footer summaries");
			this.fCheckBoxCheckedRowsSummaries.UseVisualStyleBackColor = true;
			this.fCheckBoxCheckedRowsSummaries.CheckedChanged += new System.EventHandler(this.fCheckBoxCheckedRowsSummaries_CheckedChanged);
			// 
			// fButtonAutoWidthAllCols
			// 
			this.fButtonAutoWidthAllCols.Location = new System.Drawing.Point(10, 21);
			this.fButtonAutoWidthAllCols.Margin = new System.Windows.Forms.Padding(2);
			this.fButtonAutoWidthAllCols.Name = "fButtonAutoWidthAllCols";
			this.fButtonAutoWidthAllCols.Size = new System.Drawing.Size(198, 39);
			this.fButtonAutoWidthAllCols.TabIndex = 13;
			this.fButtonAutoWidthAllCols.Text = "Auto Width All Columns";
			this.fControlToolTip.SetToolTip(this.fButtonAutoWidthAllCols, "iGrid.Cols.AutoWidth()");
			this.fButtonAutoWidthAllCols.UseVisualStyleBackColor = true;
			this.fButtonAutoWidthAllCols.Click += new System.EventHandler(this.fButtonAutoWidthAllCols_Click);
			// 
			// fButtonAutoWidthRowTextCol
			// 
			this.fButtonAutoWidthRowTextCol.Location = new System.Drawing.Point(10, 64);
			this.fButtonAutoWidthRowTextCol.Margin = new System.Windows.Forms.Padding(2);
			this.fButtonAutoWidthRowTextCol.Name = "fButtonAutoWidthRowTextCol";
			this.fButtonAutoWidthRowTextCol.Size = new System.Drawing.Size(198, 39);
			this.fButtonAutoWidthRowTextCol.TabIndex = 11;
			this.fButtonAutoWidthRowTextCol.Text = "Auto Width Row Text Column";
			this.fControlToolTip.SetToolTip(this.fButtonAutoWidthRowTextCol, "iGrid.RowTextCol.AutoWidth()");
			this.fButtonAutoWidthRowTextCol.UseVisualStyleBackColor = true;
			this.fButtonAutoWidthRowTextCol.Click += new System.EventHandler(this.fButtonAutoWidthRowTextCol_Click);
			// 
			// fButtonRegroup
			// 
			this.fButtonRegroup.Location = new System.Drawing.Point(8, 73);
			this.fButtonRegroup.Margin = new System.Windows.Forms.Padding(2);
			this.fButtonRegroup.Name = "fButtonRegroup";
			this.fButtonRegroup.Size = new System.Drawing.Size(198, 39);
			this.fButtonRegroup.TabIndex = 7;
			this.fButtonRegroup.Text = "Regroup";
			this.fControlToolTip.SetToolTip(this.fButtonRegroup, "Sample grouping with group summaries");
			this.fButtonRegroup.UseVisualStyleBackColor = true;
			this.fButtonRegroup.Click += new System.EventHandler(this.fButtonRegroup_Click);
			// 
			// fCheckBoxMultiSelect
			// 
			this.fCheckBoxMultiSelect.AutoSize = true;
			this.fCheckBoxMultiSelect.Location = new System.Drawing.Point(374, 80);
			this.fCheckBoxMultiSelect.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxMultiSelect.Name = "fCheckBoxMultiSelect";
			this.fCheckBoxMultiSelect.Size = new System.Drawing.Size(128, 20);
			this.fCheckBoxMultiSelect.TabIndex = 16;
			this.fCheckBoxMultiSelect.Text = "Multi-Select Mode";
			this.fCheckBoxMultiSelect.UseVisualStyleBackColor = true;
			this.fCheckBoxMultiSelect.CheckedChanged += new System.EventHandler(this.fCheckBoxMultiSelect_CheckedChanged);
			// 
			// fCheckBoxCustomGroupValues
			// 
			this.fCheckBoxCustomGroupValues.AutoSize = true;
			this.fCheckBoxCustomGroupValues.Location = new System.Drawing.Point(8, 56);
			this.fCheckBoxCustomGroupValues.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxCustomGroupValues.Name = "fCheckBoxCustomGroupValues";
			this.fCheckBoxCustomGroupValues.Size = new System.Drawing.Size(328, 20);
			this.fCheckBoxCustomGroupValues.TabIndex = 17;
			this.fCheckBoxCustomGroupValues.Text = "Custom Group Values for Col0 (Regroup Grid to See)";
			this.fCheckBoxCustomGroupValues.UseVisualStyleBackColor = true;
			this.fCheckBoxCustomGroupValues.CheckedChanged += new System.EventHandler(this.fCheckBoxCustomGroupValues_CheckedChanged);
			// 
			// fStatusStrip
			// 
			this.fStatusStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.fStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fStatusLabelLastCellEvent,
            this.fStatusLabelCurCell});
			this.fStatusStrip.Location = new System.Drawing.Point(0, 557);
			this.fStatusStrip.Name = "fStatusStrip";
			this.fStatusStrip.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
			this.fStatusStrip.Size = new System.Drawing.Size(932, 24);
			this.fStatusStrip.TabIndex = 19;
			this.fStatusStrip.Text = "statusStrip1";
			// 
			// fStatusLabelLastCellEvent
			// 
			this.fStatusLabelLastCellEvent.Name = "fStatusLabelLastCellEvent";
			this.fStatusLabelLastCellEvent.Size = new System.Drawing.Size(86, 19);
			this.fStatusLabelLastCellEvent.Text = "Last Cell Event:";
			this.fStatusLabelLastCellEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fStatusLabelCurCell
			// 
			this.fStatusLabelCurCell.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.fStatusLabelCurCell.Name = "fStatusLabelCurCell";
			this.fStatusLabelCurCell.Size = new System.Drawing.Size(77, 19);
			this.fStatusLabelCurCell.Text = "Current Cell:";
			this.fStatusLabelCurCell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fCheckBoxCustomGroupRowFormatting
			// 
			this.fCheckBoxCustomGroupRowFormatting.AutoSize = true;
			this.fCheckBoxCustomGroupRowFormatting.Checked = true;
			this.fCheckBoxCustomGroupRowFormatting.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fCheckBoxCustomGroupRowFormatting.Location = new System.Drawing.Point(8, 8);
			this.fCheckBoxCustomGroupRowFormatting.Margin = new System.Windows.Forms.Padding(2);
			this.fCheckBoxCustomGroupRowFormatting.Name = "fCheckBoxCustomGroupRowFormatting";
			this.fCheckBoxCustomGroupRowFormatting.Size = new System.Drawing.Size(332, 20);
			this.fCheckBoxCustomGroupRowFormatting.TabIndex = 21;
			this.fCheckBoxCustomGroupRowFormatting.Text = "Custom Group Row Formatting (Regroup Grid to See)";
			this.fCheckBoxCustomGroupRowFormatting.UseVisualStyleBackColor = true;
			// 
			// fPanelCommands
			// 
			this.fPanelCommands.Controls.Add(this.fGroupBoxAutoWidth);
			this.fPanelCommands.Controls.Add(this.fGroupBoxGrouping);
			this.fPanelCommands.Dock = System.Windows.Forms.DockStyle.Right;
			this.fPanelCommands.Location = new System.Drawing.Point(701, 0);
			this.fPanelCommands.Name = "fPanelCommands";
			this.fPanelCommands.Size = new System.Drawing.Size(231, 557);
			this.fPanelCommands.TabIndex = 27;
			// 
			// fGroupBoxAutoWidth
			// 
			this.fGroupBoxAutoWidth.Controls.Add(this.fButtonAutoWidthAllCols);
			this.fGroupBoxAutoWidth.Controls.Add(this.fButtonAutoWidthRowTextCol);
			this.fGroupBoxAutoWidth.Location = new System.Drawing.Point(8, 159);
			this.fGroupBoxAutoWidth.Name = "fGroupBoxAutoWidth";
			this.fGroupBoxAutoWidth.Size = new System.Drawing.Size(215, 116);
			this.fGroupBoxAutoWidth.TabIndex = 28;
			this.fGroupBoxAutoWidth.TabStop = false;
			this.fGroupBoxAutoWidth.Text = "Column Width Adjustment";
			// 
			// fGroupBoxGrouping
			// 
			this.fGroupBoxGrouping.Controls.Add(this.fCheckBoxGroupTitleSummaries);
			this.fGroupBoxGrouping.Controls.Add(this.fCheckBoxInColumnGroupSummaries);
			this.fGroupBoxGrouping.Controls.Add(this.fButtonRegroup);
			this.fGroupBoxGrouping.Location = new System.Drawing.Point(8, 12);
			this.fGroupBoxGrouping.Name = "fGroupBoxGrouping";
			this.fGroupBoxGrouping.Size = new System.Drawing.Size(214, 121);
			this.fGroupBoxGrouping.TabIndex = 27;
			this.fGroupBoxGrouping.TabStop = false;
			this.fGroupBoxGrouping.Text = "Grouping";
			// 
			// fCheckBoxGroupTitleSummaries
			// 
			this.fCheckBoxGroupTitleSummaries.AutoSize = true;
			this.fCheckBoxGroupTitleSummaries.Location = new System.Drawing.Point(8, 48);
			this.fCheckBoxGroupTitleSummaries.Name = "fCheckBoxGroupTitleSummaries";
			this.fCheckBoxGroupTitleSummaries.Size = new System.Drawing.Size(158, 20);
			this.fCheckBoxGroupTitleSummaries.TabIndex = 9;
			this.fCheckBoxGroupTitleSummaries.Text = "Group Title Summaries";
			this.fCheckBoxGroupTitleSummaries.UseVisualStyleBackColor = true;
			// 
			// fCheckBoxInColumnGroupSummaries
			// 
			this.fCheckBoxInColumnGroupSummaries.AutoSize = true;
			this.fCheckBoxInColumnGroupSummaries.Checked = true;
			this.fCheckBoxInColumnGroupSummaries.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fCheckBoxInColumnGroupSummaries.Location = new System.Drawing.Point(8, 22);
			this.fCheckBoxInColumnGroupSummaries.Name = "fCheckBoxInColumnGroupSummaries";
			this.fCheckBoxInColumnGroupSummaries.Size = new System.Drawing.Size(192, 20);
			this.fCheckBoxInColumnGroupSummaries.TabIndex = 8;
			this.fCheckBoxInColumnGroupSummaries.Text = "In-Column Group Summaries";
			this.fCheckBoxInColumnGroupSummaries.UseVisualStyleBackColor = true;
			// 
			// fPanelOptions
			// 
			this.fPanelOptions.Controls.Add(this.fCheckBoxCustomGroupRowFormatting);
			this.fPanelOptions.Controls.Add(this.fCheckBoxCustomGroupTooltips);
			this.fPanelOptions.Controls.Add(this.fCheckBoxCustomGroupValues);
			this.fPanelOptions.Controls.Add(this.fCheckBoxCheckedRowsSummaries);
			this.fPanelOptions.Controls.Add(this.fCheckBoxRowMode);
			this.fPanelOptions.Controls.Add(this.fCheckBoxRowModeHasCurCell);
			this.fPanelOptions.Controls.Add(this.fCheckBoxRowTextCells);
			this.fPanelOptions.Controls.Add(this.fCheckBoxMultiSelect);
			this.fPanelOptions.Controls.Add(this.fCheckBoxThickGridLines);
			this.fPanelOptions.Controls.Add(this.fCheckBoxFreezeCols);
			this.fPanelOptions.Controls.Add(this.fCheckBoxRightToLeft);
			this.fPanelOptions.Controls.Add(this.fCheckBoxFooter);
			this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.fPanelOptions.Location = new System.Drawing.Point(0, 450);
			this.fPanelOptions.Name = "fPanelOptions";
			this.fPanelOptions.Size = new System.Drawing.Size(701, 107);
			this.fPanelOptions.TabIndex = 28;
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Size = new System.Drawing.Size(701, 450);
			this.fPanelGrid.TabIndex = 29;
			// 
			// FormGroupSummaries
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(932, 581);
			this.Controls.Add(this.fPanelGrid);
			this.Controls.Add(this.fPanelOptions);
			this.Controls.Add(this.fPanelCommands);
			this.Controls.Add(this.fStatusStrip);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(948, 490);
			this.Name = "FormGroupSummaries";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Group Summaries";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fStatusStrip.ResumeLayout(false);
			this.fStatusStrip.PerformLayout();
			this.fPanelCommands.ResumeLayout(false);
			this.fGroupBoxAutoWidth.ResumeLayout(false);
			this.fGroupBoxGrouping.ResumeLayout(false);
			this.fGroupBoxGrouping.PerformLayout();
			this.fPanelOptions.ResumeLayout(false);
			this.fPanelOptions.PerformLayout();
			this.fPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code
	}
}
