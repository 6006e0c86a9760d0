using System;
using System.Data;
using System.Drawing;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Rows and columns added, inserted and removed, cell values read back, and the grid filled
	/// from a DataTable, a DataView and a data reader, as the tutorials do it.
	/// </summary>
	public class GridDataTests
	{
		static DataTable Companies()
		{
			DataTable t = new DataTable("Companies");
			t.Columns.Add("Company", typeof(string));
			t.Columns.Add("First Name", typeof(string));
			t.Columns.Add("Total Sales", typeof(decimal));
			t.Rows.Add("Zeta", "Ann", 12345.6m);
			t.Rows.Add("Alpha", "Bob", 10m);
			t.Rows.Add("Mid", "Cid", 2500m);
			return t;
		}

		[Fact]
		public void RowsAddedInsertedAndRemovedKeepTheirCellValues()
		{
			using (iGrid grid = new iGrid())
			{
				// As "How to Start #2": columns first, then one row per value.
				grid.Cols.Add("Strings", 80);
				grid.Cols.Add("Numbers");
				for (int i = 1; i <= 5; i++)
				{
					grid.Rows.Add();
					grid.Cells[i - 1, 1].Value = i;
				}
				grid.Cells[0, 0].Value = "Some text";

				iGRow inserted = grid.Rows.Insert(2);
				inserted.Cells[1].Value = 99;
				Assert.Equal(6, grid.Rows.Count);
				Assert.Equal(new object[] { 1, 2, 99, 3, 4, 5 }, ColValues(grid, 1));

				grid.Rows.RemoveAt(0);
				grid.Rows.RemoveRange(2, 2);
				Assert.Equal(new object[] { 2, 99, 5 }, ColValues(grid, 1));
				Assert.Null(grid.Cells[0, 0].Value);

				grid.Rows.InsertRange(0, 2);
				Assert.Equal(new object[] { null, null, 2, 99, 5 }, ColValues(grid, 1));
				Assert.Equal(2, grid.Rows[2].Index);
			}
		}

		[Fact]
		public void AddRowAndInsertRowTakeCellValuesInColumnOrder()
		{
			using (iGrid grid = new iGrid())
			{
				grid.Cols.Count = 2;
				grid.AddRow("a", 1);
				grid.AddRow("c", 3);
				int index = grid.InsertRow(1, "b", 2);
				Assert.Equal(1, index);
				Assert.Equal(new object[] { "a", "b", "c" }, ColValues(grid, 0));
				Assert.Equal(new object[] { 1, 2, 3 }, ColValues(grid, 1));
			}
		}

		[Fact]
		public void ColumnsAddedAndRemovedKeepKeysAndValues()
		{
			using (iGrid grid = new iGrid())
			{
				grid.Cols.Add("a", "A");
				grid.Cols.Add("b", "B");
				grid.Cols.Add("c", "C");
				grid.Rows.Count = 2;
				grid.Cells[1, "c"].Value = "c1";
				grid.Cells[1, "b"].Value = "b1";

				Assert.Equal(2, grid.Cols["c"].Index);
				grid.Cols.Count = 2;
				Assert.False(grid.Cols.KeyExists("c"));
				Assert.Equal("b1", grid.Cells[1, 1].Value);

				// A column added later starts empty even where a removed column held a value.
				grid.Cols.Add("d", "D");
				Assert.Null(grid.Cells[1, "d"].Value);
				Assert.Throws<ArgumentException>(() => grid.Cols["c"]);

				grid.Cols.Clear();
				Assert.Equal(0, grid.Cols.Count);
				Assert.Equal(2, grid.Rows.Count);
			}
		}

		[Fact]
		public void CountPropertiesGrowAndShrinkTheGrid()
		{
			using (iGrid grid = new iGrid())
			{
				// As "How to Start #1".
				grid.Cols.Count = 2;
				grid.Rows.Count = 5;
				grid.Cells[0, 0].Value = "Cell text";
				grid.Cells[2, 1].Value = 123;
				grid.Rows.Count = 3;
				Assert.Equal(123, grid.Cells[2, 1].Value);
				Assert.ThrowsAny<ArgumentException>(() => grid.Cells[3, 0]);
			}
		}

		[Fact]
		public void ColumnStyleFormatsTheCellText()
		{
			using (iGrid grid = new iGrid())
			{
				grid.FillWithData(Companies());
				// As "Filling with data #2": the style is reached by key after the fill.
				iGCellStyle money = grid.Cols["total sales"].CellStyle;
				money.FormatString = "{0:$#,##0}";
				Assert.Equal(string.Format("{0:$#,##0}", 12345.6m), grid.Cells[0, "total sales"].Text);
				Assert.Equal(string.Format("{0:$#,##0}", 10m), grid.Cells[1, 2].Text);
			}
		}

		[Fact]
		public void CheckCellTextThatNamesACheckStateIsThatState()
		{
			using (iGrid grid = new iGrid())
			{
				// As Right-to-Left Mode's Check column: the text "Checked" is checked, so a space
				// unchecks it.
				grid.Cols.Add("Check").CellStyle.Type = iGCellType.Check;
				grid.Rows.Add().Cells[0].Value = "Checked";
				grid.SetCurCell(0, 0);
				Assert.True(grid.RequestEditCurCell(' '));
				Assert.Equal("False", grid.Cells[0, 0].Value);
			}
		}

		[Fact]
		public void FillWithDataTableMakesOneColumnPerDataColumn()
		{
			using (iGrid grid = new iGrid())
			{
				grid.FillWithData(Companies());
				Assert.Equal(3, grid.Cols.Count);
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal("Total Sales", grid.Cols[2].Text);
				Assert.Equal("Bob", grid.Cells[1, "First Name"].Value);
				Assert.Equal(2500m, grid.Cells[2, 2].Value);

				// A second fill replaces the rows, it does not append them.
				grid.FillWithData(Companies());
				Assert.Equal(3, grid.Rows.Count);
			}
		}

		[Fact]
		public void FillWithDataCurColSetFillsOnlyTheColumnsThere()
		{
			using (iGrid grid = new iGrid())
			{
				// As "Filling with data #8": the columns come first, the keys name data columns.
				grid.Cols.Add("First Name", "First Name");
				grid.Cols.Add("Company", "Company");
				grid.FillWithData(Companies(), true);
				Assert.Equal(2, grid.Cols.Count);
				Assert.Equal(new object[] { "Ann", "Bob", "Cid" }, ColValues(grid, 0));
				Assert.Equal(new object[] { "Zeta", "Alpha", "Mid" }, ColValues(grid, 1));
			}
		}

		[Fact]
		public void FillWithDataViewKeepsTheViewOrder()
		{
			using (iGrid grid = new iGrid())
			{
				DataView view = new DataView(Companies());
				view.Sort = "Company";
				grid.FillWithData(view);
				Assert.Equal(new object[] { "Alpha", "Mid", "Zeta" }, ColValues(grid, 0));
			}
		}

		[Fact]
		public void FillWithDataReaderReadsEveryRow()
		{
			using (iGrid grid = new iGrid())
			{
				grid.FillWithData(Companies().CreateDataReader());
				Assert.Equal(3, grid.Cols.Count);
				Assert.Equal(new object[] { "Ann", "Bob", "Cid" }, ColValues(grid, 1));
				Assert.Equal(10m, grid.Cells[1, "total sales"].Value);

				// A row text field after the row key field fills the row text cells.
				grid.Cols.Count = 0;
				grid.RowTextCol.Key = "first name";
				grid.FillWithData(Companies().CreateDataReader(), new iGFillWithDataOptions { RowKeyCol = "Company" });
				Assert.Equal(1, grid.Cols.Count);
				Assert.Equal("Bob", grid.Rows["Alpha"].RowTextCell.Value);
				Assert.Equal(10m, grid.Cells["Alpha", "total sales"].Value);
			}
		}

		internal static object[] ColValues(iGrid grid, int colIndex)
		{
			object[] values = new object[grid.Rows.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = grid.Cells[i, colIndex].Value;
			return values;
		}
	}
}
