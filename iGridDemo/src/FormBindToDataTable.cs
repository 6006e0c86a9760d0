using System;
using System.Data;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// This example shows how to bind iGrid to DataTable and edit cells using iGrid cell editors.
	/// </summary>
	public class FormBindToDataTable : System.Windows.Forms.Form
	{
		private DataSet fDataSet;
		private System.ComponentModel.IContainer components;

		private iGrid fGrid;

		public FormBindToDataTable()
		{
			InitializeComponent();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			fGrid.BeginUpdate();

			try
			{
				LoadData();

				// With no columns, the row 0 setup below cannot work. The return still runs
				// EndUpdate in the finally block.
				if(fGrid.Cols.Count == 0)
					return;

				// Freezes the row inserted at index 0, so the "add a new row" line stays on top
				// while scrolling.
				fGrid.FrozenArea.RowCount = 1;
				fGrid.FrozenArea.RowsEdge.Width = 3;

				// center text in the row text column
				fGrid.RowTextCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;

				// prevent printing of the 0.row
				fGrid.Tag = "PRINT_SKIP_FIRST_ROW";

				// create a new row
				iGRow row = fGrid.Rows.Insert(0);

				// Row 0 is an AutoGroupRow while idle and Normal only while a new record is being
				// edited. IsEditingEmptyRow depends on this.
				row.Type = iGRowType.AutoGroupRow;

				// create an "enter new row" on the 0.row
				row.RowTextCell.Value = "Click here to add a new row";

				// add the new row symbol "*" in the 0.row
				row.Cells[0].Value = '*';

				// center text in the 0.column of the 0.row
				row.Cells[0].TextAlign = iGContentAlignment.MiddleCenter;

				// adjust the row height
				row.AutoHeight();

				// silently handle invalid value
				fGrid.SilentValidation = true;

				fGrid.SortObject.Add("id");

				fGrid.Sort();

				fGrid.Cols.AutoWidth();
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		/// <summary>
		/// Saves the whole DataSet, including rows added through row 0 and rows marked deleted by
		/// RemoveRow.
		/// </summary>
		private void Form1_Closed(object sender, EventArgs e)
		{
			SaveData();
		}

		private void fGrid_CellMouseDown(object sender, iGCellMouseDownEventArgs e)
		{
			if(e.RowIndex == 0)
			{
				if(!IsEditingEmptyRow())
				{
					// FromX maps the click position to the column under the mouse, so editing
					// starts in the clicked cell.
					int colIndex = fGrid.Cols.FromX(e.MousePos.X).Index;

					// start editing the 'emptyRow'
					StartEditEmptyRow(colIndex);

					// prevent iGrid from entering edit mode of 'emptyRow'
					e.DoDefault = false;
				}
			}
		}

		private void fGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if(fGrid.CurCell == null) 
			    return; 

			if(fGrid.CurCell.RowIndex != 0)
			{
			// a regular row

				if(e.KeyCode == Keys.Delete)
				{
					// remove the row
					int prevRowIndex = fGrid.CurCell.RowIndex;

					int prevColIndex = fGrid.CurCell.ColIndex;

					// remove the row that has the current cell
					RemoveRow(prevRowIndex);

					// If a row now sits at the old index, it is the one after the removed row.
					// Otherwise the last row was removed. Example: with rows 0 to 4, removing row
					// 4 leaves 4 rows, so the current cell moves to row 3.
					if(prevRowIndex < fGrid.Rows.Count)
					{
						// move current cell to the next after the removed row
						fGrid.SetCurCell(prevRowIndex, prevColIndex);
					}
					else if(prevRowIndex > 0)
					{
						// move current cell to the previous before the removed row
						fGrid.SetCurCell(prevRowIndex - 1, prevColIndex);
					}

                    e.Handled = true;
				}

				return;
			}

		// the 'emptyRow'

			if(e.KeyCode == Keys.Escape)
			{
				// Outside edit mode, Escape on row 0 is left to the grid.
				if(IsEditingEmptyRow())
				{
					// stop editing the 'emptyRow' and
					// discard the editing value
					CancelEditEmptyRow();

					// move the current cell away from 'emptyRow'
					fGrid.SetCurCell(0, -1);

                    e.Handled = true;
				}

				return;
			}

			if(e.KeyCode == Keys.Return)
			{
				if(IsEditingEmptyRow())
				{
					// stop editing the 'emptyRow' for creating a new row and
					// for ensuring that the new row is visible

					CommitEditEmptyRow(true);
				}
				else
				{
					// Column 0 is mapped by StartEditEmptyRow to the first column after the row
					// index column.
					StartEditEmptyRow(0);
				}

				e.Handled = true;
			}
		}

		private void fGrid_CurCellChangeRequest(object sender, iGCurCellChangeRequestEventArgs e)
		{
			if(IsEditingEmptyRow())
			{
				if(e.RowIndex != 0)
				{
					// Stop editing the 'emptyRow' for creating a new row and
					// for ensuring that the new row is visible.

					// e.DoDefault prevents iGrid from actually changing the current cell.
                    CommitEditEmptyRow(true);
                    e.DoDefault = false; 
				}
			}
		}

		private void SaveData()
		{
			DemoTools.SaveSampleDataSet(fDataSet);
		}

		private void LoadData()
		{
			// loading iGrid content from the default sample data
			fDataSet = DemoTools.GetSampleDataSet();

			fGrid.FillWithData(fDataSet.Tables[0]);

			// ReadOnly
			fGrid.Cols["id"].CellStyle.ReadOnly = iGBool.True;		// "id" column is ReadOnly

			// IncludeInSelect
			fGrid.Cols["id"].IncludeInSelect = false;				// "id" column is not included for cell-range copy/paste

			// EmptyStringAs
			fGrid.Cols["debt"].CellStyle.EmptyStringAs = iGEmptyStringAs.Zero;		// empty 'debt' cells are stored as 0

			// Must run before row 0 is inserted and before sorting, while grid row i still matches
			// table row i.
			for(int i = 0; i < fGrid.Rows.Count; i++)
			{
				// keep the underlining DataRow as row Tag for synchronization
				fGrid.Rows[i].Tag = fDataSet.Tables[0].Rows[i];
			}
		}

		private void fGrid_BeforeCommitEdit(object sender, iGBeforeCommitEditEventArgs e)
		{
			// checking returned exception from validation
			try
			{
				// validation failed
				if(e.Exception != null)
				{
					// display the underlining exception
					MessageBox.Show(e.Exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

					// cancel editing
					e.Result = iGEditResult.Cancel;

					return;
				}

				iGCol col = fGrid.Cols[e.ColIndex];

				// For row 0 this is the detached NewRow, so edited values collect there until
				// commit. If Tag is not a DataRow, row is null and the write throws. The catch
				// reports it and cancels the edit. A value of the wrong type for the column is
				// handled the same way.
				DataRow row = fGrid.Rows[e.RowIndex].Tag as DataRow;

				// update the DataRow 
				row[col.Key] = e.NewValue;

				if(e.RowIndex != 0)
				{
					// always remove Sorted Columns when updating the underlining DataRow
					// If Sorted Columns are not removed the updated Row may not be visible
					// after the commit and thus row.Visible will not return the expected value
					// and screen update will not be as expected.
					if(col.SortIndex >= 0)
						fGrid.SortObject.Clear();
				}
			}
			catch(Exception ex)
			{
				// display the underlining exception
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// cancel editing
				e.Result = iGEditResult.Cancel;
			}
		}

		private void StartEditEmptyRow(int colIndex)
		{
			if(colIndex == 0)
			{
				// Column 0 holds the "*" marker, so editing starts in the column displayed second.
				int order = fGrid.Cols.FromOrder(1).Index;

				colIndex = order; // set colIndex to the first visible column after the row index column
			}

			// building 'emptyRow'
			fGrid.Rows[0].Type = iGRowType.Normal;

			// Resets every cell except the "*" marker to its column default, so each new record
			// starts empty.
			foreach(iGCell cell in fGrid.Rows[0].Cells)
			{
				if(cell.ColIndex != 0)
				{
					// clearing cell value
					cell.Value = cell.Col.DefaultCellValue;

					if(cell.ColIndex == colIndex)
					{
						// move current cell to 'emptyRow'
						fGrid.SetCurCell(0, colIndex);
					}
				}
			}

			// start editing a new DataRow
			fGrid.Rows[0].Tag = fDataSet.Tables[0].NewRow();

			// start editing 'emptyRow'
			fGrid.RequestEditCurCell();
		}

		private void CancelEditEmptyRow()
		{
			// convert back from 'emptyRow' to a regular AutoGroupRow
			fGrid.Rows[0].Type = iGRowType.AutoGroupRow;

			// stop editing the DataRow
			fGrid.Rows[0].Tag = null;
		}

		/// <summary>
		/// Tag must be read before it is cleared. Values are copied from row 0 before it turns back
		/// into an AutoGroupRow. The new grid row is appended at the end rather than at its sorted
		/// position, which is why the sort is cleared afterwards.
		/// </summary>
		private void CommitEditEmptyRow(bool ensureVisibleNewRow)
		{
			// remember the DataRow, including editing values, before committing edit in the 'emptyRow'
			DataRow row = fGrid.Rows[0].Tag as DataRow;

			// update DataTable by adding the new DataRow to DataRowCollection
			fDataSet.Tables[0].Rows.Add(row);

			// stop editing the DataRow
			fGrid.Rows[0].Tag = null;

			// add a new iGrid row and associate it with the new DataRow
			iGRow iGridRow = fGrid.Rows.Add();

			// This also copies row 0's id cell. It is overwritten below with the key held by the
			// DataRow.
			foreach(iGCell cell in fGrid.Rows[0].Cells)
			{
				// copy editing value to the new cells
				iGridRow.Cells[cell.ColIndex].Value = cell.Value;
			}

			iGridRow.Tag = row;

			// set DataRow primary key value
			iGridRow.Cells["id"].Value = row["id"];

			if(ensureVisibleNewRow)
			{
				// ensure new row is visible
				fGrid.SetCurRow(iGridRow.Index);
			}

			// clear the sorting
			fGrid.SortObject.Clear();

			// convert back from 'emptyRow' to a regular AutoGroupRow
			fGrid.Rows[0].Type = iGRowType.AutoGroupRow;
		}

		/// <summary>
		/// Relies on row 0 being Normal only between StartEditEmptyRow and a commit or cancel.
		/// </summary>
		private bool IsEditingEmptyRow()
		{
			// returns if the 'emptyRow' is in edit mode
			return fGrid.Rows[0].Type == iGRowType.Normal;
		}

		/// <summary>
		/// DataRow.Delete marks an existing row as deleted so the save can apply it. A row added
		/// this session is removed from the table instead. The grid row must be removed separately.
		/// </summary>
		private void RemoveRow(int rowIndex)
		{
			// remove a row
			((DataRow)fGrid.Rows[rowIndex].Tag).Delete();

			// remove the corresponding iGrid row
			fGrid.Rows.RemoveAt(rowIndex);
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
            this.fGrid.DefaultAutoGroupRow.Height = 18;
            this.fGrid.DefaultRow.Height = 18;
            this.fGrid.DefaultRow.NormalCellHeight = 18;
            this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fGrid.Location = new System.Drawing.Point(0, 0);
            this.fGrid.Name = "fGrid";
            this.fGrid.Size = new System.Drawing.Size(827, 446);
            this.fGrid.TabIndex = 0;
            this.fGrid.BeforeCommitEdit += new EvteRio.Windows.iGridLib.iGBeforeCommitEditEventHandler(this.fGrid_BeforeCommitEdit);
            this.fGrid.CellMouseDown += new EvteRio.Windows.iGridLib.iGCellMouseDownEventHandler(this.fGrid_CellMouseDown);
            this.fGrid.CurCellChangeRequest += new EvteRio.Windows.iGridLib.iGCurCellChangeRequestEventHandler(this.fGrid_CurCellChangeRequest);
            this.fGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fGrid_KeyDown);
            // 
            // FormBindToDataTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 446);
            this.Controls.Add(this.fGrid);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormBindToDataTable";
            this.Text = "Bind to DataTable";
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
