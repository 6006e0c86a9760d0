using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Selection in cell and row mode, one and many, with the keyboard and the selection methods,
	/// and search-as-type (seek and filter) as the samples use it.
	/// </summary>
	public class GridSelectionTests
	{
		static UserGrid Grid(int rowCount, int colCount)
		{
			UserGrid grid = new UserGrid();
			grid.Cols.Count = colCount;
			grid.Rows.Count = rowCount;
			foreach (iGCell cell in grid.Cells)
				cell.Value = "R" + cell.RowIndex + "C" + cell.ColIndex;
			return grid;
		}

		static string[] Names(IEnumerable<iGCell> cells)
		{
			return cells.Select(c => c.RowIndex + "," + c.ColIndex).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void CellModeSelectsOneCellThatFollowsTheCurrentCell()
		{
			using (UserGrid grid = Grid(3, 3))
			{
				int changes = 0;
				grid.SelectionChanged += (s, e) => changes++;
				grid.SetCurCell(1, 1);
				Assert.Equal(new[] { "1,1" }, Names(grid.SelectedCells));
				grid.Press(Keys.Down);
				Assert.Equal(2, grid.CurCell.RowIndex);
				Assert.Equal(new[] { "2,1" }, Names(grid.SelectedCells));
				Assert.True(changes >= 2);
				// Shift does not extend the selection in single selection mode.
				grid.Press(Keys.Up | Keys.Shift);
				Assert.Equal(new[] { "1,1" }, Names(grid.SelectedCells));
				// End goes to the column shown last, also when the columns are reordered.
				grid.Cols[0].Order = 2;
				grid.Press(Keys.End);
				Assert.Equal(0, grid.CurCell.ColIndex);
			}
		}

		[Fact]
		public void MultiExtendedShiftArrowSelectsARange()
		{
			using (UserGrid grid = Grid(4, 3))
			{
				grid.SelectionMode = iGSelectionMode.MultiExtended;
				grid.SetCurCell(0, 0);
				grid.Press(Keys.Down | Keys.Shift);
				grid.Press(Keys.Right | Keys.Shift);
				Assert.Equal(new[] { "0,0", "0,1", "1,0", "1,1" }, Names(grid.SelectedCells));
				Assert.True(grid.Cells[1, 1].Selected);

				grid.Press(Keys.Down);
				Assert.Equal(new[] { "2,1" }, Names(grid.SelectedCells));
			}
		}

		[Fact]
		public void SelectCellRangeAddsToTheSelectionAndDeselectRemoves()
		{
			using (UserGrid grid = Grid(4, 3))
			{
				grid.SelectionMode = iGSelectionMode.MultiExtended;
				grid.SelectCellRange(0, 0, 1, 1);
				grid.SelectCellRange(3, 2, 3, 2);
				Assert.Equal(5, grid.SelectedCells.Count);
				grid.DeselectCellRange(0, 0, 0, 2);
				Assert.Equal(new[] { "1,0", "1,1", "3,2" }, Names(grid.SelectedCells));
				grid.PerformAction(iGActions.DeselectAllCells);
				Assert.Equal(0, grid.SelectedCells.Count);
			}
		}

		[Fact]
		public void RowModeSelectsWholeRows()
		{
			using (UserGrid grid = Grid(5, 2))
			{
				// As "Selection Modes": row mode with several selected rows, read by SelectedRows.
				grid.RowMode = true;
				grid.SelectionMode = iGSelectionMode.MultiExtended;
				grid.SetCurRow(1);
				grid.Press(Keys.Down | Keys.Shift);
				Assert.Equal(new[] { 1, 2 }, grid.SelectedRows.Select(r => r.Index).OrderBy(i => i).ToArray());
				Assert.True(grid.Rows[2].Selected);
				Assert.Equal(2, grid.CurRow.Index);

				grid.SelectRowRange(4, 4);
				Assert.Equal(3, grid.SelectedRows.Count);
				grid.Rows[1].Selected = false;
				Assert.Equal(new[] { 2, 4 }, grid.SelectedRows.Select(r => r.Index).OrderBy(i => i).ToArray());

				// Back to one row: only the current row stays selected.
				grid.SelectionMode = iGSelectionMode.One;
				grid.SetCurRow(0);
				Assert.Equal(new[] { 0 }, grid.SelectedRows.Select(r => r.Index).ToArray());
			}
		}

		[Fact]
		public void NonSelectableRowIsSkippedByTheKeyboard()
		{
			using (UserGrid grid = Grid(3, 1))
			{
				grid.RowMode = true;
				grid.Rows[1].Selectable = false;
				grid.SetCurRow(0);
				grid.Press(Keys.Down);
				Assert.Equal(2, grid.CurRow.Index);
			}
		}

		static UserGrid NameGrid(params string[] names)
		{
			UserGrid grid = new UserGrid();
			// As "Search-as-Type": typing searches in a read-only grid (elsewhere it edits).
			grid.ReadOnly = true;
			grid.Cols.Add("name", "Name");
			grid.Cols.Add("n", "N");
			for (int i = 0; i < names.Length; i++)
				grid.AddRow(names[i], i);
			return grid;
		}

		[Fact]
		public void SeekSearchAsTypeMovesToTheFirstMatchingRow()
		{
			using (UserGrid grid = NameGrid("Albanian", "Basque", "Belarusian", "Bulgarian"))
			{
				// As "Search-as-Type": seek mode, current cell on the first row.
				grid.SearchAsType.Mode = iGSearchAsTypeMode.Seek;
				grid.SetCurCell(0, 0);
				grid.Type("be");
				Assert.Equal(2, grid.CurRow.Index);
				Assert.Equal("be", grid.SearchAsType.SearchText, true);
				grid.Type("x");
				Assert.Equal(2, grid.CurRow.Index);
			}
		}

		[Fact]
		public void SeekAsksTheMatchRuleAndCustomCompare()
		{
			using (UserGrid grid = NameGrid("a", "b", "c"))
			{
				grid.SearchAsType.Mode = iGSearchAsTypeMode.Seek;
				grid.RequestSearchAsTypeMatchRule += (s, e) => e.MatchRule = e.ColIndex == 1 ? iGMatchRule.Custom : iGMatchRule.Start;
				grid.SearchAsTypeCustomCompare += (s, e) =>
				{
					// As "Search-as-Type": a row matches when its number is greater than the text.
					int value;
					e.Match = int.TryParse(e.SearchText, out value) && (int)grid.Cells[e.RowIndex, e.ColIndex].Value > value;
				};
				grid.SetCurCell(0, 1);
				grid.Type("1");
				Assert.Equal(2, grid.CurRow.Index);
			}
		}

		[Fact]
		public void FilterSearchAsTypeHidesRowsThatDoNotMatch()
		{
			using (UserGrid grid = NameGrid("xabc", "abd", "zzz", "qab"))
			{
				// As "Custom Search-as-Type": filter mode, Contains, a fixed search column, the
				// text set by the program. Hidden rows are skipped by the keyboard.
				grid.RowMode = true;
				grid.SearchAsType.Mode = iGSearchAsTypeMode.Filter;
				grid.SearchAsType.MatchRule = iGMatchRule.Contains;
				grid.SearchAsType.SearchCol = grid.Cols[0];
				grid.SearchAsType.AutoCancel = false;
				grid.SearchAsType.SearchText = "ab";
				Assert.Equal(0, grid.CurRow.Index);
				grid.PerformAction(iGActions.GoLastRow);
				grid.Press(Keys.Up);
				Assert.Equal(1, grid.CurRow.Index);

				grid.SearchAsType.SearchText = "";
				grid.Press(Keys.Down);
				Assert.Equal(2, grid.CurRow.Index);
			}
		}

		[Fact]
		public void FilterSearchAsTypeAlsoShowsRowsThatTheProgramHid()
		{
			using (UserGrid grid = NameGrid("abc", "abd", "zzz"))
			{
				// As "Custom Search-as-Type": the sample's own filter hid a row through
				// Rows[i].Visible, then the built-in filter takes over and shows every match.
				grid.RowMode = true;
				grid.Rows[1].Visible = false;
				grid.SearchAsType.Mode = iGSearchAsTypeMode.Filter;
				grid.SearchAsType.SearchCol = grid.Cols[0];
				grid.SearchAsType.SearchText = "ab";
				grid.Press(Keys.Down);
				Assert.Equal(1, grid.CurRow.Index);
			}
		}

		[Fact]
		public void FilterByTypingAndEscapeShowsAllRowsAgain()
		{
			using (UserGrid grid = NameGrid("apple", "banana", "avocado"))
			{
				grid.SearchAsType.Mode = iGSearchAsTypeMode.Filter;
				grid.SetCurCell(0, 0);
				grid.Type("av");
				Assert.Equal(2, grid.CurRow.Index);
				Assert.Equal("av", grid.SearchAsType.SearchText);
				grid.Press(Keys.Up);
				Assert.Equal(2, grid.CurRow.Index);

				grid.Press(Keys.Escape);
				Assert.Equal("", grid.SearchAsType.SearchText);
				grid.Press(Keys.Up);
				Assert.Equal(1, grid.CurRow.Index);
			}
		}
	}
}
