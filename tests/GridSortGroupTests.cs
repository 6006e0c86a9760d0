/*
 * Checks sorting, tree rows and grouping in iGrid using small grids from the Grid and GroupGrid
 * helpers, and reads results back as column values through Col. Each test builds its own grid in a
 * using block, so no test shares state with another. Sorting tests fill SortObject before calling
 * Sort or setting StaySorted. Grouping tests fill GroupObject before calling Group, then read
 * summaries from the cells of the group rows that Group inserts. The last test shows that grouping
 * and stay-sorted mode cannot be on at the same time.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Sorting (one and several columns, custom, stay sorted), row levels with tree buttons, and
	/// grouping with group rows and summaries, as the samples use them.
	/// </summary>
	public class GridSortGroupTests
	{
		/// <summary>
		/// Builds a grid with two columns, name then num, and adds one row per array. Each array
		/// gives cell values in column order, so rows are written as pairs such as { "b", 2 }.
		/// </summary>
		static iGrid Grid(params object[][] rows)
		{
			iGrid grid = new iGrid();
			grid.Cols.Add("name", "Name");
			grid.Cols.Add("num", "Num");
			foreach (object[] row in rows)
				grid.AddRow(row);
			return grid;
		}

		static object[] Col(iGrid grid, int colIndex)
		{
			return GridDataTests.ColValues(grid, colIndex);
		}

		[Fact]
		public void SortByOneColumnAscendingAndDescending()
		{
			using (iGrid grid = Grid(new object[] { "b", 2 }, new object[] { "c", 10 }, new object[] { "a", 1 }))
			{
				// A key added without an order sorts ascending. The nums 2, 10, 1 come out as 1,
				// 2, 10, which is numeric order; string order would put 10 before 2.
				grid.SortObject.Add("num");
				grid.Sort();
				Assert.Equal(new object[] { 1, 2, 10 }, Col(grid, 1));

				// The existing key's order is changed and Sort is called again. The descending
				// nums 10, 2, 1 carry their names c, b, a with them, and the name column checks
				// that.
				grid.SortObject[0].SortOrder = iGSortOrder.Descending;
				grid.Sort();
				Assert.Equal(new object[] { "c", "b", "a" }, Col(grid, 0));
			}
		}

		[Fact]
		public void SortBySeveralColumnsUsesTheNextKeyForTies()
		{
			using (iGrid grid = Grid(new object[] { "x", 2 }, new object[] { "y", 1 }, new object[] { "x", 1 }, new object[] { "y", 3 }))
			{
				// As "Merge Cells in Columns": clear, add the keys in order, sort.
				grid.SortObject.Clear();
				grid.SortObject.Add("name");
				grid.SortObject.Add("num", iGSortOrder.Descending);
				// Name is the first key and num, descending, breaks ties. The two x rows with nums
				// 2 and 1 stay as 2, 1, and the y rows with 1 and 3 become 3, 1.
				grid.Sort();
				Assert.Equal(new object[] { "x", "x", "y", "y" }, Col(grid, 0));
				Assert.Equal(new object[] { 2, 1, 3, 1 }, Col(grid, 1));
				// ColArray lists the key columns by index in the order they were added: name is 0,
				// num is 1.
				Assert.Equal(new[] { 0, 1 }, grid.SortObject.ColArray);
			}
		}

		[Fact]
		public void CustomSortAsksTheCustomSortEvent()
		{
			using (iGrid grid = Grid(new object[] { "<Files>", 0 }, new object[] { "beta", 0 }, new object[] { "Alpha", 0 }))
			{
				// As "Folder Size Manager": <Files> sorts last, the rest without regard to case.
				grid.Cols[0].SortType = iGSortType.Custom;
				int calls = 0;
				// Result works like a comparer's return value. "<Files>" always compares greater,
				// so it lands last whatever the other values are. string.Compare with ignoreCase
				// true then orders the rest as Alpha before beta.
				grid.CustomSort += (s, e) =>
				{
					calls++;
					string s1 = (string)e.Value1, s2 = (string)e.Value2;
					e.Result = s1 == "<Files>" ? 1 : s2 == "<Files>" ? -1 : string.Compare(s1, s2, true);
				};
				grid.SortObject.Add("name");
				grid.Sort();
				// A nonzero call count shows that the Custom sort type sends comparisons through
				// this event.
				Assert.True(calls > 0);
				Assert.Equal(new object[] { "Alpha", "beta", "<Files>" }, Col(grid, 0));
			}
		}

		[Fact]
		public void StaySortedMovesARowWhenItsSortedValueChanges()
		{
			using (iGrid grid = Grid(new object[] { "c", 0 }, new object[] { "a", 1 }, new object[] { "b", 2 }))
			{
				// As "Stay Sorted Mode": the sort column is set, then the mode sorts at once.
				grid.SortObject.Add("name");
				// Turning stay-sorted on sorts right away by the key already in SortObject, so c,
				// a, b become a, b, c before any edit.
				grid.StaySorted = true;
				Assert.Equal(new object[] { "a", "b", "c" }, Col(grid, 0));

				// Row 0 now holds "a". Changing it to "d" moves the row to the end, and the nums
				// travel with their rows: 1, 2, 0 before, 2, 0, 1 after.
				grid.Cells[0, 0].Value = "d";
				Assert.Equal(new object[] { "b", "c", "d" }, Col(grid, 0));
				Assert.Equal(new object[] { 2, 0, 1 }, Col(grid, 1));

				// A value in an unsorted column moves nothing; an added row takes its place.
				grid.Cells[0, 1].Value = 100;
				Assert.Equal("b", grid.Cells[0, 0].Value);
				// Rows.Add appends an empty row. The row is kept by reference because setting its
				// name to "a" moves it to the front, so its index changes.
				iGRow row = grid.Rows.Add();
				row.Cells[0].Value = "a";
				Assert.Equal(new object[] { "a", "b", "c", "d" }, Col(grid, 0));
			}
		}

		[Fact]
		public void StaySortedEditCommitMovesTheRow()
		{
			using (UserGrid grid = new UserGrid())
			{
				grid.Cols.Add("name", "Name");
				grid.AddRow("a");
				grid.AddRow("b");
				grid.AddRow("c");
				grid.SortObject.Add("name");
				grid.StaySorted = true;
				grid.SetCurCell(0, 0);
				// A typed character opens the editor with that character as the text.
				grid.Type("z");
				// The typed "z" replaced "a" in row 0, and the commit returns true. Stay-sorted
				// then moves the row to the end, and the current row follows it to index 2.
				Assert.True(grid.CommitEditCurCell());
				Assert.Equal(new object[] { "b", "c", "z" }, Col(grid, 0));
				Assert.Equal(2, grid.CurRow.Index);
			}
		}

		[Fact]
		public void TreeRowsSortWithinTheirParentsAndCollapseTogether()
		{
			using (iGrid grid = new iGrid())
			{
				grid.Cols.Add("name", "Name");
				grid.TreeCol = grid.Cols["name"];
				// SortByLevels sorts within each level, so children are ordered under their own
				// parent and move together with it.
				grid.SortByLevels = true;
				// As "Folder Size Manager": children are inserted under their parent with the
				// default row level set one deeper.
				grid.DefaultRow.Level = 0;
				grid.AddRow("B");
				grid.AddRow("A");
				// InsertRange takes the level from DefaultRow, so the two rows inserted at index 1
				// become level 1 children of B, placed between B and A.
				grid.DefaultRow.Level = 1;
				grid.Rows.InsertRange(1, 2);
				grid.Cells[1, 0].Value = "b2";
				grid.Cells[2, 0].Value = "b1";
				grid.Rows[0].TreeButton = iGTreeButtonState.Visible;

				grid.SortObject.Add("name");
				grid.Sort();
				// A and B sort at level 0, and B's children follow B in sorted order: b1 before
				// b2, even though b2 was inserted first.
				Assert.Equal(new object[] { "A", "B", "b1", "b2" }, Col(grid, 0));
				Assert.Equal(new[] { 0, 0, 1, 1 }, new[] { grid.Rows[0].Level, grid.Rows[1].Level, grid.Rows[2].Level, grid.Rows[3].Level });

				// After the sort, B sits at index 1. Collapsing it clears VisibleParentExpanded on
				// rows 2 and 3, and expanding it sets it again.
				iGRow parent = grid.Rows[1];
				parent.Expanded = false;
				Assert.False(grid.Rows[2].Visible && grid.Rows[2].VisibleParentExpanded);
				Assert.False(grid.Rows[3].VisibleParentExpanded);
				parent.Expanded = true;
				Assert.True(grid.Rows[3].VisibleParentExpanded);
			}
		}

		[Fact]
		public void RightKeyExpandsATreeRowAndRaisesAfterRowStateChanged()
		{
			using (UserGrid grid = new UserGrid())
			{
				grid.Cols.Add("name", "Name");
				grid.TreeCol = grid.Cols[0];
				grid.RowMode = true;
				grid.AddRow("root");
				grid.Rows[0].TreeButton = iGTreeButtonState.Visible;
				grid.Rows[0].Expanded = false;
				int expandedIndex = -1;
				// Runs when Right expands row 0. It inserts a level 1 row directly after the root,
				// which gives the root a child that Left can then collapse.
				grid.AfterRowStateChanged += (s, e) =>
				{
					// As "Folder Size Manager": children are added on the first expand.
					expandedIndex = e.RowIndex;
					grid.DefaultRow.Level = 1;
					grid.Rows.InsertRange(e.RowIndex + 1, 1);
				};
				grid.SetCurRow(0);
				grid.Press(Keys.Right);
				Assert.Equal(0, expandedIndex);
				Assert.True(grid.Rows[0].Expanded);
				Assert.Equal(1, grid.Rows[1].Level);
				grid.Press(Keys.Left);
				Assert.False(grid.Rows[1].VisibleParentExpanded);
			}
		}

		/// <summary>
		/// Four rows in two units given out of order. Unit A's quantities sum to 3 (1 + 2) and Unit
		/// B's to 12 (5 + 7), with a maximum of 7.
		/// </summary>
		static iGrid GroupGrid()
		{
			iGrid grid = new iGrid();
			grid.Cols.Add("unit", "Unit");
			grid.Cols.Add("item", "Item");
			grid.Cols.Add("qty", "Qty");
			grid.AddRow("Unit B", "Item 1", 5);
			grid.AddRow("Unit A", "Item 2", 1);
			grid.AddRow("Unit B", "Item 2", 7);
			grid.AddRow("Unit A", "Item 2", 2);
			return grid;
		}

		[Fact]
		public void GroupMakesSortedGroupRowsWithSummaries()
		{
			using (iGrid grid = GroupGrid())
			{
				// As "Group Summaries": in-column summaries, then the group object and Group().
				grid.Cols["qty"].GroupSummaryType = iGSummaryType.iGSTSum;
				grid.GroupObject.Clear();
				grid.GroupObject.Add("unit");
				// Group sorts by unit and puts an AutoGroupRow above each unit, so 4 rows become
				// 6: group A at 0 with its rows at 1 and 2, group B at 3 with its rows at 4 and 5.
				grid.Group();

				Assert.Equal(6, grid.Rows.Count);
				Assert.Equal(iGRowType.AutoGroupRow, grid.Rows[0].Type);
				Assert.Equal(iGRowType.Normal, grid.Rows[1].Type);
				Assert.Equal(iGRowType.AutoGroupRow, grid.Rows[3].Type);
				Assert.Equal("Unit A", grid.Cells[1, 0].Value);
				Assert.Equal("Unit B", grid.Cells[5, 0].Value);
				// The sum is stored in each group row's qty cell: 1 + 2 = 3 for A and 5 + 7 = 12
				// for B.
				Assert.Equal(3m, Convert.ToDecimal(grid.Cells[0, "qty"].Value));
				Assert.Equal(12m, Convert.ToDecimal(grid.Cells[3, "qty"].Value));
			}
		}

		[Fact]
		public void GroupsCollapseAndExpandByAction()
		{
			using (iGrid grid = GroupGrid())
			{
				grid.GroupObject.Add("unit");
				grid.GroupObject.Add("item");
				grid.Group();
				// After CollapseAll, exactly the rows at level 0 remain shown; every deeper row is
				// hidden.
				grid.PerformAction(iGActions.CollapseAll);
				foreach (iGRow row in grid.Rows)
					Assert.Equal(row.Level == 0, row.Visible && row.VisibleParentExpanded);
				grid.PerformAction(iGActions.ExpandAll);
				foreach (iGRow row in grid.Rows)
					Assert.True(row.VisibleParentExpanded);
			}
		}

		[Fact]
		public void GroupTitleSummariesAndIncludeEventPickTheRows()
		{
			using (iGrid grid = GroupGrid())
			{
				grid.GroupTitleOptions.AddColTitlePrefix = false;
				grid.GroupTitleSummaries.JoinValuesPrefix = ": ";
				// The title summary appends "SUM = 12" to Unit B's title, while the in-column
				// summary on the same qty column is the maximum, 7.
				grid.GroupTitleSummaries.Add("qtysum", "qty", iGSummaryType.iGSTSum, "SUM = {0}");
				grid.Cols["qty"].GroupSummaryType = iGSummaryType.iGSTMax;
				bool onlySmall = false;
				// While onlySmall is set, DoDefault is false for quantities of 6 or more, which
				// leaves them out of the summary. For Unit B that drops 7, so the maximum becomes
				// 5.
				grid.IncludeCellInGroupSummary += (s, e) =>
				{
					if (onlySmall)
						e.DoDefault = Convert.ToInt32(grid.CellValues[e.RowIndex, 2]) < 6;
				};
				grid.GroupObject.Add("unit");
				grid.Group();
				Assert.Equal(7, Convert.ToInt32(grid.Cells[3, "qty"].Value));
				string title = Convert.ToString(grid.Rows[3].RowTextCell.Value);
				Assert.Contains("Unit B", title);
				Assert.Contains("SUM = 12", title);

				onlySmall = true;
				// UpdateGroupSummaries recomputes summaries without regrouping, so group B stays
				// at row 3.
				grid.UpdateGroupSummaries();
				Assert.Equal(5, Convert.ToInt32(grid.Cells[3, "qty"].Value));
			}
		}

		[Fact]
		public void GroupingAndStaySortedExcludeEachOther()
		{
			using (iGrid grid = GroupGrid())
			{
				grid.GroupObject.Add("unit");
				grid.Group();
				// Setting StaySorted while grouped throws. Clearing GroupObject and grouping again
				// removes the group rows and leaves the 4 data rows. After that StaySorted can be
				// set, and grouping is what throws.
				Assert.ThrowsAny<Exception>(() => grid.StaySorted = true);
				grid.GroupObject.Clear();
				grid.Group();
				Assert.Equal(4, grid.Rows.Count);
				grid.StaySorted = true;
				Assert.ThrowsAny<Exception>(() => { grid.GroupObject.Add("unit"); grid.Group(); });
			}
		}
	}
}
