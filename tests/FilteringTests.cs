/*
 * Tests auto-filtering by attaching an iGAutoFilterManager to a three-column grid of seven rows.
 * Filters are set in two ways: through the column's filter box form, which is found among the open
 * forms and driven through its checked list and OK button, or as XML on a column filter. Which
 * rows still show is judged by whether their cells have height. The manager's CreateColAutoFilter
 * handler keeps the row number column without a filter. FilterApplied and FilterBoxClosed record
 * what the box did.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Filtering;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Rows filtered through iGAutoFilterManager as the AutoFilter Tester sample uses it: the
	/// filter box of a column, conditions, clearing, and saving/restoring the filter.
	/// </summary>
	public class FilteringTests
	{
		/// <summary>
		/// Row i holds Strings[i] and Ints[i]. The strings include null, DBNull and "" as three
		/// separate empty values, and "Apple" appears twice. Row 3 has no number.
		/// </summary>
		static readonly object[] Strings = { "Apple", "Banana", "Apple", null, DBNull.Value, "", "Kiwi" };
		static readonly object[] Ints = { 5, 20, 100, DBNull.Value, 5, 7, 12 };

		static iGrid NewGrid(Form form, iGAutoFilterManager manager)
		{
			iGrid grid = new iGrid();
			grid.Dock = DockStyle.Fill;
			form.Controls.Add(grid);
			manager.Grid = grid;
			// As the sample: columns are added after the manager is attached, and the row number
			// column gets no filter.
			grid.Cols.Add("rowno", "Row #");
			grid.Cols.Add("str", "String");
			grid.Cols.Add("int", "Integer");
			// Seven rows. Column 0 ("rowno") is left empty.
			grid.Rows.Count = Strings.Length;
			for (int i = 0; i < Strings.Length; i++)
			{
				grid.Cells[i, "str"].Value = Strings[i];
				grid.Cells[i, "int"].Value = Ints[i];
			}
			return grid;
		}

		static iGAutoFilterManager NewManager()
		{
			iGAutoFilterManager manager = new iGAutoFilterManager();
			manager.CreateColAutoFilter += (sender, e) =>
			{
				// The handler reads manager.Grid, so it works only when the grid is attached
				// before columns are added, as NewGrid does.
				if (manager.Grid.Cols.GetKey(e.ColIndex) == "rowno")
					e.DoDefault = false;
			};
			return manager;
		}

		/// <summary>The indices of the rows the grid shows (hidden rows have no height).</summary>
		static int[] ShownRows(iGrid grid)
		{
			// Column 1 is "str". The indices come back in ascending row order.
			return Enumerable.Range(0, grid.Rows.Count).Where(i => grid.Cells[i, 1].GetBounds(false).Height > 0).ToArray();
		}

		static Form OpenFilterBox()
		{
			// Single throws if no box or more than one box is open, so each box must be closed
			// before the next is shown.
			return Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "iGFilterBoxForm");
		}

		static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			// A depth-first search through nested controls that returns the first match in
			// Controls order, or null.
			foreach (Control c in parent.Controls)
			{
				T t = c as T;
				if (t != null && match(t))
					return t;
				T inner = Find(c, match);
				if (inner != null)
					return inner;
			}
			return null;
		}

		[Fact]
		public void UncheckingValuesInTheFilterBoxHidesTheirRows()
		{
			using (Form form = new Form())
			using (iGAutoFilterManager manager = NewManager())
			{
				iGrid grid = NewGrid(form, manager);
				form.Show();
				iGFilterAppliedEventArgs applied = null;
				int closedCol = -1;
				manager.FilterApplied += (sender, e) => applied = e;
				manager.FilterBoxClosed += (sender, e) => closedCol = e.ColIndex;

				manager.ColAutoFilter("str").ShowFilterBox();
				Form box = OpenFilterBox();
				CheckedListBox list = Find<CheckedListBox>(box, l => true);
				// The three kinds of empty value are told apart; the values are listed once each.
				Assert.Equal(new[] { "(null)", "(DBNull)", "(empty string)", "Apple", "Banana", "Kiwi" },
					list.Items.Cast<string>().ToArray());
				// All six entries start checked because nothing is filtered yet.
				Assert.Equal(6, list.CheckedItems.Count);
				list.SetItemChecked(list.Items.IndexOf("Apple"), false);
				list.SetItemChecked(list.Items.IndexOf("(DBNull)"), false);
				Find<Button>(box, b => b.Text == "OK").PerformClick();
				Application.DoEvents();

				// Trace: unchecking Apple hides rows 0 and 2, and unchecking DBNull hides row 4,
				// which leaves rows 1, 3, 5 and 6.
				Assert.Equal(new[] { 1, 3, 5, 6 }, ShownRows(grid));
				Assert.Equal(4, applied.FilteredRowCount);
				// All seven rows were processed; four passed the filter.
				Assert.Equal(7, applied.ProcessedRowCount);
				// Index 1 is the "str" column whose box was closed.
				Assert.Equal(1, closedCol);
				Assert.False(box.Visible);

				manager.ClearFilter();
				Assert.Equal(7, ShownRows(grid).Length);
			}
		}

		[Fact]
		public void ColumnsGetFilterButtonsUnlessCreateColAutoFilterRefuses()
		{
			using (Form form = new Form())
			using (iGAutoFilterManager manager = NewManager())
			{
				iGrid grid = NewGrid(form, manager);
				form.Show();
				Application.DoEvents();

				Assert.Null(manager.ColAutoFilter("rowno"));
				Assert.Null(grid.Header.Cells[0, 0].DropDownControl);
				Assert.NotNull(manager.ColAutoFilter("str"));
				Assert.NotNull(grid.Header.Cells[0, 1].DropDownControl);
			}
		}

		[Fact]
		public void ConditionComparesNumbersByValueAndClearingTheColumnShowsAllRows()
		{
			using (Form form = new Form())
			using (iGAutoFilterManager manager = NewManager())
			{
				iGrid grid = NewGrid(form, manager);
				form.Show();

				// Greater than 10 by number ("5" and "7" are greater than "10" as text).
				manager.ColAutoFilter("int").FilterAsXmlString =
					"<ColFilter><Condition operator=\"GreaterThan\">10</Condition></ColFilter>";
				// Setting the XML alone leaves every row shown; only ReapplyFilter applies it.
				Assert.Equal(7, ShownRows(grid).Length);
				grid.SetCurCell(0, 1);
				manager.ReapplyFilter();
				// Trace over 5, 20, 100, DBNull, 5, 7, 12: only rows 1, 2 and 6 exceed 10, and the
				// DBNull row is hidden too.
				Assert.Equal(new[] { 1, 2, 6 }, ShownRows(grid));
				// the hidden row 0 is no longer current, so Enter edits nothing; a shown row stays current
				Assert.Null(grid.CurCell);
				Assert.False(grid.RequestEditCurCell());
				grid.SetCurCell(2, 1);
				manager.ReapplyFilter();
				// Row 2 passes the filter, so it stays current after reapplying.
				Assert.Equal(2, grid.CurRow.Index);

				manager.ColAutoFilter("int").Clear();
				Assert.Equal(7, ShownRows(grid).Length);
			}
		}

		[Fact]
		public void FilterSavedToFileComesBackAfterClearing()
		{
			// A unique temp name keeps separate runs from sharing a file. The finally block
			// deletes it even when an assertion fails.
			string file = Path.Combine(Path.GetTempPath(), "iGrid_Filter_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				using (Form form = new Form())
				using (iGAutoFilterManager manager = NewManager())
				{
					iGrid grid = NewGrid(form, manager);
					form.Show();
					manager.ColAutoFilter("str").FilterAsXmlString =
						"<ColFilter><Items><Item kind=\"Text\">Apple</Item><Item kind=\"Null\" /></Items></ColFilter>";
					manager.ColAutoFilter("int").FilterAsXmlString =
						"<ColFilter><Condition operator=\"LessThan\">10</Condition></ColFilter>";
					manager.ReapplyFilter();
					// Filters on two columns combine. "str" passes rows 0, 2 and 3, and "int"
					// below 10 passes rows 0, 4 and 5, so only row 0 passes both.
					Assert.Equal(new[] { 0 }, ShownRows(grid));

					manager.SaveFilterToFile(file);
					manager.ClearFilter();
					Assert.Equal(7, ShownRows(grid).Length);

					manager.RestoreFilterFromFile(file);
					Assert.Equal(new[] { 0 }, ShownRows(grid));
					Assert.Contains("Apple", manager.ColAutoFilter("str").FilterAsXmlString);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void CheckedValuesAbsentAfterRepopulationStayInTheBoxOnlyWhenKept()
		{
			using (Form form = new Form())
			using (iGAutoFilterManager manager = NewManager())
			{
				iGrid grid = NewGrid(form, manager);
				form.Show();
				manager.ColAutoFilter("str").FilterAsXmlString =
					"<ColFilter><Items><Item kind=\"Text\">Apple</Item><Item kind=\"Text\">Kiwi</Item></Items></ColFilter>";
				// After the filter is set, the data is replaced: row 0 becomes Banana and the rest
				// Kiwi, so Apple no longer occurs.
				for (int i = 0; i < grid.Rows.Count; i++)
					grid.Cells[i, "str"].Value = "Kiwi";
				grid.Cells[0, "str"].Value = "Banana";

				foreach (bool keep in new[] { true, false })
				{
					manager.KeepAbsentCheckedItems = keep;
					manager.ColAutoFilter("str").ShowFilterBox();
					Form box = OpenFilterBox();
					CheckedListBox list = Find<CheckedListBox>(box, l => true);
					// Banana appears in the data but not in the filter, so it is listed unchecked.
					// Apple is listed only when absent checked items are kept.
					string[] expected = keep ? new[] { "Apple", "Banana", "Kiwi" } : new[] { "Banana", "Kiwi" };
					Assert.Equal(expected, list.Items.Cast<string>().ToArray());
					Assert.Equal(keep ? new[] { "Apple", "Kiwi" } : new[] { "Kiwi" }, list.CheckedItems.Cast<string>().ToArray());
					// OK rebuilds the column filter from the box's checked items, so on the second
					// pass Apple is dropped.
					Find<Button>(box, b => b.Text == "OK").PerformClick();
					Application.DoEvents();
				}
				// Without keeping, OK has dropped Apple from the filter.
				Assert.DoesNotContain("Apple", manager.ColAutoFilter("str").FilterAsXmlString);
				// Only the Kiwi rows pass; row 0, now Banana, is hidden.
				Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, ShownRows(grid));
			}
		}
	}
}
