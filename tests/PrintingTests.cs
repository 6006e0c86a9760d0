/*
 * Prints grids built on a shown form through iGPrintManager and checks the pages it lays out.
 * Checks include counts of rendered pages, the events the manager raises per row, page and band,
 * and pixel colors sampled at offsets from the page margin bounds. RenderPages plugs in a
 * PreviewPrintController so printing produces page images instead of paper. It also returns the
 * margin bounds reported by PrintPage, which all pixel checks are measured from. Each test owns
 * its form and manager through using blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The print manager lays the grid out on pages and draws them: rendered through a preview
	/// controller (which Mono runs only when a CUPS printer is installed; see the README).
	/// </summary>
	public class PrintingTests
	{
		/// <summary>A shown form with a grid of the given column widths and row count, cell (r, c) = "rRcC".</summary>
		static iGrid MakeGrid(Form form, int rowCount, params int[] colWidths)
		{
			iGrid grid = new iGrid();
			grid.Dock = DockStyle.Fill;
			form.Controls.Add(grid);
			form.Show();
			foreach (int width in colWidths)
				grid.Cols.Add("Col" + grid.Cols.Count, width);
			grid.Rows.AddRange(rowCount);
			for (int r = 0; r < rowCount; r++)
				for (int c = 0; c < colWidths.Length; c++)
					grid.Cells[r, c].Value = "r" + r + "c" + c;
			return grid;
		}

		/// <summary>Prints the document through a preview controller and returns its pages.</summary>
		static Bitmap[] RenderPages(iGPrintManager manager, out Rectangle marginBounds)
		{
			// With no installed printer, this fails the test with a message that explains the
			// setup.
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0,
				"Mono renders a print preview only with a printer installed (CUPS); see the README.");
			// The preview controller keeps each printed page as an image; the pages are read from
			// its page infos after Print returns.
			PreviewPrintController controller = new PreviewPrintController();
			manager.Document.PrintController = controller;
			Rectangle bounds = Rectangle.Empty;
			// Runs once per page and keeps the last page's margin bounds. Pixel checks apply those
			// bounds to every page, so they hold only while all pages share the same margins.
			PrintPageEventHandler handler = (s, e) => bounds = e.MarginBounds;
			manager.Document.PrintPage += handler;
			try
			{
				manager.Document.Print();
			}
			finally
			{
				// Removed in finally, even when printing throws, so later renders of the same
				// document do not also run this handler.
				manager.Document.PrintPage -= handler;
			}
			marginBounds = bounds;
			// Each page image is copied into a new Bitmap so GetPixel can read it.
			return controller.GetPreviewPageInfo().Select(p => new Bitmap(p.Image)).ToArray();
		}

		static bool IsColor(Color pixel, Color color)
		{
			// Alpha is ignored; only red, green and blue are compared.
			return pixel.R == color.R && pixel.G == color.G && pixel.B == color.B;
		}

		[Fact]
		public void PagesHoldAsManyRowsAsFitUnderTheRepeatedHeader()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				iGrid grid = MakeGrid(form, 200, 100, 100);
				manager.Grid = grid;
				List<Tuple<int, int>> printed = new List<Tuple<int, int>>();
				manager.RowPrinted += (s, e) => printed.Add(Tuple.Create(e.RowIndex, e.PageNumber));

				Rectangle mb;
				Bitmap[] pages = RenderPages(manager, out mb);

				// Rows per page is the margin height minus one header, divided by the row height
				// and rounded down. For example, a 900 margin height, a 20 header and 20 rows give
				// 44.
				int rowsPerPage = (mb.Height - grid.Header.Height) / grid.Rows[0].Height;
				// Rounds up: with 44 rows per page, 200 rows need (200 + 43) / 44 = 5 pages, and
				// the last page holds 24 rows.
				int expectedPages = (200 + rowsPerPage - 1) / rowsPerPage;
				Assert.True(expectedPages > 1);
				Assert.Equal(expectedPages, pages.Length);
				Assert.Equal(expectedPages, manager.CalcPageCount());
				// Every row once, in order, rowsPerPage a page.
				Assert.Equal(Enumerable.Range(0, 200), printed.Select(p => p.Item1));
				// Row r is expected on page r / rowsPerPage + 1 because page numbers start at 1.
				// With 44 rows per page, row 44 is the first row on page 2.
				Assert.Equal(Enumerable.Range(0, 200).Select(r => r / rowsPerPage + 1), printed.Select(p => p.Item2));

				// With 10 rows left, CalcPageCount gives one page without printing again.
				grid.Rows.RemoveRange(10, 190);
				Assert.Equal(1, manager.CalcPageCount());
			}
		}

		[Fact]
		public void HeaderIsPrintedOnEveryPageOrOnlyBeforeTheFirstRow()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				iGrid grid = MakeGrid(form, 200, 100, 100);
				// The lime pixel 50 across and 3 down from the margin's top-left corner lies in
				// the header on any page that prints it.
				grid.Header.BackColor = Color.Lime;
				manager.Grid = grid;
				// The plain view fills header backgrounds with the header's color, not the system style.
				manager.PrintingStyle = iGPrintingStyle.PlainView;

				Rectangle mb;
				Bitmap[] pages = RenderPages(manager, out mb);
				Assert.True(pages.Length > 1);
				foreach (Bitmap page in pages)
					Assert.True(IsColor(page.GetPixel(mb.Left + 50, mb.Top + 3), Color.Lime));

				// With BeforeFirstRow only page 1 has a header, so the same pixel on page 2 is not
				// lime.
				manager.PrintGridHeader = iGPrintGridHeader.BeforeFirstRow;
				pages = RenderPages(manager, out mb);
				Assert.True(IsColor(pages[0].GetPixel(mb.Left + 50, mb.Top + 3), Color.Lime));
				Assert.False(IsColor(pages[1].GetPixel(mb.Left + 50, mb.Top + 3), Color.Lime));
			}
		}

		[Fact]
		public void GroupBoxOnFirstPageIsNotPrintedOnThePageToItsRight()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				// Two columns of 4 inches: two pages side by side.
				iGrid grid = MakeGrid(form, 5, 400, 400);
				grid.GroupBox.Visible = true;
				manager.Grid = grid;
				// The page to the right of page 1 holds the second column. With the group box
				// printed only on the first page, the sampled pixel there stays white.
				manager.PrintGroupBox = iGPrintGroupBox.OnFirstPage;

				Rectangle mb;
				Bitmap[] pages = RenderPages(manager, out mb);
				Assert.Equal(2, pages.Length);
				Assert.False(IsColor(pages[0].GetPixel(mb.Left + 50, mb.Top + 3), Color.White));
				Assert.True(IsColor(pages[1].GetPixel(mb.Left + 50, mb.Top + 3), Color.White));
			}
		}

		[Fact]
		public void MergedCellsArePrintedAcrossTheirRows()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				iGrid grid = MakeGrid(form, 3, 100, 100);
				for (int r = 0; r < 3; r++)
					grid.Cells[r, 0].Value = "Same";
				iGCellStyle mergedStyle = new iGCellStyle();
				mergedStyle.BackColor = Color.Lime;
				// Column 0 now holds "Same" in all three rows, and these cells are merged with the
				// lime style.
				grid.MergeCellsInCols(0, mergedStyle);
				manager.Grid = grid;

				Rectangle mb;
				Bitmap page = RenderPages(manager, out mb)[0];
				// The merged cell, drawn in its root's style, fills the first column of the three rows.
				int x = mb.Left + (grid.RowHeader.Visible ? grid.RowHeader.Width : 0) + 95;
				for (int r = 0; r < 3; r++)
					Assert.True(IsColor(page.GetPixel(x, mb.Top + grid.Header.Height + (2 * r + 1) * grid.Rows[0].Height / 2), Color.Lime));
			}
		}

		[Fact]
		public void FitColsOnPagePutsWideColumnsOnOnePageWidth()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				// Three columns of 4 inches do not fit on a page width, so each gets a page.
				iGrid grid = MakeGrid(form, 5, 400, 400, 400);
				// Yellow marks the last column so the grid's right edge can be found on the page.
				grid.Cols[2].CellStyle.BackColor = Color.Yellow;
				manager.Grid = grid;
				Rectangle mb;
				Assert.Equal(3, RenderPages(manager, out mb).Length);

				int rowY = mb.Top + grid.Header.Height + 5;
				// Each fit mode must put all three columns on one page, with the yellow column
				// ending at the right margin: lime... yellow 5 inside the margin, not yellow 5
				// outside it.
				foreach (iGFitColsOnPage fit in new[] { iGFitColsOnPage.ResizeCols, iGFitColsOnPage.ScaleGrid })
				{
					manager.FitColsOnPage = fit;
					Bitmap[] pages = RenderPages(manager, out mb);
					Assert.Single(pages);
					// The last column, drawn by the grid in its back color, ends at the right margin.
					Assert.True(IsColor(pages[0].GetPixel(mb.Right - 5, rowY), Color.Yellow), fit.ToString());
					Assert.False(IsColor(pages[0].GetPixel(mb.Right + 5, rowY), Color.Yellow), fit.ToString());
				}
			}
		}

		[Fact]
		public void BandsAreDrawnWithPageNumbersAndTheDocumentHeaderOnlyOnTheFirstPage()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				manager.Grid = MakeGrid(form, 200, 100);
				manager.PageFooter.MiddleSection.Text = "- Page %[PageNumber] of %[PageCount] -";
				manager.DocumentHeader.LeftSection.Text = "Document";
				List<iGCustomDrawPageBandEventArgs> footers = new List<iGCustomDrawPageBandEventArgs>();
				List<int> documentHeaderPages = new List<int>();
				// The event args are stored so their page numbers, page counts and bounds can be
				// checked after printing.
				manager.CustomDrawPageFooter += (s, e) => footers.Add(e);
				manager.CustomDrawDocumentHeader += (s, e) => documentHeaderPages.Add(e.PageNumber);

				Rectangle mb;
				Bitmap[] pages = RenderPages(manager, out mb);

				// A footer is drawn once on each page, numbered from 1, and every footer carries
				// the total page count.
				Assert.Equal(Enumerable.Range(1, pages.Length), footers.Select(f => f.PageNumber));
				Assert.All(footers, f => Assert.Equal(pages.Length, f.PageCount));
				Assert.Equal(new[] { 1 }, documentHeaderPages);
				// The footer sits at the bottom of the margins and its text is drawn.
				Rectangle footer = footers[0].Bounds;
				Assert.Equal(mb.Bottom, footer.Bottom);
				bool hasText = false;
				// Scans the first page's footer bounds for any pixel darker than half brightness.
				// The first one found ends both loops through their !hasText conditions.
				for (int x = footer.Left; x < footer.Right && !hasText; x++)
					for (int y = footer.Top; y < footer.Bottom && !hasText; y++)
						hasText = pages[0].GetPixel(x, y).GetBrightness() < 0.5f;
				Assert.True(hasText);
			}
		}

		[Fact]
		public void FilteredRowsAreLeftOutAndRequestedPageBreaksStartNewPages()
		{
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				manager.Grid = MakeGrid(form, 6, 100);
				// Row 0 is filtered out and row 3 starts a new page, so rows 1 and 2 print on page
				// 1 and rows 3 to 5 on page 2.
				manager.FilterRow += (s, e) => e.PrintRow = e.RowIndex != 0;
				manager.RequestPageBreak += (s, e) => e.PrintRowOnNextPage = e.RowIndex == 3;
				List<Tuple<int, int>> printed = new List<Tuple<int, int>>();
				manager.RowPrinted += (s, e) => printed.Add(Tuple.Create(e.RowIndex, e.PageNumber));

				Rectangle mb;
				Assert.Equal(2, RenderPages(manager, out mb).Length);
				Assert.Equal(new[] { 1, 2, 3, 4, 5 }, printed.Select(p => p.Item1));
				Assert.Equal(new[] { 1, 1, 2, 2, 2 }, printed.Select(p => p.Item2));
			}
		}

		[Fact]
		public void PrintPreviewWindowShowsEveryPage()
		{
			// Checked here because PrintPreview opens its own dialog rather than going through
			// RenderPages.
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0,
				"Mono renders a print preview only with a printer installed (CUPS); see the README.");
			using (Form form = new Form())
			using (iGPrintManager manager = new iGPrintManager())
			{
				manager.Grid = MakeGrid(form, 200, 100);
				int pageCount = manager.CalcPageCount();
				string pagesLabel = null;
				PrintPreviewControl preview = null;
				string pageAfterNext = null;
				DateTime start = DateTime.Now;
				// The timer ticks every 100 ms while PrintPreview has control. It finds the dialog
				// by caption, acts on it, then closes it so that PrintPreview returns.
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == manager.UIStrings.PrintPreview.Caption);
					if (dialog == null)
						return;
					preview = dialog.Controls.OfType<PrintPreviewControl>().FirstOrDefault();
					ToolStrip toolStrip = dialog.Controls.OfType<ToolStrip>().First();
					// The last label starting with "of" holds the page total, for example "of 5".
					// The dialog is used once that total matches CalcPageCount or 20 seconds have
					// passed.
					pagesLabel = toolStrip.Items.OfType<ToolStripLabel>().Select(l => l.Text).LastOrDefault(t => t.StartsWith("of"));
					if (pagesLabel == "of " + pageCount || DateTime.Now - start > TimeSpan.FromSeconds(20))
					{
						timer.Stop();
						// With the page box cleared, Next goes on from the page shown.
						ToolStripTextBox pageBox = toolStrip.Items.OfType<ToolStripTextBox>().First();
						pageBox.Text = "";
						try
						{
							toolStrip.Items["fToolStripButtonPageNext"].PerformClick();
							pageAfterNext = pageBox.Text;
						}
						finally
						{
							// Closed in finally so PrintPreview returns even if the click throws.
							dialog.Close();
						}
					}
				};
				timer.Start();
				manager.PrintPreview();
				timer.Dispose();

				Assert.NotNull(preview);
				// The preview control shows the manager's own document, the one CalcPageCount
				// counted.
				Assert.Same(manager.Document, preview.Document);
				Assert.Equal("of " + pageCount, pagesLabel);
				Assert.Equal("2", pageAfterNext);
			}
		}
	}
}
