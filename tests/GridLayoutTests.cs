using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The column layout saved and restored through LayoutObject, merged cells (SpanRows,
	/// SpanCols, MergeCellsInCols) and footer summaries, as the samples use them.
	/// </summary>
	public class GridLayoutTests
	{
		static iGrid LayoutGrid()
		{
			// As "Save/Restore Column Layout": six columns with texts, values in every cell.
			iGrid grid = new iGrid();
			grid.Cols.AddRange(6);
			grid.Rows.AddRange(5);
			foreach (iGCol col in grid.Cols)
				col.Text = "Col" + col.Index;
			foreach (iGCell cell in grid.Cells)
				cell.Value = (cell.RowIndex * 7 + cell.ColIndex * 3) % 5;
			return grid;
		}

		[Fact]
		public void LayoutTextRestoresVisibilityOrderWidthAndSorting()
		{
			using (iGrid grid = LayoutGrid())
			{
				grid.Cols[1].Visible = false;
				grid.Cols[4].Order = 0;
				grid.Cols[2].Width = 123;
				grid.SortObject.Add(3, iGSortOrder.Descending);
				grid.Sort();
				string layout = grid.LayoutObject.Text;
				int[] orders = grid.Cols.Select(c => c.Order).ToArray();
				object[] sorted = GridDataTests.ColValues(grid, 3);

				grid.Cols[1].Visible = true;
				grid.Cols[0].Order = 5;
				grid.Cols[2].Width = 40;
				grid.SortObject.Clear();
				grid.Rows[0].Cells[3].Value = -1;

				grid.LayoutObject.Text = layout;
				Assert.False(grid.Cols[1].Visible);
				Assert.Equal(orders, grid.Cols.Select(c => c.Order).ToArray());
				Assert.Equal(123, grid.Cols[2].Width);
				Assert.Equal(3, grid.SortObject[0].ColIndex);
				Assert.Equal(iGSortOrder.Descending, grid.SortObject[0].SortOrder);
				// The rows are sorted again by the restored sort order.
				Assert.Equal(-1, grid.Cells[4, 3].Value);
			}
		}

		[Fact]
		public void LayoutFlagsChooseWhatIsSavedAndRestored()
		{
			using (iGrid grid = LayoutGrid())
			{
				// As the sample: the flags are set before saving and again before restoring.
				grid.LayoutObject.Flags = iGLayoutFlags.Width;
				grid.Cols[0].Width = 77;
				string layout = grid.LayoutObject.Text;

				grid.Cols[0].Width = 30;
				grid.Cols[0].Visible = false;
				grid.Cols[5].Order = 0;
				grid.LayoutObject.Text = layout;
				Assert.Equal(77, grid.Cols[0].Width);
				Assert.False(grid.Cols[0].Visible);
				Assert.Equal(0, grid.Cols[5].Order);

				Assert.ThrowsAny<Exception>(() => grid.LayoutObject.Text = "<other/>");
			}
		}

		[Fact]
		public void LayoutRestoresGrouping()
		{
			using (iGrid grid = LayoutGrid())
			{
				grid.GroupObject.Add(0);
				grid.Group();
				string layout = grid.LayoutObject.Text;
				grid.GroupObject.Clear();
				grid.Group();
				Assert.Equal(5, grid.Rows.Count);

				grid.LayoutObject.Text = layout;
				Assert.Equal(0, grid.GroupObject[0].ColIndex);
				Assert.Equal(iGRowType.AutoGroupRow, grid.Rows[0].Type);
			}
		}

		static UserGrid MergeGrid()
		{
			// As "Cell Merging Simple Demo": every cell filled, then cells spanned.
			UserGrid grid = new UserGrid();
			grid.Cols.Count = 6;
			grid.Rows.Count = 6;
			foreach (iGCell cell in grid.Cells)
				cell.Value = "R" + cell.RowIndex + "C" + cell.ColIndex;
			return grid;
		}

		[Fact]
		public void SpannedCellCoversItsNeighboursForNavigation()
		{
			using (UserGrid grid = MergeGrid())
			{
				iGCell top = grid.Cells[0, 2];
				top.SpanCols = 3;
				iGCell side = grid.Cells[2, 0];
				side.SpanRows = 3;
				Assert.Equal(new[] { "0,2", "2,0" }, grid.MergedCells.Select(c => c.RowIndex + "," + c.ColIndex).OrderBy(s => s).ToArray());

				// A covered cell made current gives its merged cell; the keyboard steps over it.
				grid.SetCurCell(0, 3);
				Assert.Equal(2, grid.CurCell.ColIndex);
				grid.Press(Keys.Right);
				Assert.Equal(5, grid.CurCell.ColIndex);
				grid.SetCurCell(1, 0);
				grid.Press(Keys.Down);
				grid.Press(Keys.Down);
				Assert.Equal(5, grid.CurCell.RowIndex);
			}
		}

		[Fact]
		public void MergedCellsCannotBeCutByRowMoves()
		{
			using (UserGrid grid = MergeGrid())
			{
				grid.Cells[1, 1].SpanRows = 2;
				grid.SortObject.Add(0, iGSortOrder.Descending);
				Assert.ThrowsAny<Exception>(() => grid.Cells[1, 4].SpanCols = 3);
				grid.Cells[1, 1].SpanRows = 1;
				Assert.Equal(0, grid.MergedCells.Count);
				grid.Sort();
				Assert.Equal("R5C0", grid.Cells[0, 0].Value);
			}
		}

		[Fact]
		public void MergeCellsInColsJoinsEqualNeighboursAndUnmergeSplitsThem()
		{
			using (UserGrid grid = new UserGrid())
			{
				// As "Merge Cells in Columns": sort by the merged columns, then merge them.
				grid.Cols.Add("Customer", "Customer");
				grid.Cols.Add("Order", "Order");
				grid.AddRow("C2", "O1");
				grid.AddRow("C1", "O1");
				grid.AddRow("C2", "O2");
				grid.AddRow("C1", "O1");
				grid.SortObject.Add("Customer");
				grid.SortObject.Add("Order");
				grid.Sort();
				grid.MergeCellsInCols(new[] { "Customer", "Order" });

				Assert.Equal(2, grid.Cells[0, 0].SpanRows);
				Assert.Equal(2, grid.Cells[2, 0].SpanRows);
				Assert.Equal(2, grid.Cells[0, 1].SpanRows);
				// Inside the second customer the orders differ: no merge there.
				Assert.Equal(1, grid.Cells[2, 1].SpanRows);
				Assert.Equal(3, grid.MergedCells.Count);

				grid.UnmergeCellsInCols(new[] { "Customer", "Order" }, true);
				Assert.Equal(0, grid.MergedCells.Count);
			}
		}

		static iGrid FooterGrid()
		{
			iGrid grid = new iGrid();
			grid.Cols.Add("name", "Name");
			grid.Cols.Add("qty", "Qty");
			grid.AddRow("a", 4);
			grid.AddRow("b", 1);
			grid.AddRow("c", 7);
			grid.AddRow("d", 2);
			grid.Footer.Visible = true;
			return grid;
		}

		[Fact]
		public void FooterSummariesFollowTheCellValues()
		{
			using (iGrid grid = FooterGrid())
			{
				// As "Footer Section", Basic Totals: a label row, then a row of summaries.
				grid.Footer.Rows.Count = 2;
				grid.Footer.Cells[0, 0].Value = "SUM";
				grid.Footer.Cells[1, 1].SummaryType = iGSummaryType.Sum;
				grid.Footer.Cells[0, 1].SummaryType = iGSummaryType.Max;
				grid.UpdateFooterSummaries();
				Assert.Equal(14m, grid.Footer.Cells[1, 1].Total);
				Assert.Equal(7m, Convert.ToDecimal(grid.Footer.Cells[0, 1].Value));

				grid.Cells[2, 1].Value = 10;
				grid.Rows.RemoveAt(0);
				grid.UpdateFooterSummaries();
				Assert.Equal(13m, grid.Footer.Cells[1, "qty"].Total);
				Assert.Equal("SUM", grid.Footer.Cells[0, 0].Value);
			}
		}

		[Fact]
		public void FooterCountAverageAndIncludeEvent()
		{
			using (iGrid grid = FooterGrid())
			{
				grid.Footer.Rows.Count = 2;
				grid.Footer.Cells[0, 1].SummaryType = iGSummaryType.Count;
				grid.Footer.Cells[1, 1].SummaryType = iGSummaryType.Average;
				// As "Footer Section", Advanced Totals: the first summary row counts even rows.
				grid.IncludeCellInFooterSummary += (s, e) =>
				{
					if (e.FooterRowIndex == 0)
						e.DoDefault = e.RowIndex % 2 == 0;
				};
				grid.UpdateFooterSummaries();
				Assert.Equal(2, Convert.ToInt32(grid.Footer.Cells[0, 1].Value));
				Assert.Equal(3.5m, Convert.ToDecimal(grid.Footer.Cells[1, 1].Value));
				// No footer rows is a valid count.
				grid.Footer.Rows.Count = 0;
				Assert.Equal(0, grid.Footer.Rows.Count);
			}
		}

		[Fact]
		public void CustomFooterSummaryUsesTheOtherTotals()
		{
			using (iGrid grid = FooterGrid())
			{
				// As "Group Summaries": a custom footer cell computed from a sum in another column.
				grid.Cols.Add("pct", "Pct");
				grid.Footer.Cells[0, 1].SummaryType = iGSummaryType.Sum;
				grid.Footer.Cells[0, 2].SummaryType = iGSummaryType.iGSTCustom;
				grid.CustomFooterSummary += (s, e) =>
				{
					Assert.Equal(2, e.ColIndex);
					e.Value = grid.Footer.Cells[e.RowIndex, "qty"].Total / 2;
				};
				grid.UpdateFooterSummaries();
				Assert.Equal(7m, grid.Footer.Cells[0, 2].Value);
			}
		}

		/// <summary>
		/// How far from its left edge the cell's first drawn pixel lies, on the grid as painted.
		/// </summary>
		static int FirstInkOffset(iGrid grid, Bitmap bmp, int rowIndex, int colIndex)
		{
			Rectangle r = grid.Cells[rowIndex, colIndex].GetBounds(false);
			Color back = bmp.GetPixel(r.Right - 3, r.Y + r.Height / 2);
			for (int x = r.X + 1; x < r.Right - 2; x++)
				for (int y = r.Y + 1; y < r.Bottom - 2; y++)
					if (bmp.GetPixel(x, y).ToArgb() != back.ToArgb())
						return x - r.X;
			return -1;
		}

		[Fact]
		public void FlatGridDrawsNoTreeAreaWhileTreeRowsDo()
		{
			using (UserGrid grid = new UserGrid())
			{
				grid.Cols.Add("a", "A", 80);
				grid.Cols.Add("b", "B", 80);
				grid.AddRow("Ab", "Ab");
				grid.AddRow("Ab", "Ab");
				// A tree row: its button area (and the tree lines in it) come before the text.
				grid.Rows[1].TreeButton = iGTreeButtonState.Hidden;
				using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
				{
					grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
					int plain = FirstInkOffset(grid, bmp, 0, 1);
					Assert.True(plain >= 0);
					Assert.Equal(plain, FirstInkOffset(grid, bmp, 0, 0));
					Assert.NotEqual(plain, FirstInkOffset(grid, bmp, 1, 0));
				}
			}
		}

		[Fact]
		public void AutoWidthLeavesRoomForTheTreeButtonAreaOnlyWhereItIsDrawn()
		{
			using (UserGrid grid = new UserGrid())
			{
				grid.Cols.Add("a", "A");
				grid.Cols.Add("b", "B");
				grid.AddRow("Some long text", "Some long text");
				grid.Cols.AutoWidth();
				int plain = grid.Cols[1].Width;
				Assert.Equal(plain, grid.Cols[0].Width);

				grid.Rows[0].TreeButton = iGTreeButtonState.Hidden;
				grid.Cols.AutoWidth();
				Assert.True(grid.Cols[0].Width > plain);
			}
		}
	}
}
