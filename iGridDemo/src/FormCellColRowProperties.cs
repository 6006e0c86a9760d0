/*
 * Builds a demo window with two grids, only one shown at a time, and five property grids that
 * display the current cell, its column, its column header, its row and the whole grid.
 * SetCurrentGrid rebuilds the chosen grid, first columns and then rows, inside
 * BeginUpdate/EndUpdate. It then points the property grids at the current cell and makes that grid
 * the visible, docked one. Load and the Populate button both go through SetCurrentGrid, and the
 * radio buttons pick the formatted or plain grid. CurCellChanged keeps the property grids in step
 * with the selection. Any edit made in a property grid repaints the current grid.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Summary description for FormCellColRowProperties.
	/// </summary>
	public class FormCellColRowProperties : System.Windows.Forms.Form
	{
		/// <summary>
		/// Grid currently shown and targeted by the Auto Width/Height buttons and the repaint after
		/// property edits; null until the first SetCurrentGrid call.
		/// </summary>
		private iGrid fCurGrid;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PropertyGrid fPropertyGridCell;
		private System.Windows.Forms.TabControl fTabControl;
		private System.Windows.Forms.TabPage fTabPageCell;
		private System.Windows.Forms.TabPage fTabPageColHdr;
		private System.Windows.Forms.PropertyGrid fPropertyGridColHdr;
		private System.Windows.Forms.TabPage fTabPageGrid;
		private System.Windows.Forms.Splitter fSplitter;
		private System.Windows.Forms.Panel fPanelRight;
		private System.Windows.Forms.GroupBox fGroupBoxPupulate;
		private System.Windows.Forms.NumericUpDown fNumericUpDownRowCount;
		private System.Windows.Forms.Button fButtonPopulate;
		private System.Windows.Forms.Label fLabelRowCount;
		private System.Windows.Forms.PropertyGrid fPropertyGridGrid;
		private System.Windows.Forms.TabPage fTabPageRow;
		private System.Windows.Forms.TabPage fTabPageCol;
		private System.Windows.Forms.PropertyGrid fPropertyGridRow;
		private System.Windows.Forms.PropertyGrid fPropertyGridCol;
		private System.Windows.Forms.ImageList fImageListLarge;
		private System.Windows.Forms.ImageList fImageListSmall;
		/// <summary>
		/// Shared by the "Drop-Down List" and "Combo" columns, and also the source of their default
		/// and random values.
		/// </summary>
		private iGDropDownList fDropDownList;
		private System.Windows.Forms.Button fButtonAutoHeight;
		private System.Windows.Forms.Button fButtonAutoWidth;
		private System.Windows.Forms.RadioButton fRadioButtonFormatted;
		private System.Windows.Forms.RadioButton fRadioButtonNonFormatted;
		private iGrid fGridFormatted;
		private iGrid fGridNonFormatted;
		private iGCellStyle iGrid1DefaultCellStyle;
		private iGColHdrStyle iGrid1DefaultColHdrStyle;
		private iGCellStyle iGrid1RowTextColCellStyle;
		private System.Windows.Forms.Panel fPanelPopulate;
		private System.Windows.Forms.Panel fPanelGrids;
		//-----------------------------------------------------//
		public FormCellColRowProperties()
		{
			InitializeComponent();
		}
		//-----------------------------------------------------//
		private void FormCellProperties_Load(object sender, System.EventArgs e)
		{
			// The formatted grid is built first because the Formatted radio button starts checked.
			SetCurrentGrid(fGridFormatted, true);

			// Enable the help panes on the property grids
			fPropertyGridCell.HelpVisible = true;
			// The designer sets HelpVisible to false on all five property grids, so each one is
			// turned back on here.
			fPropertyGridCol.HelpVisible = true;
			fPropertyGridColHdr.HelpVisible = true;
			fPropertyGridRow.HelpVisible = true;
			fPropertyGridGrid.HelpVisible = true;

			WindowState = FormWindowState.Maximized;
		}

		//-----------------------------------------------------//
		private void SetCurrentGrid(iGrid grid, bool formatted)
		{
			// The update bracket covers the column and row rebuild, and the finally block ends it
			// even if population throws. Focus comes only after EndUpdate.
			grid.BeginUpdate();
			try
			{
				// Create columns
				CreateColumns(grid, formatted);

				// Create rows
				CreateRows(grid, (int)fNumericUpDownRowCount.Value, formatted);

				// Widths are fitted after the rows exist, so the cell contents count towards them.
				grid.Cols.AutoWidth();

				// In the formatted layout the last column is Description, and fitting stretches it
				// to its whole text; a third of that width leaves its WordWrap text to wrap over
				// several lines.
				if (formatted)
					grid.Cols[grid.Cols.Count - 1].Width /= 3;

				// With a row count of zero there is no cell to select, and SetPropertyGridObjects
				// then clears the cell, row and column panes.
				if (grid.Rows.Count > 0)
					grid.SetCurCell(0, 0);

				// Set property grid objects
				SetPropertyGridObjects(grid);

				// Switching grids hides the old one, which avoids two Fill-docked grids in the
				// same panel. Repopulating the same grid skips this step.
				if (fCurGrid != grid)
				{
					if (fCurGrid != null)
						fCurGrid.Visible = false;
					grid.Visible = true;
					grid.Dock = DockStyle.Fill;

					fCurGrid = grid;
				}
			}
			finally
			{
				grid.EndUpdate();
			}

			grid.Focus();
		}

		//-----------------------------------------------------//
		private void CreateColumns(iGrid grid, bool formatted)
		{
			// Clearing first makes repeated Populate clicks rebuild the grid rather than append to
			// it.
			grid.Cols.Clear();

			if (formatted)
			{
				iGCol col;

				#region comment: Add Columns

				// The keys given here, such as "Icon" and "File Name", are the ones CreateRows
				// looks up with grid.Cols["..."]. Renaming a key here breaks the matching loop
				// there.
				iGCol iCol = grid.Cols.Add("Icon", "Icon");
				iCol.DefaultCellImageIndex = 0;
				iCol.ImageIndex = 0;
				iCol.SortType = iGSortType.Integer;
				iCol.CellStyle.ReadOnly = iGBool.True;

				iGCol file = grid.Cols.Add("File Name", "File Name");
				file.DefaultCellValue = "12345.bak";

				iGCol type = grid.Cols.Add("Type", "Type");
				type.CellStyle.TypeFlags = iGCellTypeFlags.EditButton;
				type.CellStyle.SingleClickEdit = iGBool.True;
				type.DefaultCellValue = "Type0";
				type.DefaultCellImageIndex = 0;
				type.ImageIndex = 1;
				
				iGCol modified = grid.Cols.Add("Modified", "Modified");
				modified.CellStyle.FormatString = "{0:D}";
				modified.DefaultCellValue = DateTime.Today;
				modified.ImageIndex = 2;

				// Both this column and "Combo" use fDropDownList. This one is flagged
				// DropDownList, while "Combo" uses the EditButton flag.
				col = grid.Cols.Add("Drop-Down List", "Drop-Down List");
				col.CellStyle.DropDownControl = fDropDownList;
				col.CellStyle.TypeFlags = iGCellTypeFlags.DropDownList;
				col.CellStyle.SingleClickEdit = iGBool.True;
				// Items[0] requires fDropDownList to hold at least one item; the designer adds
				// four.
				col.DefaultCellValue = fDropDownList.Items[0].Value;
				col.ImageIndex = 3;

				col = grid.Cols.Add("Combo", "Combo");
				col.CellStyle.TypeFlags = iGCellTypeFlags.EditButton;
				col.CellStyle.DropDownControl = fDropDownList;
				col.CellStyle.SingleClickEdit = iGBool.True;
				col.DefaultCellValue = fDropDownList.Items[0].Value;
				col.ImageIndex = 4;

				iGCol multiline = grid.Cols.Add("Multiline", "Multiline");
				multiline.CellStyle.TypeFlags = iGCellTypeFlags.Multiline;
				multiline.DefaultCellValue = "Row #X\r\nCol #Y";
				multiline.ImageIndex = 5;

				// The value is stored as an int, and "{0:c}" formats it as currency only for
				// display.
				col = grid.Cols.Add("Currency", "Currency");
				col.CellStyle.FormatString = "{0:c}";
				col.CellStyle.Font = new Font(Font, FontStyle.Bold);
				col.CellStyle.TextAlign = iGContentAlignment.TopRight;
				col.DefaultCellValue = 1234567;
				col.ImageIndex = 6;
				col.SortType = iGSortType.CurrentCulture;

				col = grid.Cols.Add("Check Three State", "Check Three State");
				col.CellStyle.Type = iGCellType.Check;
				col.CellStyle.TypeFlags = iGCellTypeFlags.ThreeState;
				col.DefaultCellValue = CheckState.Indeterminate;
				col.ImageIndex = 7;

				col = grid.Cols.Add("Check Two State", "Check Two State");
				col.CellStyle.Type = iGCellType.Check;
				col.DefaultCellValue = CheckState.Checked;
				col.ImageIndex = 8;

				col = grid.Cols.Add("Description", "Description");
				col.CellStyle.TextFormatFlags = iGStringFormatFlags.WordWrap;
				col.CellStyle.TextTrimming = iGStringTrimming.EllipsisCharacter;
				col.DefaultCellValue = "This is a longer piece of text which can wrap onto a second line if the WordWrap flag is included into the value of the TextFormatFlags property of the cell.";

				#endregion

				#region comment: Set random properties for column headers

				// One Random instance is shared across all header cells, so every header gets its
				// own draw.
				Random random = new Random();
				foreach (iGColHdr colHdr in grid.Header.Cells)
					SetRandomImageAndTextAlignment(colHdr, random);

				#endregion

				//-------------------------------------------------//
				// background colors for the first five column headers
				// row=0; col=0,1,2,3,4.
				grid.Header.Cells[0, 0].BackColor = Color.Gold;
				// These indexes assume at least five columns, which the formatted set always has
				// (ten).
				grid.Header.Cells[0, 1].BackColor = Color.Khaki;
				grid.Header.Cells[0, 2].BackColor = Color.LightSeaGreen;
				grid.Header.Cells[0, 3].BackColor = Color.HotPink;
				grid.Header.Cells[0, 4].BackColor = Color.LavenderBlush;
				//-------------------------------------------------//

			}
			else
			{   //-------------------------------------------------//
				// Not Formatted
				grid.Cols.AddRange(11);
				foreach (iGColHdr colHdr in grid.Header.Cells)
				{
					// Headers read "Col0" through "Col10" for the 11 plain columns.
					colHdr.Value = "Col" + colHdr.ColIndex.ToString();
				}
				//-------------------------------------------------//

			} // EndIf
		}

		//-----------------------------------------------------//
		private void CreateRows(iGrid grid, int rowCount, bool formatted)
		{
			grid.Rows.Clear();

			if (formatted)
			{
				// Rows are added before the per-column loops, so each Cols[key].Cells sequence
				// holds rowCount cells.
				grid.Rows.AddRange(rowCount);
				Random random = new Random();
				
				foreach (iGCell cell in grid.Cols["Icon"].Cells)
				{
					SetRandomImageListAndIndex(grid, cell, random);
					cell.ImageAlign = GetRandomContentAlignment(random, true, true, true);
				}

				foreach (iGCell cell in grid.Cols["File Name"].Cells)
				{
					// Next(999999) gives 0 to 999998, so names run from "0.bak" to "999998.bak".
					int number = random.Next(999999);
					cell.Value = number.ToString() + ".bak";
					cell.TextAlign = GetRandomContentAlignment(random, true, true, true);
				}

				foreach (iGCell cell in grid.Cols["Type"].Cells)
				{
					SetRandomImageAndTextAlignment(cell, random);
					SetRandomImageListAndIndex(grid, cell, random);
					// ImageIndex has just been chosen, so the text reads "Type" plus the index the
					// cell shows.
					cell.Value = "Type" + cell.ImageIndex.ToString();
				}

				foreach (iGCell cell in grid.Cols["Drop-Down List"].Cells)
				{
					SetRandomImageAndTextAlignment(cell, random);
					SetRandomDropDownValue(cell, random);
				}

				foreach (iGCell cell in grid.Cols["Combo"].Cells)
				{
					SetRandomImageAndTextAlignment(cell, random);
					SetRandomDropDownValue(cell, random);
				}

				// The upper bounds of Next are exclusive: month is 1 to 12 and day is 1 to 27, so
				// every month/day pair is a valid date.
				foreach (iGCell cell in grid.Cols["Modified"].Cells)
					cell.Value = new DateTime(random.Next(2000, 2005), random.Next(1, 13), random.Next(1, 28));

				foreach (iGCell cell in grid.Cols["Multiline"].Cells)
					cell.Value = "Row #" + cell.RowIndex + "\r\nCol #" + cell.ColIndex;
				
				foreach (iGCell cell in grid.Cols["Currency"].Cells)
				{
					cell.Value = random.Next(1000000);
					// The red channel is 100 to 255 and green and blue are 0, so amounts are drawn
					// in shades of dark to bright red.
					cell.ForeColor = Color.FromArgb(random.Next(100, 256), 0, 0);
				}

				foreach (iGCell cell in grid.Cols["Check Three State"].Cells)
				{
					// Next(3) yields 0, 1 or 2, which cast to CheckState give Unchecked, Checked
					// or Indeterminate.
					cell.Value = (CheckState)random.Next(3);
					int imageAlignIndex = random.Next(3);
					switch (imageAlignIndex)
					{
						case 0: cell.ImageAlign = iGContentAlignment.TopCenter;
							break;
						case 1: cell.ImageAlign = iGContentAlignment.MiddleCenter;
							break;
						case 2: cell.ImageAlign = iGContentAlignment.BottomCenter;
							break;
					}
				}

				foreach (iGCell cell in grid.Cols["Check Two State"].Cells)
				{
					// Unlike the three-state column, this one stores a bool instead of a
					// CheckState.
					cell.Value = random.Next(2) == 1;
					cell.ImageAlign = GetRandomContentAlignment(random, true, true, true);
				}

				foreach (iGCell cell in grid.Cols["Description"].Cells)
				{
					// Next(11) picks image 0 to 10 from the grid's image list.
					cell.ImageIndex = random.Next(11);
					cell.ImageAlign = GetRandomContentAlignment(random, false, false, true);
				}

				// The fixed indexes below reach row 4, so they run only when at least five rows
				// exist.
				if (rowCount >= 5)
				{
					Font font;
					font = new Font("Tahoma", 10.0F, FontStyle.Bold);
					foreach (iGCell cell in grid.Rows[1].Cells)
						cell.Font = font;
					font = new Font("Times New Roman", 10.0F, FontStyle.Strikeout);
					foreach (iGCell cell in grid.Rows[4].Cells)
						cell.Font = font;

					grid.Cells[1, 1].BackColor = Color.Salmon;
					grid.Cells[2, 2].BackColor = Color.SkyBlue;
					grid.Cells[3, 3].BackColor = Color.Violet;

					grid.Cells[2, 1].ForeColor = Color.Salmon;
					grid.Cells[3, 2].ForeColor = Color.SkyBlue;
					grid.Cells[4, 3].ForeColor = Color.Violet;

					grid.Cells[0, 1].Font = new Font("Tahoma", 14.0F, FontStyle.Bold);
					grid.Cells[0, 1].ForeColor = Color.Indigo;
					grid.Cells[0, 1].ImageIndex = 3;
					grid.Cells[0, 1].ImageAlign = iGContentAlignment.MiddleCenter;
					grid.Cells[0, 1].TextAlign = iGContentAlignment.MiddleCenter;

					grid.Cells[3, 1].Font = new Font("Times New Roman", 12.0F, FontStyle.Bold);
					grid.Cells[3, 1].ForeColor = Color.Navy;
					grid.Cells[3, 1].ImageIndex = 7;
					grid.Cells[3, 1].ImageAlign = iGContentAlignment.MiddleCenter;
					grid.Cells[3, 1].TextAlign = iGContentAlignment.MiddleCenter;
				}

				// Called last so the random heights apply to the final rows. The Auto Height
				// button can later replace them.
				SetRandomRowHeights(grid);
			}
			else
			{
				grid.Rows.AddRange(rowCount);

				//
				// initialize grid's cell values
				//

				foreach (iGCell cell in grid.Cells)
				{
					cell.Value = "Row" + cell.RowIndex + ", Col" + cell.ColIndex;
				}
			}
		}

		//-----------------------------------------------------//
		private void SetRandomRowHeights(iGrid grid)
		{
			Random random = new Random();
			// Each row gets a height from 60 to 99, since the upper bound 100 is excluded.
			for (int iRow = grid.Rows.Count - 1; iRow >= 0; iRow--)
				grid.Rows[iRow].Height = random.Next(60, 100);
		}

		//-----------------------------------------------------//
		private void fButtonPopulate_Click(object sender, System.EventArgs e)
		{
			if (fRadioButtonFormatted.Checked)
				SetCurrentGrid(fGridFormatted, true);
			else
				SetCurrentGrid(fGridNonFormatted, false);
		}

		//-----------------------------------------------------//
		private void SetRandomDropDownValue(iGCell cell, Random random)
		{
			// With four items, Next(4) returns an index from 0 to 3.
			cell.Value = fDropDownList.Items[random.Next(fDropDownList.Items.Count)].Value;
		}

		//-----------------------------------------------------//
		private void SetRandomImageListAndIndex(iGrid grid, iGCell cell, Random random)
		{
			// There is an even chance either way. In the else branch the cell keeps the grid's
			// image list, so the index is bounded by that list's count instead.
			if (random.Next(2) == 1)
			{
				cell.ImageList = fImageListSmall;
				cell.ImageIndex = random.Next(fImageListSmall.Images.Count);
			}
			else
			{
				cell.ImageIndex = random.Next(grid.ImageList.Images.Count);
			}
		}

		//-----------------------------------------------------//
		private void SetRandomImageAndTextAlignment(iGCell cell, Random random)
		{
			// The alignment depends on text placement. Beside the image (Side) it allows vertical
			// but not horizontal centering. Below the image it allows horizontal but not vertical
			// centering.
			cell.TextPosToImage = GetRandomTextPosToImage(random);
			if (cell.TextPosToImage == iGTextPosToImage.Side)
				cell.ImageAlign = GetRandomContentAlignment(random, false, false, true);
			else
				cell.ImageAlign = GetRandomContentAlignment(random, false, true, false);
			cell.TextAlign = GetRandomContentAlignment(random, true, true, true);
		}

		//-----------------------------------------------------//
		private void SetRandomImageAndTextAlignment(iGColHdr colHdr, Random random)
		{
			// Same rules as the cell overload, applied to a column header.
			colHdr.TextPosToImage = GetRandomTextPosToImage(random);
			if (colHdr.TextPosToImage == iGTextPosToImage.Side)
				colHdr.ImageAlign = GetRandomContentAlignment(random, false, false, true);
			else
				colHdr.ImageAlign = GetRandomContentAlignment(random, false, true, false);
			colHdr.TextAlign = GetRandomContentAlignment(random, true, true, true);
		}

		//-----------------------------------------------------//
		private iGTextPosToImage GetRandomTextPosToImage(Random random)
		{
			// Next(2) only returns 0 or 1; the trailing return exists to satisfy the compiler.
			switch (random.Next(2))
			{
				case 0: return iGTextPosToImage.Side;
				case 1: return iGTextPosToImage.Below;
			}
			return iGTextPosToImage.Below;
		}

		//-----------------------------------------------------//
		private iGContentAlignment GetRandomContentAlignment(Random random,
															 bool allowCenter,
															 bool allowHCenter,
															 bool allowVCenter)
		{
			// Nine equally likely cases; each flag turns a centered result into a side or top one.
			// allowCenter matters only in case 3, which yields MiddleCenter only when all three
			// flags are true and TopLeft otherwise. For example, with (false, false, true) case 0
			// gives BottomLeft, case 4 gives MiddleLeft and case 6 gives TopLeft.
			switch (random.Next(9))
			{
				case 0:
					if (allowHCenter)
						return iGContentAlignment.BottomCenter;
					else
						return iGContentAlignment.BottomLeft;
				case 1:
					return iGContentAlignment.BottomLeft;
				case 2:
					return iGContentAlignment.BottomRight;
				case 3:
					if (allowCenter)
					{
						if (allowVCenter)
						{
							if (allowHCenter)
								return iGContentAlignment.MiddleCenter;
						}
					}
					return iGContentAlignment.TopLeft;
				case 4:
					if (allowVCenter)
						return iGContentAlignment.MiddleLeft;
					else
						return iGContentAlignment.TopLeft;
				case 5:
					if (allowVCenter)
						return iGContentAlignment.MiddleRight;
					else
						return iGContentAlignment.TopRight;
				case 6:
					if (allowHCenter)
						return iGContentAlignment.TopCenter;
					else
						return iGContentAlignment.TopLeft;
				case 7:
					return iGContentAlignment.TopLeft;
				default:
					return iGContentAlignment.TopRight;
			}
		}

		//-----------------------------------------------------//
		private void fGrid_CurCellChanged(object sender, EvteRio.Windows.iGridLib.iGCurCellChangedEventArgs e)
		{
			// The same handler serves both grids, so the sender identifies which grid's selection
			// changed.
			SetPropertyGridObjects(sender as iGrid);
		}
			
		
		//-----------------------------------------------------//
		private void SetPropertyGridObjects(iGrid grid)
		{
			iGCell curCell = grid.CurCell;
			if (curCell != null)
			{
				fPropertyGridCell.SelectedObject = curCell;
				// A row-text cell has no column header, so the header pane is cleared for it.
				if (curCell.IsRowText)
					fPropertyGridColHdr.SelectedObject = null;
				else                      
					fPropertyGridColHdr.SelectedObject = grid.Header.Cells[0, curCell.ColIndex];
				fPropertyGridRow.SelectedObject = curCell.Row;
				fPropertyGridCol.SelectedObject = curCell.Col;
			}
			else
			{
				fPropertyGridCell.SelectedObject = null;
				fPropertyGridColHdr.SelectedObject = null;
				fPropertyGridRow.SelectedObject = null;
				fPropertyGridCol.SelectedObject = null;
			}
			// The grid pane is set whether or not a current cell exists.
			fPropertyGridGrid.SelectedObject = grid;
		}
		
		//-----------------------------------------------------//
		private void fPropertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// Property grids change the objects directly, so the current grid is invalidated to
			// redraw with the new values.
			if (fCurGrid != null)
				fCurGrid.Invalidate();
		}

		//-----------------------------------------------------//
		private void fGridFormatted_RequestEdit(object sender, EvteRio.Windows.iGridLib.iGRequestEditEventArgs e)
		{
			// The column key decides the editing behavior, and columns not listed keep the default
			// editor.
			switch (fGridFormatted.Cols.GetKey(e.ColIndex))
			{
				case "Modified":
				case "Currency":
					object curVal;
					if (fGridFormatted.Cols.GetKey(e.ColIndex) == "Modified")
					{
						MessageBox.Show("This field cannot be edited", Text);
						// DoDefault = false cancels the edit, so a Modified cell never opens an
						// editor.
						e.DoDefault = false;
						fGridFormatted.Focus();
						return;
					}
					// The editor starts from the raw stored value, for example 1234567 rather than
					// its "{0:c}" currency text. A null value gives an empty editor.
					curVal = fGridFormatted.CellValues[e.RowIndex, e.ColIndex];
					if (curVal != null)
						e.Text = curVal.ToString();
					else
						e.Text = String.Empty;
					break;
			}
		}

		//-----------------------------------------------------//
		private void fGridFormatted_CellEllipsisButtonClick(object sender, EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
		{
			// DrawAsFocused is true while the modal message box is open, so the grid keeps its
			// focused look. It is reset once the box closes.
			fGridFormatted.DrawAsFocused = true;
			MessageBox.Show("Ellipsis button is pressed");
			fGridFormatted.DrawAsFocused = false;
		}

		//-----------------------------------------------------//
		private void fButtonAutoWidth_Click(object sender, System.EventArgs e)
		{
			if (fCurGrid != null)
				fCurGrid.Cols.AutoWidth();
		}

		//-----------------------------------------------------//
		private void fButtonAutoHeight_Click(object sender, System.EventArgs e)
		{
			if (fCurGrid != null)
				fCurGrid.Rows.AutoHeight();
		}

		//-----------------------------------------------------//
		protected override void Dispose( bool disposing )
		{
			// Components held in the container, such as the image lists and the drop-down list,
			// are disposed only when called from Dispose().
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Creates the controls and wires their events, including RequestEdit,
		/// CellEllipsisButtonClick and CurCellChanged on the formatted grid, CurCellChanged only on
		/// the plain grid, and PropertyValueChanged on all five property grids.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCellColRowProperties));
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			this.fGridFormatted = new EvteRio.Windows.iGridLib.iGrid();
			this.fImageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.fPropertyGridCell = new System.Windows.Forms.PropertyGrid();
			this.fTabControl = new System.Windows.Forms.TabControl();
			this.fTabPageCell = new System.Windows.Forms.TabPage();
			this.fTabPageCol = new System.Windows.Forms.TabPage();
			this.fPropertyGridCol = new System.Windows.Forms.PropertyGrid();
			this.fTabPageColHdr = new System.Windows.Forms.TabPage();
			this.fPropertyGridColHdr = new System.Windows.Forms.PropertyGrid();
			this.fTabPageRow = new System.Windows.Forms.TabPage();
			this.fPropertyGridRow = new System.Windows.Forms.PropertyGrid();
			this.fTabPageGrid = new System.Windows.Forms.TabPage();
			this.fPropertyGridGrid = new System.Windows.Forms.PropertyGrid();
			this.fSplitter = new System.Windows.Forms.Splitter();
			this.fPanelRight = new System.Windows.Forms.Panel();
			this.fGroupBoxPupulate = new System.Windows.Forms.GroupBox();
			this.fRadioButtonFormatted = new System.Windows.Forms.RadioButton();
			this.fRadioButtonNonFormatted = new System.Windows.Forms.RadioButton();
			this.fButtonAutoHeight = new System.Windows.Forms.Button();
			this.fButtonAutoWidth = new System.Windows.Forms.Button();
			this.fNumericUpDownRowCount = new System.Windows.Forms.NumericUpDown();
			this.fButtonPopulate = new System.Windows.Forms.Button();
			this.fLabelRowCount = new System.Windows.Forms.Label();
			this.fImageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.fGridNonFormatted = new EvteRio.Windows.iGridLib.iGrid();
			this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.iGrid1RowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fPanelPopulate = new System.Windows.Forms.Panel();
			this.fPanelGrids = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fGridFormatted)).BeginInit();
			this.fTabControl.SuspendLayout();
			this.fTabPageCell.SuspendLayout();
			this.fTabPageCol.SuspendLayout();
			this.fTabPageColHdr.SuspendLayout();
			this.fTabPageRow.SuspendLayout();
			this.fTabPageGrid.SuspendLayout();
			this.fPanelRight.SuspendLayout();
			this.fGroupBoxPupulate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownRowCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fGridNonFormatted)).BeginInit();
			this.fPanelPopulate.SuspendLayout();
			this.fPanelGrids.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGridFormatted
			// 
			this.fGridFormatted.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat3D;
			this.fGridFormatted.Header.HotTrackFlagsVisualStyle = ((EvteRio.Windows.iGridLib.iGHdrHotTrackFlags)((EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.Header | EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.AutoHideSortButton)));
			this.fGridFormatted.Header.ImageList = this.fImageListLarge;
			this.fGridFormatted.ImageList = this.fImageListLarge;
			this.fGridFormatted.Location = new System.Drawing.Point(12, 20);
			this.fGridFormatted.Name = "fGridFormatted";
			this.fGridFormatted.ScrollBarSettings.Opacity = 0.7;
			this.fGridFormatted.Size = new System.Drawing.Size(257, 170);
			this.fGridFormatted.TabIndex = 0;
			this.fGridFormatted.RequestEdit += new EvteRio.Windows.iGridLib.iGRequestEditEventHandler(this.fGridFormatted_RequestEdit);
			this.fGridFormatted.CellEllipsisButtonClick += new EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.fGridFormatted_CellEllipsisButtonClick);
			this.fGridFormatted.CurCellChanged += new EvteRio.Windows.iGridLib.iGCurCellChangedEventHandler(this.fGrid_CurCellChanged);
			// 
			// fImageListLarge
			// 
			this.fImageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageListLarge.ImageStream")));
			this.fImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.fImageListLarge.Images.SetKeyName(0, "backward.png");
			this.fImageListLarge.Images.SetKeyName(1, "calendar.png");
			this.fImageListLarge.Images.SetKeyName(2, "cut.png");
			this.fImageListLarge.Images.SetKeyName(3, "favorite_love.png");
			this.fImageListLarge.Images.SetKeyName(4, "home.png");
			this.fImageListLarge.Images.SetKeyName(5, "opened.png");
			this.fImageListLarge.Images.SetKeyName(6, "options_2.png");
			this.fImageListLarge.Images.SetKeyName(7, "pie-chart_diagram.png");
			this.fImageListLarge.Images.SetKeyName(8, "plus.png");
			this.fImageListLarge.Images.SetKeyName(9, "rss.png");
			this.fImageListLarge.Images.SetKeyName(10, "save_as.png");
			this.fImageListLarge.Images.SetKeyName(11, "unlock.png");
			// 
			// fPropertyGridCell
			// 
			this.fPropertyGridCell.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPropertyGridCell.HelpVisible = false;
			this.fPropertyGridCell.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.fPropertyGridCell.Location = new System.Drawing.Point(0, 0);
			this.fPropertyGridCell.Name = "fPropertyGridCell";
			this.fPropertyGridCell.Size = new System.Drawing.Size(304, 388);
			this.fPropertyGridCell.TabIndex = 0;
			this.fPropertyGridCell.ToolbarVisible = false;
			this.fPropertyGridCell.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.fPropertyGrid_PropertyValueChanged);
			// 
			// fTabControl
			// 
			this.fTabControl.Controls.Add(this.fTabPageCell);
			this.fTabControl.Controls.Add(this.fTabPageCol);
			this.fTabControl.Controls.Add(this.fTabPageColHdr);
			this.fTabControl.Controls.Add(this.fTabPageRow);
			this.fTabControl.Controls.Add(this.fTabPageGrid);
			this.fTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fTabControl.Location = new System.Drawing.Point(4, 8);
			this.fTabControl.Name = "fTabControl";
			this.fTabControl.SelectedIndex = 0;
			this.fTabControl.Size = new System.Drawing.Size(312, 417);
			this.fTabControl.TabIndex = 0;
			// 
			// fTabPageCell
			// 
			this.fTabPageCell.Controls.Add(this.fPropertyGridCell);
			this.fTabPageCell.Location = new System.Drawing.Point(4, 25);
			this.fTabPageCell.Name = "fTabPageCell";
			this.fTabPageCell.Size = new System.Drawing.Size(304, 388);
			this.fTabPageCell.TabIndex = 0;
			this.fTabPageCell.Text = "Cell";
			// 
			// fTabPageCol
			// 
			this.fTabPageCol.Controls.Add(this.fPropertyGridCol);
			this.fTabPageCol.Location = new System.Drawing.Point(4, 25);
			this.fTabPageCol.Name = "fTabPageCol";
			this.fTabPageCol.Size = new System.Drawing.Size(300, 408);
			this.fTabPageCol.TabIndex = 6;
			this.fTabPageCol.Text = "Column";
			// 
			// fPropertyGridCol
			// 
			this.fPropertyGridCol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPropertyGridCol.HelpVisible = false;
			this.fPropertyGridCol.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.fPropertyGridCol.Location = new System.Drawing.Point(0, 0);
			this.fPropertyGridCol.Name = "fPropertyGridCol";
			this.fPropertyGridCol.Size = new System.Drawing.Size(300, 408);
			this.fPropertyGridCol.TabIndex = 0;
			this.fPropertyGridCol.ToolbarVisible = false;
			this.fPropertyGridCol.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.fPropertyGrid_PropertyValueChanged);
			// 
			// fTabPageColHdr
			// 
			this.fTabPageColHdr.Controls.Add(this.fPropertyGridColHdr);
			this.fTabPageColHdr.Location = new System.Drawing.Point(4, 25);
			this.fTabPageColHdr.Name = "fTabPageColHdr";
			this.fTabPageColHdr.Size = new System.Drawing.Size(300, 408);
			this.fTabPageColHdr.TabIndex = 1;
			this.fTabPageColHdr.Text = "Column Header";
			// 
			// fPropertyGridColHdr
			// 
			this.fPropertyGridColHdr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPropertyGridColHdr.HelpVisible = false;
			this.fPropertyGridColHdr.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.fPropertyGridColHdr.Location = new System.Drawing.Point(0, 0);
			this.fPropertyGridColHdr.Name = "fPropertyGridColHdr";
			this.fPropertyGridColHdr.Size = new System.Drawing.Size(300, 408);
			this.fPropertyGridColHdr.TabIndex = 0;
			this.fPropertyGridColHdr.ToolbarVisible = false;
			this.fPropertyGridColHdr.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.fPropertyGrid_PropertyValueChanged);
			// 
			// fTabPageRow
			// 
			this.fTabPageRow.Controls.Add(this.fPropertyGridRow);
			this.fTabPageRow.Location = new System.Drawing.Point(4, 25);
			this.fTabPageRow.Name = "fTabPageRow";
			this.fTabPageRow.Size = new System.Drawing.Size(300, 408);
			this.fTabPageRow.TabIndex = 5;
			this.fTabPageRow.Text = "Row";
			// 
			// fPropertyGridRow
			// 
			this.fPropertyGridRow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPropertyGridRow.HelpVisible = false;
			this.fPropertyGridRow.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.fPropertyGridRow.Location = new System.Drawing.Point(0, 0);
			this.fPropertyGridRow.Name = "fPropertyGridRow";
			this.fPropertyGridRow.Size = new System.Drawing.Size(300, 408);
			this.fPropertyGridRow.TabIndex = 0;
			this.fPropertyGridRow.ToolbarVisible = false;
			this.fPropertyGridRow.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.fPropertyGrid_PropertyValueChanged);
			// 
			// fTabPageGrid
			// 
			this.fTabPageGrid.Controls.Add(this.fPropertyGridGrid);
			this.fTabPageGrid.Location = new System.Drawing.Point(4, 25);
			this.fTabPageGrid.Name = "fTabPageGrid";
			this.fTabPageGrid.Size = new System.Drawing.Size(300, 408);
			this.fTabPageGrid.TabIndex = 4;
			this.fTabPageGrid.Text = "Grid";
			// 
			// fPropertyGridGrid
			// 
			this.fPropertyGridGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPropertyGridGrid.HelpVisible = false;
			this.fPropertyGridGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.fPropertyGridGrid.Location = new System.Drawing.Point(0, 0);
			this.fPropertyGridGrid.Name = "fPropertyGridGrid";
			this.fPropertyGridGrid.Size = new System.Drawing.Size(300, 408);
			this.fPropertyGridGrid.TabIndex = 0;
			this.fPropertyGridGrid.ToolbarVisible = false;
			this.fPropertyGridGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.fPropertyGrid_PropertyValueChanged);
			// 
			// fSplitter
			// 
			this.fSplitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.fSplitter.Location = new System.Drawing.Point(493, 75);
			this.fSplitter.Name = "fSplitter";
			this.fSplitter.Size = new System.Drawing.Size(4, 433);
			this.fSplitter.TabIndex = 2;
			this.fSplitter.TabStop = false;
			// 
			// fPanelRight
			// 
			this.fPanelRight.Controls.Add(this.fTabControl);
			this.fPanelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.fPanelRight.Location = new System.Drawing.Point(497, 75);
			this.fPanelRight.Name = "fPanelRight";
			this.fPanelRight.Padding = new System.Windows.Forms.Padding(4, 8, 8, 8);
			this.fPanelRight.Size = new System.Drawing.Size(324, 433);
			this.fPanelRight.TabIndex = 1;
			// 
			// fGroupBoxPupulate
			// 
			this.fGroupBoxPupulate.Controls.Add(this.fRadioButtonFormatted);
			this.fGroupBoxPupulate.Controls.Add(this.fRadioButtonNonFormatted);
			this.fGroupBoxPupulate.Controls.Add(this.fButtonAutoHeight);
			this.fGroupBoxPupulate.Controls.Add(this.fButtonAutoWidth);
			this.fGroupBoxPupulate.Controls.Add(this.fNumericUpDownRowCount);
			this.fGroupBoxPupulate.Controls.Add(this.fButtonPopulate);
			this.fGroupBoxPupulate.Controls.Add(this.fLabelRowCount);
			this.fGroupBoxPupulate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGroupBoxPupulate.Location = new System.Drawing.Point(8, 8);
			this.fGroupBoxPupulate.Name = "fGroupBoxPupulate";
			this.fGroupBoxPupulate.Size = new System.Drawing.Size(805, 59);
			this.fGroupBoxPupulate.TabIndex = 1;
			this.fGroupBoxPupulate.TabStop = false;
			this.fGroupBoxPupulate.Text = "Populate Grid";
			// 
			// fRadioButtonFormatted
			// 
			this.fRadioButtonFormatted.Checked = true;
			this.fRadioButtonFormatted.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fRadioButtonFormatted.Location = new System.Drawing.Point(187, 26);
			this.fRadioButtonFormatted.Name = "fRadioButtonFormatted";
			this.fRadioButtonFormatted.Size = new System.Drawing.Size(93, 20);
			this.fRadioButtonFormatted.TabIndex = 2;
			this.fRadioButtonFormatted.TabStop = true;
			this.fRadioButtonFormatted.Text = "Formatted";
			// 
			// fRadioButtonNonFormatted
			// 
			this.fRadioButtonNonFormatted.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fRadioButtonNonFormatted.Location = new System.Drawing.Point(280, 26);
			this.fRadioButtonNonFormatted.Name = "fRadioButtonNonFormatted";
			this.fRadioButtonNonFormatted.Size = new System.Drawing.Size(112, 20);
			this.fRadioButtonNonFormatted.TabIndex = 3;
			this.fRadioButtonNonFormatted.Text = "Non-Formatted";
			// 
			// fButtonAutoHeight
			// 
			this.fButtonAutoHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fButtonAutoHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonAutoHeight.Location = new System.Drawing.Point(665, 20);
			this.fButtonAutoHeight.Name = "fButtonAutoHeight";
			this.fButtonAutoHeight.Size = new System.Drawing.Size(126, 30);
			this.fButtonAutoHeight.TabIndex = 6;
			this.fButtonAutoHeight.Text = "Auto Height Rows";
			this.fButtonAutoHeight.Click += new System.EventHandler(this.fButtonAutoHeight_Click);
			// 
			// fButtonAutoWidth
			// 
			this.fButtonAutoWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fButtonAutoWidth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonAutoWidth.Location = new System.Drawing.Point(534, 20);
			this.fButtonAutoWidth.Name = "fButtonAutoWidth";
			this.fButtonAutoWidth.Size = new System.Drawing.Size(126, 30);
			this.fButtonAutoWidth.TabIndex = 5;
			this.fButtonAutoWidth.Text = "Auto Width Columns";
			this.fButtonAutoWidth.Click += new System.EventHandler(this.fButtonAutoWidth_Click);
			// 
			// fNumericUpDownRowCount
			// 
			this.fNumericUpDownRowCount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.fNumericUpDownRowCount.Location = new System.Drawing.Point(103, 25);
			this.fNumericUpDownRowCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.fNumericUpDownRowCount.Name = "fNumericUpDownRowCount";
			this.fNumericUpDownRowCount.Size = new System.Drawing.Size(75, 23);
			this.fNumericUpDownRowCount.TabIndex = 1;
			this.fNumericUpDownRowCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// fButtonPopulate
			// 
			this.fButtonPopulate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonPopulate.Location = new System.Drawing.Point(392, 20);
			this.fButtonPopulate.Name = "fButtonPopulate";
			this.fButtonPopulate.Size = new System.Drawing.Size(103, 30);
			this.fButtonPopulate.TabIndex = 4;
			this.fButtonPopulate.Text = "Populate";
			this.fButtonPopulate.Click += new System.EventHandler(this.fButtonPopulate_Click);
			// 
			// fLabelRowCount
			// 
			this.fLabelRowCount.AutoSize = true;
			this.fLabelRowCount.Location = new System.Drawing.Point(19, 27);
			this.fLabelRowCount.Name = "fLabelRowCount";
			this.fLabelRowCount.Size = new System.Drawing.Size(75, 16);
			this.fLabelRowCount.TabIndex = 0;
			this.fLabelRowCount.Text = "Row Count:";
			this.fLabelRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fImageListSmall
			// 
			this.fImageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageListSmall.ImageStream")));
			this.fImageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.fImageListSmall.Images.SetKeyName(0, "Chart-Bar-Big-icon.png");
			this.fImageListSmall.Images.SetKeyName(1, "Chart-Pie-icon.png");
			this.fImageListSmall.Images.SetKeyName(2, "Checkmark-icon.png");
			this.fImageListSmall.Images.SetKeyName(3, "Clipboard-Empty-icon.png");
			this.fImageListSmall.Images.SetKeyName(4, "Fav-icon.png");
			this.fImageListSmall.Images.SetKeyName(5, "Folder-Empty-icon.png");
			this.fImageListSmall.Images.SetKeyName(6, "Info-icon.png");
			this.fImageListSmall.Images.SetKeyName(7, "Mail-Gmail-icon.png");
			this.fImageListSmall.Images.SetKeyName(8, "User-2-icon.png");
			this.fImageListSmall.Images.SetKeyName(9, "Valid-icon.png");
			this.fImageListSmall.Images.SetKeyName(10, "Warning-2-icon.png");
			this.fImageListSmall.Images.SetKeyName(11, "Windows-icon.png");
			// 
			// fDropDownList
			// 
			this.fDropDownList.ImageList = this.fImageListLarge;
			iGDropDownListItem1.ImageIndex = 0;
			iGDropDownListItem1.Value = "Value1";
			iGDropDownListItem2.ImageIndex = 1;
			iGDropDownListItem2.Value = "Value2";
			iGDropDownListItem3.ImageIndex = 2;
			iGDropDownListItem3.Value = "Value3";
			iGDropDownListItem4.ImageIndex = 3;
			iGDropDownListItem4.Value = "Value4";
			this.fDropDownList.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
            iGDropDownListItem1,
            iGDropDownListItem2,
            iGDropDownListItem3,
            iGDropDownListItem4});
			// 
			// fGridNonFormatted
			// 
			this.fGridNonFormatted.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat3D;
			this.fGridNonFormatted.Header.ImageList = this.fImageListLarge;
			this.fGridNonFormatted.ImageList = this.fImageListLarge;
			this.fGridNonFormatted.Location = new System.Drawing.Point(12, 222);
			this.fGridNonFormatted.Name = "fGridNonFormatted";
			this.fGridNonFormatted.Size = new System.Drawing.Size(257, 170);
			this.fGridNonFormatted.TabIndex = 0;
			this.fGridNonFormatted.Visible = false;
			this.fGridNonFormatted.CurCellChanged += new EvteRio.Windows.iGridLib.iGCurCellChangedEventHandler(this.fGrid_CurCellChanged);
			// 
			// fPanelPopulate
			// 
			this.fPanelPopulate.Controls.Add(this.fGroupBoxPupulate);
			this.fPanelPopulate.Dock = System.Windows.Forms.DockStyle.Top;
			this.fPanelPopulate.Location = new System.Drawing.Point(0, 0);
			this.fPanelPopulate.Name = "fPanelPopulate";
			this.fPanelPopulate.Padding = new System.Windows.Forms.Padding(8);
			this.fPanelPopulate.Size = new System.Drawing.Size(821, 75);
			this.fPanelPopulate.TabIndex = 2;
			// 
			// fPanelGrids
			// 
			this.fPanelGrids.Controls.Add(this.fGridNonFormatted);
			this.fPanelGrids.Controls.Add(this.fGridFormatted);
			this.fPanelGrids.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrids.Location = new System.Drawing.Point(0, 75);
			this.fPanelGrids.Name = "fPanelGrids";
			this.fPanelGrids.Padding = new System.Windows.Forms.Padding(8);
			this.fPanelGrids.Size = new System.Drawing.Size(493, 433);
			this.fPanelGrids.TabIndex = 3;
			// 
			// FormCellColRowProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(821, 508);
			this.Controls.Add(this.fPanelGrids);
			this.Controls.Add(this.fSplitter);
			this.Controls.Add(this.fPanelRight);
			this.Controls.Add(this.fPanelPopulate);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MinimumSize = new System.Drawing.Size(800, 306);
			this.Name = "FormCellColRowProperties";
			this.Text = "Cell, Column, and Row Properties";
			this.Load += new System.EventHandler(this.FormCellProperties_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGridFormatted)).EndInit();
			this.fTabControl.ResumeLayout(false);
			this.fTabPageCell.ResumeLayout(false);
			this.fTabPageCol.ResumeLayout(false);
			this.fTabPageColHdr.ResumeLayout(false);
			this.fTabPageRow.ResumeLayout(false);
			this.fTabPageGrid.ResumeLayout(false);
			this.fPanelRight.ResumeLayout(false);
			this.fGroupBoxPupulate.ResumeLayout(false);
			this.fGroupBoxPupulate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fNumericUpDownRowCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fGridNonFormatted)).EndInit();
			this.fPanelPopulate.ResumeLayout(false);
			this.fPanelGrids.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
