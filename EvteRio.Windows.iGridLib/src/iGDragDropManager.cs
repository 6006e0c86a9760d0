using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Lets the user drag the selected rows of the grids it manages with the mouse (the grids use
	/// <see cref="iGPressedMouseMoveMode.Drag"/>) and drop them into another managed grid or, when
	/// <see cref="AllowMoveWithinOneGrid"/> is on, into the same grid. The rows are moved, or
	/// copied while CTRL is held (or always when only <see cref="AllowCopy"/> is on). Uses Windows
	/// Forms drag-and-drop: the drag data holds the source grid under the format
	/// typeof(iGrid).FullName, and its selected rows are the rows dragged.
	/// </summary>
	public class iGDragDropManager
	{
		/// <summary>The keyboard-state bit of the CTRL key in DragEventArgs.KeyState.</summary>
		private const int cCtrlKeyState = 8;

		private bool fAllowInsert = true;
		private bool fAllowMoveWithinOneGrid;
		private bool fAllowMove = true;
		private bool fAllowCopy = true;

		/// <summary>The grids whose rows can be dragged and the grids that accept drops.</summary>
		private readonly List<iGrid> fSourceGrids = new List<iGrid>();
		private readonly List<iGrid> fTargetGrids = new List<iGrid>();

		/// <summary>
		/// The format under which the drag data holds the source grid; the dragged rows are the
		/// grid's selected rows.
		/// </summary>
		private static readonly string cDataFormat = typeof(iGrid).FullName;

		/// <summary>The grid whose rows this manager drags, while its drag runs.</summary>
		private iGrid fDragSource;

		/// <summary>The grid that shows the insertion mark, and the mark's y-coordinate there.</summary>
		private iGrid fMarkGrid;
		private int fMarkY;

		/// <summary>
		/// Whether dropped rows land where they are dropped; when off they are added at the end of
		/// the grid.
		/// </summary>
		public bool AllowInsert
		{
			get { return fAllowInsert; }
			set { fAllowInsert = value; }
		}

		/// <summary>Whether rows can be dropped into the grid they are dragged from.</summary>
		public bool AllowMoveWithinOneGrid
		{
			get { return fAllowMoveWithinOneGrid; }
			set { fAllowMoveWithinOneGrid = value; }
		}

		/// <summary>Whether dragged rows can be moved.</summary>
		public bool AllowMove
		{
			get { return fAllowMove; }
			set { fAllowMove = value; }
		}

		/// <summary>
		/// Whether dragged rows can be copied (while CTRL is held, or always when moving is off).
		/// </summary>
		public bool AllowCopy
		{
			get { return fAllowCopy; }
			set { fAllowCopy = value; }
		}

		/// <summary>
		/// Makes the manager handle the grid: its selected rows can be dragged when
		/// <paramref name="allowDrag"/> is true, and it accepts dropped rows when
		/// <paramref name="allowDrop"/> is true. Calling it again for a grid replaces its settings.
		/// </summary>
		public void Manage(iGrid grid, bool allowDrag, bool allowDrop)
		{
			if (grid == null)
				throw new ArgumentNullException("grid");

			if (fSourceGrids.Remove(grid))
				grid.StartDragCell -= Grid_StartDragCell;
			if (fTargetGrids.Remove(grid))
			{
				grid.DragOver -= Grid_DragOver;
				grid.DragDrop -= Grid_DragDrop;
				grid.DragLeave -= Grid_DragLeave;
				grid.PostPaint -= Grid_PostPaint;
			}

			if (allowDrag)
			{
				fSourceGrids.Add(grid);
				grid.StartDragCell += Grid_StartDragCell;
			}
			if (allowDrop)
			{
				fTargetGrids.Add(grid);
				grid.AllowDrop = true;
				grid.DragOver += Grid_DragOver;
				grid.DragDrop += Grid_DragDrop;
				grid.DragLeave += Grid_DragLeave;
				grid.PostPaint += Grid_PostPaint;
			}
			else
				grid.AllowDrop = false;
		}

		#region Drag source

		private void Grid_StartDragCell(object sender, iGStartDragCellEventArgs e)
		{
			if (!fAllowMove && !fAllowCopy || e.Button != MouseButtons.Left)
				return;
			iGrid grid = (iGrid)sender;
			if (grid.SelectedRows.Count == 0)
				return;

			DragDropEffects allowedEffects = DragDropEffects.None;
			if (fAllowMove)
				allowedEffects |= DragDropEffects.Move;
			if (fAllowCopy)
				allowedEffects |= DragDropEffects.Copy;

			fDragSource = grid;
			try
			{
				grid.DoDragDrop(new DataObject(cDataFormat, grid), allowedEffects);
			}
			finally
			{
				fDragSource = null;
				SetInsertionMark(null, 0);
				// The drag loop took the mouse release; the grid must not go on as if the button
				// were still pressed.
				grid.EmptyMouse();
			}
		}

		private static int[] GetSelectedRowIndices(iGrid grid)
		{
			List<int> rowIndices = new List<int>();
			foreach (iGRow row in grid.SelectedRows)
				rowIndices.Add(row.Index);
			rowIndices.Sort();
			return rowIndices.ToArray();
		}

		#endregion

		#region Drop target

		private void Grid_DragOver(object sender, DragEventArgs e)
		{
			iGrid grid = (iGrid)sender;
			iGrid source = GetDragSource(e.Data);
			e.Effect = source == null ? DragDropEffects.None : GetDropEffect(source, grid, e.KeyState) & e.AllowedEffect;
			if (e.Effect == DragDropEffects.None || !fAllowInsert)
			{
				SetInsertionMark(null, 0);
				return;
			}
			int markY;
			GetInsertIndex(grid, grid.PointToClient(new Point(e.X, e.Y)), out markY);
			SetInsertionMark(grid, markY);
		}

		private void Grid_DragLeave(object sender, EventArgs e)
		{
			SetInsertionMark(null, 0);
		}

		private void Grid_DragDrop(object sender, DragEventArgs e)
		{
			SetInsertionMark(null, 0);
			iGrid grid = (iGrid)sender;
			iGrid source = GetDragSource(e.Data);
			if (source == null)
				return;
			int[] rowIndices = GetSelectedRowIndices(source);
			DragDropEffects effect = GetDropEffect(source, grid, e.KeyState) & e.AllowedEffect;
			if (rowIndices.Length == 0)
				effect = DragDropEffects.None;
			if (effect == DragDropEffects.None)
				return;
			int insertIndex = grid.Rows.Count;
			if (fAllowInsert)
			{
				int markY;
				insertIndex = GetInsertIndex(grid, grid.PointToClient(new Point(e.X, e.Y)), out markY);
			}
			e.Effect = effect;
			DropRows(source, rowIndices, grid, insertIndex, effect == DragDropEffects.Move);
		}

		/// <summary>
		/// The source grid carried by the data when it is a grid whose rows this manager lets drag;
		/// null for any other data.
		/// </summary>
		private iGrid GetDragSource(IDataObject data)
		{
			iGrid source = null;
			if (data != null && data.GetDataPresent(cDataFormat))
				source = data.GetData(cDataFormat) as iGrid;
			// A drag loop may hand over a copy of the data object; the grid of the running drag is
			// the one meant then.
			if (source == null)
				source = fDragSource;
			if (source == null || !fSourceGrids.Contains(source))
				return null;
			return source;
		}

		/// <summary>
		/// Copy when copying is allowed and CTRL is held or moving is off; otherwise move when it is
		/// allowed. Nothing is dropped into the source grid unless AllowMoveWithinOneGrid is on.
		/// </summary>
		private DragDropEffects GetDropEffect(iGrid source, iGrid target, int keyState)
		{
			if (source == target && !fAllowMoveWithinOneGrid)
				return DragDropEffects.None;
			// Mono's X11 drag loop leaves the key state out, so the keyboard is asked as well.
			bool ctrl = (keyState & cCtrlKeyState) != 0 || (Control.ModifierKeys & Keys.Control) != 0;
			if (fAllowCopy && (ctrl || !fAllowMove))
				return DragDropEffects.Copy;
			if (fAllowMove)
				return DragDropEffects.Move;
			return DragDropEffects.None;
		}

		/// <summary>
		/// The index before which rows dropped at the point (client coordinates) are inserted: before
		/// the row under the point when the point is in its upper half, after it otherwise, and at
		/// the end below the last row. markY is the y-coordinate of that gap.
		/// </summary>
		private static int GetInsertIndex(iGrid grid, Point pt, out int markY)
		{
			int rowIndex, rowY, rowHeight;
			if (grid.GetRowFromY(pt.Y, out rowIndex, out rowY, out rowHeight))
			{
				if (pt.Y < rowY + rowHeight / 2)
				{
					markY = rowY;
					return rowIndex;
				}
				markY = rowY + rowHeight;
				return rowIndex + 1;
			}
			markY = GetRowsBottom(grid);
			return grid.Rows.Count;
		}

		/// <summary>The y-coordinate below the last visible row (the top of the cells when there is none).</summary>
		private static int GetRowsBottom(iGrid grid)
		{
			int top = grid.GetEffectiveBorderWidth() + grid.GetHeaderAreaHeight();
			int bottom = top;
			int rowIndex, rowY, rowHeight;
			for (int y = top; grid.GetRowFromY(y, out rowIndex, out rowY, out rowHeight) && rowHeight > 0; y = rowY + rowHeight)
				bottom = rowY + rowHeight;
			return bottom;
		}

		/// <summary>
		/// Puts the rows of the source grid (indices ascending) into the target grid before
		/// insertIndex, as copies, and removes them from the source when moving. The dropped rows
		/// become the selection of the target grid.
		/// </summary>
		internal void DropRows(iGrid source, int[] rowIndices, iGrid target, int insertIndex, bool move)
		{
			int colCount = Math.Min(source.Cols.Count, target.Cols.Count);
			object[][] values = new object[rowIndices.Length][];
			object[][] auxValues = new object[rowIndices.Length][];
			int[][] imageIndices = new int[rowIndices.Length][];
			for (int i = 0; i < rowIndices.Length; i++)
			{
				values[i] = new object[colCount];
				auxValues[i] = new object[colCount];
				imageIndices[i] = new int[colCount];
				for (int colIndex = 0; colIndex < colCount; colIndex++)
				{
					iGCell cell = source.Cells[rowIndices[i], colIndex];
					values[i][colIndex] = cell.Value;
					auxValues[i][colIndex] = cell.AuxValue;
					imageIndices[i][colIndex] = cell.ImageIndex;
				}
			}

			source.BeginUpdate();
			if (target != source)
				target.BeginUpdate();
			try
			{
				if (move)
				{
					// From the last row up, so the indices of the rows still to remove stay valid;
					// rows removed above the insertion point move it up.
					for (int i = rowIndices.Length - 1; i >= 0; i--)
					{
						source.Rows.RemoveAt(rowIndices[i]);
						if (source == target && rowIndices[i] < insertIndex)
							insertIndex--;
					}
				}

				target.Rows.InsertRange(insertIndex, rowIndices.Length);
				for (int i = 0; i < rowIndices.Length; i++)
				{
					for (int colIndex = 0; colIndex < colCount; colIndex++)
					{
						iGCell cell = target.Cells[insertIndex + i, colIndex];
						cell.Value = values[i][colIndex];
						cell.AuxValue = auxValues[i][colIndex];
						cell.ImageIndex = imageIndices[i][colIndex];
					}
				}

				target.PerformAction(iGActions.DeselectAllRows);
				target.CurRow = target.Rows[insertIndex];
				for (int i = 0; i < rowIndices.Length; i++)
					target.Rows[insertIndex + i].Selected = true;
			}
			finally
			{
				if (target != source)
					target.EndUpdate();
				source.EndUpdate();
			}
		}

		#endregion

		#region Insertion mark

		private void SetInsertionMark(iGrid grid, int y)
		{
			if (fMarkGrid == grid && fMarkY == y)
				return;
			if (fMarkGrid != null)
				fMarkGrid.Invalidate();
			fMarkGrid = grid;
			fMarkY = y;
			if (fMarkGrid != null)
				fMarkGrid.Invalidate();
		}

		private void Grid_PostPaint(object sender, iGCustomDrawControlEventArgs e)
		{
			if (sender != fMarkGrid)
				return;
			iGrid grid = (iGrid)sender;
			Rectangle client = grid.ClientRectangle;
			using (Pen pen = new Pen(SystemColors.HotTrack, 2))
				e.Graphics.DrawLine(pen, client.Left, fMarkY, client.Right, fMarkY);
		}

		#endregion
	}
}
