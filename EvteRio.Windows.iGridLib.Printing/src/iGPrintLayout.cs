/*
 * Splits a grid print job into pages and draws them. The constructor does all the layout once. It
 * measures the four page bands and picks the printable, filtered columns. It packs those columns
 * into column pages, scaling the grid or narrowing the columns first when the settings ask. It
 * then packs the printable rows into row pages and crosses the two into the page list in the
 * chosen print order. DrawPage draws any page by index from that stored state, with bands in paper
 * units and the grid in grid pixels under a scale transform. The manager's events are raised
 * during layout (filters, page breaks, band bounds) and while drawing (custom band drawing, rows
 * printed).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// The bands a print manager prints around the grid.
    /// </summary>
    internal enum iGPrintBandKind
    {
        PageHeader,
        PageFooter,
        DocumentHeader,
        DocumentFooter
    }

    /// <summary>
    /// The pages of one print job: the columns and rows of the grid placed on pages inside the
    /// margins, and the drawing of each page. Grid coordinates are grid pixels, printed as
    /// hundredths of an inch (the printer's display unit), times the scale when the grid is
    /// scaled to the page width.
    /// </summary>
    internal sealed class iGPrintLayout
    {
        /// <summary>
        /// The rows printed on one strip of pages, and what else that strip holds.
        /// </summary>
        private sealed class RowPage
        {
            /// <summary>
            /// A position in fRows, not a grid row index: the strip prints fRows[FirstRow] through
            /// fRows[FirstRow + RowCount - 1].
            /// </summary>
            public int FirstRow;
            /// <summary>
            /// Can be 0, either on the extra page that holds only the document footer or on the
            /// single page of a job with no printed rows.
            /// </summary>
            public int RowCount;
            /// <summary>
            /// Set only on the first row page. Every column page of that strip keeps the document
            /// header's space, but only the leftmost one draws the header.
            /// </summary>
            public bool DocumentHeader;
            /// <summary>
            /// Set on the last row page, or on an extra empty page after it when the footer does
            /// not fit below the last row.
            /// </summary>
            public bool DocumentFooter;
            /// <summary>
            /// The group box and the column header each add their full height to the space the
            /// strip's rows use.
            /// </summary>
            public bool GroupBox;
            public bool Header;
        }

        private readonly iGPrintManager fManager;
        private readonly iGrid fGrid;
        /// <summary>
        /// The printable area in hundredths of an inch; its width drives the column pages and its
        /// height drives the row pages.
        /// </summary>
        private readonly Rectangle fMarginBounds;

        // The printed columns (public indexes, in display order), their printed widths and the
        // column pages as ranges of them.
        private readonly List<int> fCols = new List<int>();
        /// <summary>
        /// Printed widths in grid pixels, parallel to fCols. ResizeColsToWidth may have narrowed
        /// them from the grid's own widths.
        /// </summary>
        private readonly List<int> fColWidths = new List<int>();
        /// <summary>
        /// Column page p covers fCols[fColPageStarts[p]] onward for fColPageCounts[p] columns.
        /// After LayOutCols the two lists have the same length and at least one entry.
        /// </summary>
        private readonly List<int> fColPageStarts = new List<int>();
        private readonly List<int> fColPageCounts = new List<int>();
        // The printed rows and the row pages.
        private readonly List<int> fRows = new List<int>();
        /// <summary>
        /// fRows holds grid row indexes in print order; each row page refers to a run of positions
        /// in it.
        /// </summary>
        private readonly List<RowPage> fRowPages = new List<RowPage>();
        // The pages in print order, as (column page, row page).
        private readonly List<Point> fPages = new List<Point>();

        /// <summary>
        /// Zero when the row header is not printed, so the cells' x offsets start at this value in
        /// both cases.
        /// </summary>
        private readonly int fRowHdrWidth;
        private readonly int fGroupBoxHeight;
        private readonly int fHeaderHeight;
        /// <summary>
        /// Stays 1 unless ScaleGrid applies; it is set only when the grid is wider than the
        /// margins, so it never rises above 1.
        /// </summary>
        private float fScale = 1f;

        // The vertical space each band takes: its indents and text height.
        private readonly int fPageHeaderSpace;
        /// <summary>
        /// All four are paper units and are not scaled. LayOutRows converts the remaining page
        /// height to grid pixels by dividing by fScale.
        /// </summary>
        private readonly int fPageFooterSpace;
        private readonly int fDocumentHeaderSpace;
        private readonly int fDocumentFooterSpace;

        public iGPrintLayout(iGPrintManager manager, iGrid grid, Rectangle marginBounds)
        {
            fManager = manager;
            fGrid = grid;
            fMarginBounds = marginBounds;

            // The row header counts only when printing it is asked for and it is visible on
            // screen.
            fRowHdrWidth = manager.PrintRowHeader && grid.RowHeader.Visible ? grid.RowHeader.Width : 0;
            fGroupBoxHeight = manager.PrintGroupBox != iGPrintGroupBox.Never ? grid.GetGroupBoxHeightForPrinting() : 0;
            fHeaderHeight = manager.PrintGridHeader != iGPrintGridHeader.Never ? GetHeaderHeight(grid) : 0;

            // The band heights are asked for once, with a measuring graphics, for page 1.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The bands are measured before the layout because LayOutRows subtracts these
                // spaces from every page height.
                fPageHeaderSpace = GetBandSpace(g, iGPrintBandKind.PageHeader);
                fPageFooterSpace = GetBandSpace(g, iGPrintBandKind.PageFooter);
                fDocumentHeaderSpace = GetBandSpace(g, iGPrintBandKind.DocumentHeader);
                fDocumentFooterSpace = GetBandSpace(g, iGPrintBandKind.DocumentFooter);
            }

            // LayOutCols must run first: it sets fScale, which LayOutRows uses to turn page
            // heights into grid pixels.
            LayOutCols();
            LayOutRows();

            // With DownRight, each row page is followed by all its column pages before the next
            // row page; otherwise each column page takes all row pages in turn. For example, 2
            // column pages by 3 row pages give (0,0),(1,0),(0,1)... or (0,0),(0,1),(0,2),(1,0)...
            if (manager.PrintOrder == iGPrintOrder.DownRight)
            {
                for (int r = 0; r < fRowPages.Count; r++)
                    for (int c = 0; c < fColPageStarts.Count; c++)
                        fPages.Add(new Point(c, r));
            }
            else
            {
                for (int c = 0; c < fColPageStarts.Count; c++)
                    for (int r = 0; r < fRowPages.Count; r++)
                        fPages.Add(new Point(c, r));
            }
        }

        /// <summary>
        /// The number of column pages times the number of row pages. It is at least 1, since both
        /// layouts always add at least one page.
        /// </summary>
        public int PageCount
        {
            get { return fPages.Count; }
        }

        #region Layout

        private static int GetHeaderHeight(iGrid grid)
        {
            // A hidden header takes no height; otherwise only visible header rows add theirs.
            if (!grid.Header.Visible)
                return 0;
            int height = 0;
            for (int i = 0; i < grid.Header.Rows.Count; i++)
                if (grid.Header.Rows[i].Visible)
                    height += grid.Header.Rows[i].Height;
            return height;
        }

        /// <summary>
        /// Picks the printed columns and fits them on pages: each page gets as many columns as its
        /// width holds after the row header; a column wider than that gets a page of its own.
        /// </summary>
        private void LayOutCols()
        {
            // Columns are walked in display order, but fCols stores each column's Index so that
            // later code can reach the grid column while the display order is kept.
            for (int order = 0; order < fGrid.Cols.Count; order++)
            {
                iGCol col = fGrid.Cols.FromOrder(order);
                // A column must pass two filters: the grid's own printability test, then the
                // manager's FilterCol handler, which can drop more columns.
                if (!fGrid.IsColPrintable(col.Index))
                    continue;
                iGFilterColEventArgs e = new iGFilterColEventArgs(fGrid, col.Index);
                fManager.OnFilterCol(e);
                if (!e.PrintCol)
                    continue;
                fCols.Add(col.Index);
                fColWidths.Add(col.Width);
            }

            int totalWidth = fRowHdrWidth;
            foreach (int width in fColWidths)
                totalWidth += width;

            switch (fManager.FitColsOnPage)
            {
                // Example: columns plus row header total 1000 and the margin width is 750, so
                // fScale becomes 0.75 and the whole grid fits across one page.
                case iGFitColsOnPage.ScaleGrid:
                    if (totalWidth > fMarginBounds.Width && totalWidth > 0)
                        fScale = (float)fMarginBounds.Width / totalWidth;
                    break;
                // Only the columns are narrowed; the row header keeps its width.
                case iGFitColsOnPage.ResizeCols:
                    ResizeColsToWidth(fMarginBounds.Width - fRowHdrWidth);
                    break;
            }

            // The width left for columns, in grid pixels. With a margin width of 750 and a scale
            // of 0.75, this is 1000 minus the row header.
            float availableWidth = fMarginBounds.Width / fScale - fRowHdrWidth;
            int start = 0;
            while (start < fCols.Count)
            {
                int count = 0;
                float used = 0;
                // count == 0 lets the first column in, however wide, so each page takes at least
                // one column. Example with 650 available and widths 300, 300, 100, 800: the pages
                // hold {300, 300}, then {100}, then {800} alone.
                while (start + count < fCols.Count &&
                    (count == 0 || used + fColWidths[start + count] <= availableWidth))
                {
                    used += fColWidths[start + count];
                    count++;
                }
                fColPageStarts.Add(start);
                fColPageCounts.Add(count);
                start += count;
            }
            // When no columns print, one empty column page is added so that rows still get row
            // pages and their row headers still print.
            if (fColPageStarts.Count == 0)
            {
                fColPageStarts.Add(0);
                fColPageCounts.Add(0);
            }
        }

        /// <summary>
        /// Narrows the columns in proportion to their widths so that together they are no wider
        /// than the given width.
        /// </summary>
        private void ResizeColsToWidth(int width)
        {
            int colsWidth = 0;
            foreach (int w in fColWidths)
                colsWidth += w;
            // Nothing is done when the columns already fit or when there is no width to divide.
            if (colsWidth <= width || colsWidth == 0 || width <= 0)
                return;
            int left = width;
            int leftColsWidth = colsWidth;
            for (int i = 0; i < fColWidths.Count; i++)
            {
                // The running remainder keeps rounding errors from adding up, and the last column
                // gets exactly what is left. Example, fitting 100, 200, 300 into 300:
                // round(100·300/600)=50, then round(200·250/500)=100, then 300·150/300=150, for a
                // total of 300.
                int newWidth = (int)Math.Round((double)fColWidths[i] * left / leftColsWidth);
                leftColsWidth -= fColWidths[i];
                left -= newWidth;
                fColWidths[i] = newWidth;
            }
        }

        /// <summary>
        /// Picks the printed rows and fills the pages with them from the top down, repeating the
        /// group box and the header as the settings say; the document footer follows the last row,
        /// on a page of its own if it does not fit.
        /// </summary>
        private void LayOutRows()
        {
            // The same setting is used when drawing, so the printed group rows match the rows
            // chosen here.
            bool forceExpandGroups = fManager.ForceExpandGroups;
            for (int i = 0; i < fGrid.Rows.Count; i++)
            {
                // The grid's printability test comes first, then the manager's FilterRow handler
                // may drop the row.
                if (!fGrid.IsRowPrintable(i, forceExpandGroups))
                    continue;
                iGFilterRowEventArgs e = new iGFilterRowEventArgs(fGrid, i);
                fManager.OnFilterRow(e);
                if (e.PrintRow)
                    fRows.Add(i);
            }

            // The height between the page header and the page footer in paper units; every page
            // reserves both bands.
            int contentHeight = fMarginBounds.Height - fPageHeaderSpace - fPageFooterSpace;
            int next = 0;
            bool first = true;
            while (true)
            {
                RowPage page = new RowPage();
                page.FirstRow = next;
                page.DocumentHeader = first;
                // The document header takes room only on the first strip. Example: content 900,
                // document header 100 and scale 0.5 give (900-100)/0.5 = 1600 grid pixels.
                float available = (contentHeight - (first ? fDocumentHeaderSpace : 0)) / fScale;
                float used = 0;
                // The group box goes on the first strip, or on every strip with OnEachPage; the
                // header follows the same rule with OnEveryPage.
                page.GroupBox = fGroupBoxHeight > 0 &&
                    (fManager.PrintGroupBox == iGPrintGroupBox.OnEachPage || first);
                if (page.GroupBox)
                    used += fGroupBoxHeight;
                page.Header = fHeaderHeight > 0 &&
                    (fManager.PrintGridHeader == iGPrintGridHeader.OnEveryPage || first);
                if (page.Header)
                    used += fHeaderHeight;

                while (next < fRows.Count)
                {
                    int rowIndex = fRows[next];
                    // No page break is requested before the very first printed row. A request is
                    // ignored while the page is still empty, so each page takes at least one row
                    // and the loop always moves on.
                    if (next > 0)
                    {
                        iGRequestPageBreakEventArgs e = new iGRequestPageBreakEventArgs(fGrid, rowIndex);
                        fManager.OnRequestPageBreak(e);
                        if (e.PrintRowOnNextPage && page.RowCount > 0)
                            break;
                    }
                    int height = fGrid.Rows[rowIndex].Height;
                    // A row is refused only when the page already holds one, so a row taller than
                    // the page is still printed, alone.
                    if (page.RowCount > 0 && used + height > available)
                        break;
                    used += height;
                    page.RowCount++;
                    next++;
                }

                fRowPages.Add(page);
                // All rows are placed. The next step decides where the document footer goes.
                if (next >= fRows.Count)
                {
                    // The fit test is done on paper. Example: used 1200 grid pixels at scale 0.5
                    // is 600, and with a 50 footer and 700 available it fits. An empty last page
                    // always takes the footer.
                    if (fDocumentFooterSpace == 0 || used * fScale + fDocumentFooterSpace <= available * fScale ||
                        page.RowCount == 0)
                    {
                        page.DocumentFooter = true;
                    }
                    else
                    {
                        // An extra strip with no rows, no group box, no header and no document
                        // header; it exists only for the footer.
                        RowPage footerPage = new RowPage();
                        footerPage.FirstRow = next;
                        footerPage.DocumentFooter = true;
                        fRowPages.Add(footerPage);
                    }
                    break;
                }
                // Only the first strip gets the document header's allowance.
                first = false;
            }
        }

        #endregion

        #region Bands

        private iGPageBand GetBand(iGPrintBandKind kind)
        {
            switch (kind)
            {
                case iGPrintBandKind.PageHeader: return fManager.PageHeader;
                case iGPrintBandKind.PageFooter: return fManager.PageFooter;
                case iGPrintBandKind.DocumentHeader: return fManager.DocumentHeader;
                // Any kind other than the three above gives the document footer.
                default: return fManager.DocumentFooter;
            }
        }

        private Font GetSectionFont(iGPageBandSection section)
        {
            // Sections without their own font use the grid's font, both when measuring and when
            // drawing.
            return section.Font != null ? section.Font : fGrid.Font;
        }

        /// <summary>
        /// The height of the band's text: the tallest of its sections, in hundredths of an inch.
        /// </summary>
        private int GetBandTextHeight(iGPageBand band)
        {
            float height = 0;
            // Only sections with text count; an empty band measures 0.
            foreach (iGPageBandSection section in new iGPageBandSection[] { band.LeftSection, band.MiddleSection, band.RightSection })
            {
                if (string.IsNullOrEmpty(section.Text))
                    continue;
                // Lines are counted by '\n', so "A\nB" is two lines.
                int lineCount = section.Text.Split('\n').Length;
                // GetHeight(100f) gives the line spacing at 100 dpi, which is hundredths of an
                // inch. Example: a spacing of 0.18 inch gives 18, so three lines need 54.
                height = Math.Max(height, lineCount * GetSectionFont(section).GetHeight(100f));
            }
            return (int)Math.Ceiling(height);
        }

        /// <summary>
        /// The band's text bounds as a handler of its GetBounds event sets them; top is the top of
        /// the space the band takes.
        /// </summary>
        private Rectangle GetBandBounds(Graphics g, iGPrintBandKind kind, int top, int pageNumber, int pageCount)
        {
            iGPageBand band = GetBand(kind);
            iGIndent indent = band.Indent;
            // The default bounds span the margins less the side indents and start indent.Top below
            // top, as tall as the text.
            Rectangle bounds = new Rectangle(fMarginBounds.Left + indent.Left, top + indent.Top,
                fMarginBounds.Width - indent.Left - indent.Right, GetBandTextHeight(band));
            iGCustomDrawPageBandGetBoundsEventArgs e = new iGCustomDrawPageBandGetBoundsEventArgs(g, bounds, pageNumber, pageCount);
            // The handler's bounds replace the default ones. A zero height hides the band and
            // removes its space.
            fManager.OnCustomDrawBandGetBounds(kind, e);
            return e.Bounds;
        }

        /// <summary>
        /// The vertical space the band takes: its indents around its text, or nothing when it has
        /// no text and no handler gives it a height.
        /// </summary>
        private int GetBandSpace(Graphics g, iGPrintBandKind kind)
        {
            // Called from the constructor before the pages exist, so a handler here sees top 0,
            // page 1 and a page count of 0.
            Rectangle bounds = GetBandBounds(g, kind, 0, 1, 0);
            // A band with no height takes no space, not even its indents.
            if (bounds.Height <= 0)
                return 0;
            iGIndent indent = GetBand(kind).Indent;
            // Example: a top indent of 10, text of 20 and a bottom indent of 5 take 35.
            return indent.Top + bounds.Height + indent.Bottom;
        }

        private void DrawBand(Graphics g, iGPrintBandKind kind, int top, int pageNumber, int pageCount)
        {
            Rectangle bounds = GetBandBounds(g, kind, top, pageNumber, pageCount);
            // With empty bounds, nothing is drawn and the custom draw event is not raised.
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            iGCustomDrawPageBandEventArgs e = new iGCustomDrawPageBandEventArgs(g, bounds, pageNumber, pageCount);
            fManager.OnCustomDrawBand(kind, e);
            // A handler that draws the band itself turns off the default text.
            if (!e.DoDefault)
                return;

            iGPageBand band = GetBand(kind);
            // All three sections get the same bounds and differ only in horizontal alignment.
            DrawBandSection(g, band.LeftSection, bounds, StringAlignment.Near, pageNumber, pageCount);
            DrawBandSection(g, band.MiddleSection, bounds, StringAlignment.Center, pageNumber, pageCount);
            DrawBandSection(g, band.RightSection, bounds, StringAlignment.Far, pageNumber, pageCount);
        }

        private void DrawBandSection(Graphics g, iGPageBandSection section, Rectangle bounds, StringAlignment alignment,
            int pageNumber, int pageCount)
        {
            // The section's text for this page number and count; null draws nothing.
            string text = section.GetTextToPrint(pageNumber, pageCount);
            if (text == null)
                return;
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Near;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, GetSectionFont(section), Brushes.Black, bounds, format);
            }
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws a page: the page header, the document header on the first page, the grid part
        /// of the page, the document footer on the last page and the page footer.
        /// </summary>
        public void DrawPage(Graphics g, int pageIndex, Rectangle marginBounds)
        {
            // pageIndex is zero-based; the bands and events get one-based numbers.
            int pageNumber = pageIndex + 1;
            int pageCount = fPages.Count;
            // X is the column page and Y is the row page, as built in the constructor.
            int colPageIndex = fPages[pageIndex].X;
            RowPage rowPage = fRowPages[fPages[pageIndex].Y];

            int y = marginBounds.Top;
            DrawBand(g, iGPrintBandKind.PageHeader, y, pageNumber, pageCount);
            y += fPageHeaderSpace;
            // The document header's space is kept on every column page of the first strip so that
            // their grids start at the same height, but only the leftmost page draws it.
            if (rowPage.DocumentHeader)
            {
                if (colPageIndex == 0)
                    DrawBand(g, iGPrintBandKind.DocumentHeader, y, pageNumber, pageCount);
                y += fDocumentHeaderSpace;
            }

            // DrawGrid returns grid pixels, so the height is scaled and rounded up to put the
            // document footer just below the grid.
            int gridHeight = DrawGrid(g, colPageIndex, rowPage, y, pageNumber);
            y += (int)Math.Ceiling(gridHeight * fScale);

            // The document footer goes only on the rightmost column page of its strip.
            if (rowPage.DocumentFooter && colPageIndex == fColPageStarts.Count - 1)
                DrawBand(g, iGPrintBandKind.DocumentFooter, y, pageNumber, pageCount);
            // The page footer is pinned to the bottom of the margins, not placed after the grid.
            DrawBand(g, iGPrintBandKind.PageFooter, marginBounds.Bottom - fPageFooterSpace, pageNumber, pageCount);
        }

        /// <summary>
        /// Draws the grid part of a page at the given top and returns its height in grid units.
        /// </summary>
        private int DrawGrid(Graphics g, int colPageIndex, RowPage rowPage, int top, int pageNumber)
        {
            // The width of this column page's columns plus the row header decides the alignment.
            int firstCol = fColPageStarts[colPageIndex];
            int colCount = fColPageCounts[colPageIndex];
            int colsWidth = 0;
            for (int i = firstCol; i < firstCol + colCount; i++)
                colsWidth += fColWidths[i];
            int gridWidth = fRowHdrWidth + colsWidth;

            // Alignment is computed on paper, from the scaled width.
            float scaledWidth = gridWidth * fScale;
            float left = fMarginBounds.Left;
            switch (fManager.GridAlignment)
            {
                case iGPrintGridAlignment.Center:
                    left += (fMarginBounds.Width - scaledWidth) / 2;
                    break;
                case iGPrintGridAlignment.Far:
                    left += fMarginBounds.Width - scaledWidth;
                    break;
            }
            // A grid wider than the margins, such as a single oversized column, is kept at the
            // left margin.
            if (left < fMarginBounds.Left)
                left = fMarginBounds.Left;

            iGPrintingOptions options = fManager.PrintingOptions;
            // The state is saved so the transforms are undone even if a drawing call throws.
            GraphicsState state = g.Save();
            int y = 0;
            try
            {
                // Translating first and then scaling puts the origin at the grid's top left on
                // paper and makes all later coordinates grid pixels. Example: the point (100, 20)
                // at scale 0.5 lands at left + 50, top + 10.
                g.TranslateTransform(left, top);
                g.ScaleTransform(fScale, fScale);

                if (rowPage.GroupBox)
                {
                    // OnFirstPage draws it on the first page only; the pages to its right keep its space,
                    // as they do the document header's.
                    if (colPageIndex == 0 || fManager.PrintGroupBox == iGPrintGroupBox.OnEachPage)
                        DrawGroupBox(g, gridWidth, options);
                    // The group box's space is kept whether or not it is drawn.
                    y += fGroupBoxHeight;
                }
                // The outline starts below the group box and encloses the header and the rows.
                int outlineTop = y;
                if (rowPage.Header)
                {
                    DrawHeader(g, firstCol, colCount, y, options);
                    y += fHeaderHeight;
                }
                for (int i = rowPage.FirstRow; i < rowPage.FirstRow + rowPage.RowCount; i++)
                {
                    int rowIndex = fRows[i];
                    int height = DrawRow(g, rowPage, rowIndex, i, firstCol, colCount, y, options);
                    y += height;
                    // Raised once for each column page a row appears on, with the grid row index
                    // and the one-based page number.
                    fManager.OnRowPrinted(new iGRowPrintedEventArgs(fGrid, rowIndex, pageNumber));
                }

                Color outlineColor = fManager.OutlineColor;
                // An empty colour turns the outline off, and nothing is drawn without header or
                // rows. The pen width is divided by fScale because the transform multiplies it
                // back: at scale 0.5 the width is about 2.78 grid pixels, or 1.39 on paper.
                if (!outlineColor.IsEmpty && y > outlineTop && gridWidth > 0)
                {
                    // A one-point line: 100/72 hundredths of an inch on paper.
                    using (Pen pen = new Pen(outlineColor, 100f / 72f / fScale))
                    {
                        // Inset keeps the line inside the rectangle, so it does not spill past the
                        // grid's edges.
                        pen.Alignment = PenAlignment.Inset;
                        g.DrawRectangle(pen, 0, outlineTop, gridWidth, y - outlineTop);
                    }
                }
            }
            finally
            {
                g.Restore(state);
            }
            // The total height in grid pixels: group box, header and rows.
            return y;
        }

        private bool HasCellControl(iGPrintCellControls control)
        {
            // A cell control is drawn only when the SystemElemControls option and that control's
            // flag are both set.
            return (fManager.PrintingOptions & iGPrintingOptions.SystemElemControls) != 0 &&
                (fManager.PrintCellControls & control) != 0;
        }

        private void DrawGroupBox(Graphics g, int width, iGPrintingOptions options)
        {
            // The fill flag is passed for two arguments, and the sort-info argument is true when
            // SystemSortInfo is off.
            bool fillBackground = (options & iGPrintingOptions.FillColHdrBackground) != 0;
            bool systemStyle = (options & iGPrintingOptions.DrawSystemStyledHeader) != 0;
            fGrid.DrawGroupBox(g, 0, 0, width, fGroupBoxHeight, fManager.GroupBoxColHdrBorderColor,
                fillBackground, fillBackground, systemStyle,
                (options & iGPrintingOptions.SystemSortInfo) == 0,
                HasCellControl(iGPrintCellControls.ComboButton), HasCellControl(iGPrintCellControls.XButton),
                false, true);
        }

        /// <summary>
        /// Draws the header rows (row 0 at the bottom) over the page's columns; a merged header is
        /// drawn once across the columns and rows of its span on the page. As on screen, column
        /// headers have no x-buttons (only the group box does).
        /// </summary>
        private void DrawHeader(Graphics g, int firstCol, int colCount, int top, iGPrintingOptions options)
        {
            bool fillBackground = (options & iGPrintingOptions.FillColHdrBackground) != 0;
            bool systemStyle = (options & iGPrintingOptions.DrawSystemStyledHeader) != 0;
            bool drawSortInfo = (options & iGPrintingOptions.SystemSortInfo) != 0;
            bool drawComboButton = HasCellControl(iGPrintCellControls.ComboButton);

            Color lineColor = fManager.GridLineColor;
            // Either pen can be null; that line is then not drawn and takes no width from the
            // contents.
            using (Pen hPen = fGrid.GetGridLinePenForPrinting(fGrid.Header.HGridLinesStyle, null, iGThemeArea.Header, lineColor))
            using (Pen vPen = fGrid.GetGridLinePenForPrinting(fGrid.Header.VGridLinesStyle, null, iGThemeArea.Header, lineColor))
            {
                // The corner over the row header.
                if (fRowHdrWidth > 0)
                {
                    // The corner above the row header gets the header's background and lines.
                    if (fillBackground)
                        using (Brush brush = new SolidBrush(fGrid.Header.BackColor))
                            g.FillRectangle(brush, 0, top, fRowHdrWidth, fHeaderHeight);
                    DrawCellLines(g, 0, top, fRowHdrWidth, fHeaderHeight, hPen, vPen);
                }

                iGHdrRowCollection rows = fGrid.Header.Rows;
                // Span roots already drawn on this page, so a header spanning several columns or
                // rows is drawn once per page.
                HashSet<long> drawnRoots = new HashSet<long>();
                int y = top;
                // Rows go from the last index down to 0, drawing top to bottom, so row 0 ends up
                // at the bottom.
                for (int r = rows.Count - 1; r >= 0; r--)
                {
                    if (!rows[r].Visible)
                        continue;
                    int x = fRowHdrWidth;
                    for (int i = firstCol; i < firstCol + colCount; i++)
                    {
                        int colIndex = fCols[i];
                        int rootRow, rootCol;
                        fGrid.GetColHdrSpanRootForPrinting(r, colIndex, out rootRow, out rootCol);
                        // Packs the root's row and column into one set key; for example, row 1 and
                        // column 3 give 2147483650.
                        long rootKey = (long)rootRow * int.MaxValue + rootCol;
                        int colX = x;
                        // x moves on before the skip, so the next column stays in place even when
                        // this one is covered by a span already drawn.
                        x += fColWidths[i];
                        if (!drawnRoots.Add(rootKey))
                            continue;

                        // The span on this page: the next columns and the rows below with the same
                        // root.
                        int width = fColWidths[i];
                        // Only columns on this page widen the span. A span that crosses the page
                        // edge is cut there and is drawn again from its first column on the next
                        // page, since each page starts with an empty set.
                        for (int j = i + 1; j < firstCol + colCount; j++)
                        {
                            int nextRootRow, nextRootCol;
                            fGrid.GetColHdrSpanRootForPrinting(r, fCols[j], out nextRootRow, out nextRootCol);
                            if (nextRootRow != rootRow || nextRootCol != rootCol)
                                break;
                            width += fColWidths[j];
                        }
                        int height = rows[r].Height;
                        // Hidden rows below add no height, but the loop continues through them
                        // while the root matches.
                        for (int below = r - 1; below >= 0; below--)
                        {
                            int belowRootRow, belowRootCol;
                            fGrid.GetColHdrSpanRootForPrinting(below, colIndex, out belowRootRow, out belowRootCol);
                            if (belowRootRow != rootRow || belowRootCol != rootCol)
                                break;
                            if (rows[below].Visible)
                                height += rows[below].Height;
                        }

                        // The contents shrink by the line widths because the lines are drawn
                        // inside the cell. Example: width 80 with a 1-pixel pen leaves 79.
                        int contentsWidth = width - (vPen != null ? (int)vPen.Width : 0);
                        int contentsHeight = height - (hPen != null ? (int)hPen.Width : 0);
                        if (contentsWidth > 0 && contentsHeight > 0)
                        {
                            fGrid.DrawColHdrForPrinting(g, r, colIndex, colX, y, contentsWidth, contentsHeight,
                                fillBackground, systemStyle, drawSortInfo, drawComboButton, false, false);
                        }
                        // The lines are drawn even when the contents are too small to draw.
                        DrawCellLines(g, colX, y, width, height, hPen, vPen);
                    }
                    // The next row starts below this row's own height; cells already covered by a
                    // span are skipped through drawnRoots.
                    y += rows[r].Height;
                }
            }
        }

        /// <summary>
        /// Draws a row: its row header, then a group row's text across the columns, or the cells
        /// (merged cells as the grid shows them) and the row text cell under them; returns the row
        /// height.
        /// </summary>
        private int DrawRow(Graphics g, RowPage rowPage, int rowIndex, int rowOrdinal, int firstCol, int colCount, int y,
            iGPrintingOptions options)
        {
            iGRow row = fGrid.Rows[rowIndex];
            int height = row.Height;
            // Any row type other than Normal is drawn as a group row.
            bool isGroupRow = row.Type != iGRowType.Normal;
            // The first printed row is odd, as the grid counts its rows for alternate colors.
            bool isEven = rowOrdinal % 2 == 1;
            bool isOdd = !isEven;
            bool drawComboButton = HasCellControl(iGPrintCellControls.ComboButton);
            bool drawEllipsisButton = HasCellControl(iGPrintCellControls.EllipsisButton);
            bool drawTreeButton = HasCellControl(iGPrintCellControls.TreeButton);
            bool forceExpanded = fManager.ForceExpandGroups;

            // The width of the columns on this page, without the row header.
            int colsWidth = 0;
            for (int i = firstCol; i < firstCol + colCount; i++)
                colsWidth += fColWidths[i];

            Color lineColor = fManager.GridLineColor;

            if (fRowHdrWidth > 0)
            {
                using (Pen hPen = fGrid.GetGridLinePenForPrinting(fGrid.RowHeader.HGridLinesStyle, null, iGThemeArea.RowHeader, lineColor))
                using (Pen vPen = fGrid.GetGridLinePenForPrinting(fGrid.RowHeader.VGridLinesStyle, null, iGThemeArea.RowHeader, lineColor))
                {
                    int contentsWidth = fRowHdrWidth - (vPen != null ? (int)vPen.Width : 0);
                    int contentsHeight = height - (hPen != null ? (int)hPen.Width : 0);
                    if (contentsWidth > 0 && contentsHeight > 0)
                    {
                        fGrid.DrawRowHdrContents(g, rowIndex, 0, y, contentsWidth, contentsHeight,
                            (options & iGPrintingOptions.FillRowHdrBackground) != 0,
                            (options & iGPrintingOptions.DrawSystemStyledRowHeader) != 0, true);
                    }
                    DrawCellLines(g, 0, y, fRowHdrWidth, height, hPen, vPen);
                }
            }

            // With no columns on the page, only the row header is drawn.
            if (colsWidth <= 0)
                return height;

            if (isGroupRow)
            {
                using (Pen hPen = fGrid.GetGridLinePenForPrinting(fGrid.GridLines.GroupRows, iGOrientation.Horizontal, iGThemeArea.Cells, lineColor))
                {
                    // Example: level 2 with a LevelIndent of 20 starts the text 40 pixels in,
                    // capped at the page's column width.
                    int indent = Math.Min(row.Level * fGrid.LevelIndent, colsWidth);
                    int x = fRowHdrWidth + indent;
                    int width = colsWidth - indent;
                    int contentsHeight = height - (hPen != null ? (int)hPen.Width : 0);
                    if (width > 0 && contentsHeight > 0)
                    {
                        fGrid.DrawCellContents(g, rowIndex, -1, true, x, y, width, contentsHeight,
                            (options & iGPrintingOptions.FillGroupRowBackground) != 0, x, y, width, contentsHeight,
                            false, false, drawComboButton, drawEllipsisButton, drawTreeButton, false,
                            iGTreeBranchState.NotSpecified, forceExpanded, null, true);
                    }
                    // A group row gets only its bottom line, across all its columns, and no
                    // vertical lines.
                    DrawCellLines(g, fRowHdrWidth, y, colsWidth, height, hPen, null);
                }
                return height;
            }

            // With row text visible, the cells take at most NormalCellHeight and the rest below is
            // the row text cell. Example: height 40 with a normal height of 25 leaves 15 for the
            // row text, less the line width.
            int cellsHeight = height;
            if (fGrid.RowTextVisible)
                cellsHeight = Math.Min(row.NormalCellHeight, height);
            bool fillBackground = (options & iGPrintingOptions.FillCellBackground) != 0;

            using (Pen hPen = fGrid.GetGridLinePenForPrinting(fGrid.GridLines.Horizontal, iGOrientation.Horizontal, iGThemeArea.Cells, lineColor))
            using (Pen vPen = fGrid.GetGridLinePenForPrinting(fGrid.GridLines.Vertical, iGOrientation.Vertical, iGThemeArea.Cells, lineColor))
            {
                int hLineWidth = hPen != null ? (int)hPen.Width : 0;
                int vLineWidth = vPen != null ? (int)vPen.Width : 0;
                // There is no row text area when the cells fill the whole row.
                bool hasRowText = cellsHeight < height;
                int x = fRowHdrWidth;
                for (int i = firstCol; i < firstCol + colCount; i++)
                {
                    int width = fColWidths[i];
                    int cellX = x;
                    x += width;

                    // A merged cell is drawn once, from its first row and column on the page, across
                    // the rows and columns of its span there.
                    int rootRow, rootCol;
                    fGrid.GetCellSpanRootForPrinting(rowIndex, fCols[i], out rootRow, out rootCol);
                    // The cell is skipped when its left neighbour on this page or the row above on
                    // this page belongs to the same merged cell. A span that starts left of or
                    // above the page is therefore drawn from its first cell on the page.
                    if ((i > firstCol && IsInSpan(rowIndex, fCols[i - 1], rootRow, rootCol)) ||
                        (rowOrdinal > rowPage.FirstRow && IsInSpan(fRows[rowOrdinal - 1], fCols[i], rootRow, rootCol)))
                        continue;
                    // The span widens over the next columns on this page with the same root.
                    for (int j = i + 1; j < firstCol + colCount && IsInSpan(rowIndex, fCols[j], rootRow, rootCol); j++)
                        width += fColWidths[j];
                    int spanHeight = 0;
                    // The span grows by the full height of the following rows on this page with
                    // the same root, row text included.
                    for (int k = rowOrdinal + 1; k < rowPage.FirstRow + rowPage.RowCount &&
                        IsInSpan(fRows[k], fCols[i], rootRow, rootCol); k++)
                        spanHeight += fGrid.Rows[fRows[k]].Height;

                    int contentsWidth = width - vLineWidth;
                    // The bottom line's width is reserved only without row text; with row text,
                    // the row-wide line below closes the row.
                    int contentsHeight = cellsHeight + spanHeight - (hasRowText ? 0 : hLineWidth);
                    if (contentsWidth > 0 && contentsHeight > 0)
                    {
                        // The root cell's contents are drawn, so a span continued from an earlier
                        // page shows the root's value again.
                        fGrid.DrawCellContents(g, rootRow, rootCol, true, cellX, y, contentsWidth, contentsHeight,
                            fillBackground, cellX, y, contentsWidth, contentsHeight, isEven, isOdd,
                            drawComboButton, drawEllipsisButton, drawTreeButton, false,
                            iGTreeBranchState.NotSpecified, forceExpanded, null, true);
                    }
                    // With row text, the cells get only vertical lines; the horizontal line comes
                    // from the row-wide line drawn after the loop.
                    DrawCellLines(g, cellX, y, width, (hasRowText ? cellsHeight : height) + spanHeight, hasRowText ? null : hPen, vPen);
                }

                if (hasRowText)
                {
                    // The row text fills what is left below the cells, less the bottom line.
                    int textHeight = height - cellsHeight - hLineWidth;
                    if (textHeight > 0)
                    {
                        fGrid.DrawCellContents(g, rowIndex, -1, true, fRowHdrWidth, y + cellsHeight, colsWidth, textHeight,
                            fillBackground, fRowHdrWidth, y + cellsHeight, colsWidth, textHeight, isEven, isOdd,
                            drawComboButton, drawEllipsisButton, drawTreeButton, false,
                            iGTreeBranchState.NotSpecified, forceExpanded, null, true);
                    }
                    // One horizontal line along the bottom of the whole row, below the row text.
                    DrawCellLines(g, fRowHdrWidth, y, colsWidth, height, hPen, null);
                }
            }
            return height;
        }

        /// <summary>
        /// Whether the cell belongs to the merged cell with the given root.
        /// </summary>
        private bool IsInSpan(int rowIndex, int colIndex, int rootRow, int rootCol)
        {
            int cellRootRow, cellRootCol;
            fGrid.GetCellSpanRootForPrinting(rowIndex, colIndex, out cellRootRow, out cellRootCol);
            // Two cells are in the same merged cell when the grid gives them the same root.
            return cellRootRow == rootRow && cellRootCol == rootCol;
        }

        /// <summary>
        /// Draws a cell's grid lines: the horizontal one along its bottom, the vertical one along
        /// its right edge, each inside the cell.
        /// </summary>
        private static void DrawCellLines(Graphics g, int x, int y, int width, int height, Pen hPen, Pen vPen)
        {
            if (hPen != null)
            {
                // The line's centre sits half its width inside the edge. Example: a 2-pixel pen
                // with y 0 and height 20 draws at 19, covering 18 to 20.
                float lineY = y + height - hPen.Width / 2f;
                g.DrawLine(hPen, x, lineY, x + width, lineY);
            }
            if (vPen != null)
            {
                // The same applies to the right edge: a pen of width w is centred w/2 inside x +
                // width.
                float lineX = x + width - vPen.Width / 2f;
                g.DrawLine(vPen, lineX, y, lineX, y + height);
            }
        }

        #endregion
    }
}
