/*
 * Tests row drag-and-drop through iGDragDropManager. Each test puts one or two grids on a shown
 * form, gives them to the manager and selects rows. It then calls DropGrid.Drop on the target,
 * which raises DragOver and then DragDrop as the drag loop would. The results are read back from
 * column 0's values, the returned effect and the target's selection. The manager's Allow* flags
 * are changed between drops to show how each one changes the outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Rows dragged between two grids and within one grid through iGDragDropManager, as the Row
	/// Drag-and-Drop sample sets it up. The drop is raised on the target grid with the data and
	/// DragEventArgs the drag loop would hand it.
	/// </summary>
	public class DragDropTests
	{
		/// <summary>
		/// The KeyState bit that is set while CTRL is held; a key state of 0 means no modifier key.
		/// </summary>
		const int CtrlKeyState = 8;

		/// <summary>A grid whose drag events a test can raise, as the drag loop does.</summary>
		class DropGrid : iGrid
		{
			/// <summary>
			/// Drop returns the effect that DragOver chose. DragDrop is raised only when that
			/// effect is not None, so a refused drop leaves both grids untouched.
			/// </summary>
			public DragDropEffects Drop(iGrid source, Point clientPoint, int keyState)
			{
				// The data format is iGrid's full type name and the payload is the source grid
				// itself.
				DataObject data = new DataObject(typeof(iGrid).FullName, source);
				// DragEventArgs carries screen coordinates, so the client point is converted
				// first.
				Point screen = PointToScreen(clientPoint);
				DragEventArgs over = new DragEventArgs(data, keyState, screen.X, screen.Y,
					DragDropEffects.Move | DragDropEffects.Copy, DragDropEffects.None);
				OnDragOver(over);
				// Without this check, a drop that DragOver refused would still reach OnDragDrop.
				if (over.Effect != DragDropEffects.None)
				{
					DragEventArgs drop = new DragEventArgs(data, keyState, screen.X, screen.Y,
						DragDropEffects.Move | DragDropEffects.Copy, over.Effect);
					OnDragDrop(drop);
				}
				return over.Effect;
			}
		}

		/// <summary>
		/// Column 1 holds each row's original index. For example, "r3" carries 3, so a moved row
		/// can be traced after the drop. RowMode with MultiExtended lets whole rows be selected,
		/// several at a time.
		/// </summary>
		static DropGrid NewGrid(Form form, params string[] values)
		{
			DropGrid grid = new DropGrid();
			grid.Dock = DockStyle.Left;
			grid.Width = 200;
			form.Controls.Add(grid);
			grid.SelectionMode = iGSelectionMode.MultiExtended;
			grid.RowMode = true;
			grid.PressedMouseMoveMode = iGPressedMouseMoveMode.Drag;
			grid.Cols.AddRange(2);
			grid.Rows.AddRange(values.Length);
			for (int i = 0; i < values.Length; i++)
			{
				grid.Cells[i, 0].Value = values[i];
				grid.Cells[i, 1].Value = i;
			}
			return grid;
		}

		static string[] Values(iGrid grid)
		{
			string[] values = new string[grid.Rows.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = (string)grid.Cells[i, 0].Value;
			return values;
		}

		static void Select(iGrid grid, params int[] rowIndices)
		{
			// Earlier selections are cleared so that only the listed rows take part in the next
			// drop.
			grid.PerformAction(iGActions.DeselectAllRows);
			foreach (int rowIndex in rowIndices)
				grid.Rows[rowIndex].Selected = true;
		}

		/// <summary>A point in the upper half of the row: the drop lands before it.</summary>
		static Point UpperHalf(iGrid grid, int rowIndex)
		{
			Rectangle bounds = grid.Cells[rowIndex, 0].GetBounds(false);
			// A point 2 pixels below the cell's top edge, so it falls in the upper half of any row
			// taller than 4 pixels.
			return new Point(bounds.X + 5, bounds.Y + 2);
		}

		[Fact]
		public void SelectedRowsDroppedOnTheOtherGridAreMovedWhereTheyAreDropped()
		{
			using (Form form = new Form())
			{
				DropGrid grid1 = NewGrid(form, "r0", "r1", "r2", "r3", "r4");
				DropGrid grid2 = NewGrid(form, "a", "b");
				form.Show();
				iGDragDropManager manager = new iGDragDropManager();
				manager.Manage(grid1, true, true);
				manager.Manage(grid2, true, true);

				Select(grid1, 1, 3);
				// With no key held, the drop moves the rows. r1 and r3 go before "b", so grid2
				// becomes a, r1, r3, b and grid1 loses them.
				Assert.Equal(DragDropEffects.Move, grid2.Drop(grid1, UpperHalf(grid2, 1), 0));

				Assert.Equal(new[] { "r0", "r2", "r4" }, Values(grid1));
				Assert.Equal(new[] { "a", "r1", "r3", "b" }, Values(grid2));
				// grid2's row 2 is r3, which still carries its original index 3 in column 1.
				Assert.Equal(3, grid2.Cells[2, 1].Value);
				Assert.Equal(2, grid2.SelectedRows.Count);
				// The dropped rows stay selected, starting at the insertion index 1.
				Assert.Equal(1, grid2.SelectedRows[0].Index);
			}
		}

		[Fact]
		public void CtrlOrMoveOffCopiesRowsAndWithoutInsertTheyGoToTheEnd()
		{
			using (Form form = new Form())
			{
				DropGrid grid1 = NewGrid(form, "r0", "r1", "r2");
				DropGrid grid2 = NewGrid(form, "a", "b");
				form.Show();
				iGDragDropManager manager = new iGDragDropManager();
				manager.Manage(grid1, true, true);
				manager.Manage(grid2, true, true);
				// With insert off, the drop point's row is ignored and dropped rows are appended.
				manager.AllowInsert = false;

				Select(grid1, 0);
				// The CTRL bit turns the drop into a copy, so grid1 keeps r0.
				Assert.Equal(DragDropEffects.Copy, grid2.Drop(grid1, UpperHalf(grid2, 0), CtrlKeyState));
				Assert.Equal(new[] { "r0", "r1", "r2" }, Values(grid1));
				Assert.Equal(new[] { "a", "b", "r0" }, Values(grid2));

				// With moving off, a drop without CTRL copies as well.
				manager.AllowMove = false;
				Select(grid1, 2);
				Assert.Equal(DragDropEffects.Copy, grid2.Drop(grid1, UpperHalf(grid2, 0), 0));
				Assert.Equal(new[] { "r0", "r1", "r2" }, Values(grid1));
				Assert.Equal(new[] { "a", "b", "r0", "r2" }, Values(grid2));

				// With copying off too, nothing is dropped.
				manager.AllowCopy = false;
				// With both moving and copying off, DragOver returns None and no DragDrop is
				// raised.
				Assert.Equal(DragDropEffects.None, grid2.Drop(grid1, UpperHalf(grid2, 0), CtrlKeyState));
				Assert.Equal(4, grid2.Rows.Count);
			}
		}

		[Fact]
		public void DropWithinOneGridIsRefusedUnlessAllowedAndThenReordersRows()
		{
			using (Form form = new Form())
			{
				DropGrid grid1 = NewGrid(form, "r0", "r1", "r2", "r3", "r4");
				form.Show();
				iGDragDropManager manager = new iGDragDropManager();
				manager.Manage(grid1, true, true);

				Select(grid1, 0, 1);
				// By default, a drop onto the grid the rows came from is refused.
				Assert.Equal(DragDropEffects.None, grid1.Drop(grid1, UpperHalf(grid1, 4), 0));
				Assert.Equal(new[] { "r0", "r1", "r2", "r3", "r4" }, Values(grid1));

				manager.AllowMoveWithinOneGrid = true;
				Assert.Equal(DragDropEffects.Move, grid1.Drop(grid1, UpperHalf(grid1, 4), 0));
				// Trace: taking r0 and r1 out leaves r2, r3, r4; inserting them before r4 gives
				// r2, r3, r0, r1, r4.
				Assert.Equal(new[] { "r2", "r3", "r0", "r1", "r4" }, Values(grid1));
			}
		}
	}
}
