/*
 * Sizes columns to their content, spreads spare or missing width over resizable columns, works out
 * row visibility and alternate-row parity, moves rows while keeping dependent state in step, maps
 * row keys to indexes and adds rows. AutoWidthCol measures body, footer and header cells with one
 * Graphics object and keeps separate maxima for the column itself and for group rows. It then
 * clamps those maxima to allowed bounds and applies them, either to one column or spread over a
 * range of columns. DoAutoResizeCols keeps a cached set of column widths until NullOldColWidths
 * clears it after any content-driven change. Rows are reached through fRowsMap, which maps a row
 * index to a page and a position, so a move reorders only the map and the structures indexed by
 * row.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    // iGrid

    /// <summary>
    /// Represents the iGrid grid control. Allows you to display and edit tabular data.
    /// </summary>
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        // methods and properties not in the public interface ********************************************

        // Column auto width
        internal void AutoWidthCol(int colIndex, bool checkRowParms, int rowIndex, int rowCount, bool allowDecrease, iGRowTextKinds rowTextKinds)
        {
            // The row range is validated only when checkRowParms is true; the column index is
            // always checked.
            CheckColIndex(colIndex);
            if (checkRowParms)
                CheckRowIndexAndCount(rowIndex, rowCount, "rowCount");
            iGColData col = fColDatas[colIndex];
            int order = GetColOrder(colIndex);
            iGColDisposition disp = GetColDisposition(order);
            // specRez is true for ordinary columns and columns above row text, whose measured
            // width is applied to this one column. For any other disposition, the width is spread
            // over the row text columns or over the span used by group rows.
            bool specRez = (disp == iGColDisposition.Normal || disp == iGColDisposition.AboveRowText);
            // While columns auto-resize, only ordinary and above-row-text columns may be
            // auto-sized; any other disposition throws.
            if (!specRez && fAutoResizeCols)
                throw new InvalidOperationException("Operation is not allowed when column auto resize mode is on");
            // The out flag from ColToX stands in for the tree-column test when no tree column is
            // specified, and later triggers the level-indent subtraction for header cells.
            bool dummy; int colXFrom = ColToX(order, false, out dummy);
            bool containsTreeCol;
            if (IsTreeColSpecified()) containsTreeCol = IsTreeCol(colIndex);
            else containsTreeCol = dummy;
            bool rtlNear = (RightToLeft == RightToLeft.Yes);
            bool rowTextDisplayed = IsRowTextDisplayed();
            int groupObjectColCount = GetGroupObjectColCount();
            int rowTextEndColOrder = GetRowTextEndColOrder();
            int lastVisibleFrozenColOrder = GetLastVisibleFrozenColOrder();
            int rowTextEndVisibleColOrder = GetRowTextEndVisibleColOrder();
            // begInd is the first column order used for group row width, and endInd is passed as a
            // count of orders from there. With 6 columns and no cell values shown in groups,
            // endInd is 5, which covers orders 1 to 5.
            int begInd = 1;
            int endInd = (fDisplayCellValuesInGroups ? (int)fDisplayCellValuesInGroupsFirstColOrder : fColCount) - 1;
            // width holds the widest group row and widthG the widest other cell. widthRowVis and
            // widthGRowVis count the group rows and row text cells measured in the non-specRez
            // path, and later decide whether each area is clamped and set.
            int width = 0; int widthG = 0; int widthRowVis = 0; int widthGRowVis = 0; 
            // The Graphics object is shared by every measurement and disposed when the block ends.
            using (Graphics graphics = CreateGraphics()) 
            {
                // Body cells are measured only when the auto width mode includes Cells.
                if ((fAutoWidthColMode & iGAutoWidthColMode.Cells) != 0)
                {
                    int lastVisibleFrozenRowIndex = GetLastVisibleFrozenRowIndex();
                    int treeButtonAreaWidth = GetTreeButtonAreaWidth();
                    iGCellStyle colStyle = col.CellStyle;
                    // focus flags
                    bool doNotFocusGroupRow = ((rowTextKinds & iGRowTextKinds.GroupRow) == 0);
                    bool doNotFocusRowTextCell = ((rowTextKinds & iGRowTextKinds.RowTextCell) == 0);
                    // A visibility property that is not selected is treated as true, so it never
                    // excludes a row. For example, with only Visible selected, a row under a
                    // collapsed parent is still measured.
                    bool checkRowVisible = ((fAutoWidthColCheckRowVisibility & iGRowVisibilityProperties.Visible) != 0);
                    bool checkRowFiltered = ((fAutoWidthColCheckRowVisibility & iGRowVisibilityProperties.VisibleFiltered) != 0);
                    bool checkRowParentExpanded = ((fAutoWidthColCheckRowVisibility & iGRowVisibilityProperties.VisibleParentExpanded) != 0);
                    // find max. width
                    for (int i = rowIndex; i < rowIndex + rowCount; i++)
                    {
                        iGCellData cell = GetCellDataInternal(i, colIndex);
                        iGRowData row = GetRowDataInternal(i);
                        bool isGroupRow = IsGroupRow(row);
                        if (!IsRowVisibleInternal(checkRowVisible ? row.Visible : true, checkRowParentExpanded ? row.VisibleParentExpanded : true, checkRowFiltered ? row.VisibleFiltered : true))
                            continue;
                        // In an ordinary column, a group row is measured only if the column has a
                        // group summary, and it is then treated as a normal cell. In the row text
                        // path, group rows and row text cells are each skipped unless requested
                        // and actually shown.
                        if (specRez)
                        {
                            if (isGroupRow)
                            {
                                if (col.GroupSummaryType == iGSummaryType.None)
                                    continue;
                                else
                                    isGroupRow = false;
                            }
                        }
                        else
                        {
                            if (isGroupRow)
                            {
                                if (doNotFocusGroupRow)
                                    continue;
                                if (fGroupTitleLastVisibleColOrder == -1)
                                    continue;
                            }
                            else
                            {
                                if (doNotFocusRowTextCell || !rowTextDisplayed)
                                    continue;
                            }
                        }
                        // Cells with a span value below 1 are skipped. A root spanning several
                        // columns is measured only when span handling is not NoAutoSize.
                        if (cell.SpanCols >= 1 && cell.SpanRows >= 1 && (cell.SpanCols == 1 || fAutoWidthColSpanHandling != iGAutoSizeSpanHandling.NoAutoSize))
                        {
                            if (!specRez)
                            {
                                if (isGroupRow)
                                    widthRowVis++;
                                else if (rowTextDisplayed)
                                    widthGRowVis++;
                            }
                            // The height available for content depends on the disposition.
                            // Ordinary columns use the full row height and above-row-text columns
                            // use the normal cell height. Row text uses the remainder, so a
                            // 40-pixel row with a 22-pixel normal part leaves 18.
                            int height;
                            if (specRez)
                            {
                                if (disp == iGColDisposition.AboveRowText)
                                    height = row.NormalCellHeight;
                                else
                                    height = row.Height;
                            }
                            else if (rowTextDisplayed)
                                height = row.Height - row.NormalCellHeight;
                            else
                                height = row.Height;

                            // A vertically merged root gains the height of the rows it covers, and
                            // the horizontal grid line is then taken off.
                            if (cell.SpanRows > 1)
                                height += MergedCellExpandHeightDelta(i, cell.SpanRows);
                            height -= GetCellHGridLineWidth(i, isGroupRow, disp == iGColDisposition.AboveRowText, lastVisibleFrozenRowIndex, null);

                            // The font comes from the cell, row and column styles in the normal
                            // control state.
                            Font normalFont = GetUniCellFont(iGGridSection.Cells, i, colIndex, 
                                cell.Style, row.CellStyle, colStyle, iGControlState.Normal, false, false, false, false);
                            int cellWidth = GetUniCellContentsWithIndentsWidth(iGGridSection.Cells, graphics, normalFont, height,
                                cell.Value, cell.AuxValue, cell.ImageIndex, i, colIndex, cell.Style, row.CellStyle, colStyle, null, -1, false, true);

                            // The tree button area is added where the cell draws it (a visible or
                            // hidden button, not an absent one). The grouping indent delta is
                            // always removed.
                            if (isGroupRow || containsTreeCol)
                            {
                                if (row.TreeButton != iGTreeButtonState.Absent)
                                    cellWidth += treeButtonAreaWidth;
                                cellWidth -= GetCellWidthGroupingDelta(true, i, row.Level, groupObjectColCount);
                            }

                            // With SizeRootUsingSpan, the widths of the other visible spanned
                            // columns are subtracted, so this column gets only the remainder. For
                            // example, content 150 over three columns whose other two are 40 and
                            // 30 needs 80 here.
                            if (cell.SpanCols > 1 && fAutoWidthColSpanHandling == iGAutoSizeSpanHandling.SizeRootUsingSpan)
                            {
                                for (int j = 1; j < cell.SpanCols; j++)
                                {
                                    int nextOrder = order + j;
                                    int nextColIndex = fColIdxFromOrd[nextOrder];
                                    if (IsColVisible(nextColIndex))
                                        cellWidth -= fColDatas[nextColIndex].Width;
                                }
                            }

                            // Only the row text path leaves isGroupRow true here, so group rows
                            // feed width and every other measured cell feeds widthG.
                            if (isGroupRow)
                            {
                                if (cellWidth > width)
                                    width = cellWidth;
                            }
                            else if (cellWidth > widthG)
                                widthG = cellWidth;
                        }
                    }
                    // Footer cells compete for widthG too. A footer cell whose span id matches the
                    // column on either side in display order is part of a multi-column span and is
                    // not measured.
                    if (fFooterVisible)
                    {
                        for (int i = 0; i < fFooterRowCount; i++)
                        {
                            iGFooterCellData footerCell = GetFooterCellDataInternal(i, colIndex);
                            iGFooterRowData footerRow = fFooterRows[i];
                            if (!footerRow.Visible)
                                continue;
                            // The span map is row-major with fColCount entries per row, indexed by
                            // column index, so footer row 2 of a 5-column grid starts at entry 10.
                            int rowInMap = i * fColCount;
                            int curSpan = fFooterSpanMap[rowInMap + colIndex];
                            if (order != 0 && curSpan == fFooterSpanMap[rowInMap + fColIdxFromOrd[order - 1]])
                                continue;
                            if (order != fColCount - 1 && curSpan == fFooterSpanMap[rowInMap + fColIdxFromOrd[order + 1]])
                                continue;
                            Font normalFont = GetUniCellFont(iGGridSection.Footer, i, colIndex, 
                                footerCell.Style, null, colStyle, iGControlState.Normal, false, false, false, false);

                            // The first footer row loses the width of the separating line above
                            // it; later rows lose the horizontal grid line width.
                            int height = footerRow.Height;
                            if (i == 0)
                                height -= fFooterSeparatingLine.Width;
                            else
                                height -= fHGridLinesStyle.Width;
                            int cellWidth = GetUniCellContentsWithIndentsWidth(iGGridSection.Footer, graphics, normalFont, height,
                                footerCell.Value, footerCell.AuxValue, footerCell.ImageIndex, i, colIndex, 
                                footerCell.Style, null, colStyle, null, -1, false, true);

                            if (cellWidth > widthG)
                                widthG = cellWidth;
                        }
                    }
                    // Vertical grid line width is added to the group row width only if at least
                    // one group row was measured.
                    if (!specRez && widthRowVis > 0)
                        width += GetColVGridLineWidth(order, true, false, lastVisibleFrozenColOrder, rowTextEndVisibleColOrder);
                    widthG += GetColVGridLineWidth(order, false, disp == iGColDisposition.RowText, lastVisibleFrozenColOrder, rowTextEndVisibleColOrder);
                }
                // Header cells are measured only for ordinary or above-row-text columns while the
                // header is shown.
                if (((fAutoWidthColMode & iGAutoWidthColMode.Header) != 0) && specRez && fHeaderVisible)
                {
                    int hWidth = 0;
                    int lastSpan = -1;
                    int span;
                    GetHeaderDrawParams(true, out IiGControlPaint controlPaint, out _, out iGIndent hdrIndent, out bool hasSortIconAssigned, out _);
                    int sortedNotGroupedColCount = GetSortedNotGroupedColCount();
                    for (int i = 0; i < fHeaderRowCount; i++)
                    {
                        if (!fHeaderRows[i].Visible)
                            continue;
                        int rowInMap = i * fColCount;
                        span = fHeaderSpanMap[rowInMap + colIndex];
                        // Scanning stops when a visible header row repeats the span id of the
                        // previous visible row.
                        if (span == lastSpan)
                            break;
                        lastSpan = span;
                        // A header cell shared with the column on either side in display order is
                        // skipped, as in the footer.
                        if (order != 0 && span == fHeaderSpanMap[rowInMap + fColIdxFromOrd[order - 1]])
                            continue;
                        if (order != fColCount - 1 && span == fHeaderSpanMap[rowInMap + fColIdxFromOrd[order + 1]])
                            continue;

                        iGColHdrData colHdr = fColHdrs[span];
                        iGColHdrStyle hdrColStyle = col.ColHdrStyle;
                        // The content height excludes the header's top and bottom indents.
                        int height = GetColHdrContentsHeight(i, hasSortIconAssigned);
                        height -= hdrIndent.fTop + hdrIndent.fBottom;

                        Font normalFont = GetUniCellFont(iGGridSection.Header, i, colIndex, 
                            colHdr.Style, null, hdrColStyle, iGControlState.Normal, false, false, false, false);

                        int hdrSortIndex = GetColHdrSortIndexForDrawing(i, colIndex, false, sortedNotGroupedColCount);
                        int cellWidth = GetUniCellContentsWithIndentsWidth(iGGridSection.Header, graphics, normalFont, height,
                            colHdr.Value, null, colHdr.ImageIndex, i, colIndex, colHdr.Style, null, hdrColStyle, controlPaint, hdrSortIndex, false, true);
                        // When the ColToX flag is set, one level indent per group object column is
                        // removed. For example, an indent of 16 with 2 such columns gives 32.
                        if (dummy)
                            cellWidth -= fLevelIndent * groupObjectColCount;
                        if (cellWidth > hWidth)
                            hWidth = cellWidth;
                    }
                    // Header grid line and left and right indents are added only if some header
                    // cell was measured, and the result raises widthG only if it is larger.
                    if (hWidth > 0)
                    {
                        hWidth += GetHeaderVGridLineWidth(order, IsGridLineVisible(fFrozenColsSeparatingLineStyle, iGOrientation.Vertical), lastVisibleFrozenColOrder, hasSortIconAssigned);
                        hWidth += hdrIndent.fLeft + hdrIndent.fRight;
                        if (hWidth > widthG)
                            widthG = hWidth;
                    }
                }
            }

            // correction
            if (specRez || widthGRowVis > 0)
            {
                int rowVisibleColWidth;
                if (specRez) rowVisibleColWidth = col.Width;
                else rowVisibleColWidth = GetSumOfColWidthsAboveRowText();
                GetColsMinMaxWidth(order, 1, colXFrom, colXFrom + rowVisibleColWidth, false, false, out int allowedWidthMin, out int allowedWidthMax);
                if (widthG > allowedWidthMax) widthG = allowedWidthMax;
                else if (widthG < allowedWidthMin) widthG = allowedWidthMin;
            }
            if (widthRowVis > 0)
            {
                // The group row width is clamped over the visible column width minus the extra
                // width of group levels. In right-to-left mode, the start is mirrored: Width 500,
                // left 20 and span 400 give xFrom 80.
                int widthRowVisOrd = fVisibleColsWidth - GetGroupLevelsExtraWidth();
                int xFrom = GetCellsAreaLeft_NoRightToLeft();
                if (rtlNear)
                    xFrom = Width - xFrom - widthRowVisOrd;
                GetColsMinMaxWidth(begInd, endInd, xFrom, xFrom + widthRowVisOrd, false, false, out int allowedWidthMin, out int allowedWidthMax);
                if (width > allowedWidthMax)
                    width = allowedWidthMax;
                else if (width < allowedWidthMin)
                    width = allowedWidthMin;
            }

            // Set width
            bool somethingChanged = false;
            // The column is set only when shrinking is allowed or it grows. In auto-resize mode,
            // the remaining columns are then resized with orders 0 to this column's order held
            // fixed.
            if (specRez)
            {
                if ((allowDecrease || widthG > col.Width) && SetColWidthInternal(colIndex, widthG))
                {
                    somethingChanged = true;
                    if (fAutoResizeCols)
                        DoAutoResizeCols(0, order + 1, false, false, false);
                }
            }
            else
            {
                if (widthGRowVis > 0)
                {
                    // The current total width of the row text columns is compared with widthG, and
                    // only the difference is spread. For example, 200 now and 260 measured spreads
                    // +60 over the visible columns.
                    int curWidth = GetDataForSetColWidths(fRowTextStartColNear, rowTextEndColOrder - fRowTextStartColNear + 1, out int visCount, out int[] widths);
                    if (allowDecrease || widthG > curWidth)
                    {
                        if (visCount >= 1 && SetColWidths(fRowTextStartColNear, widths, visCount, widthG - curWidth) != 0)
                            somethingChanged = true;
                    }
                }
                if (widthRowVis > 0)
                {
                    // When row text columns were just sized, they are excluded from the group row
                    // spread so they keep that width.
                    int begExclInd = 0, countExclInd = 0;
                    if (widthGRowVis > 0)
                    {
                        begExclInd = fRowTextStartColNear;
                        countExclInd = rowTextEndColOrder - fRowTextStartColNear + 1;
                    }
                    int curTotalWidth = GetDataForSetColWidths(begInd, endInd, begExclInd, countExclInd, out int visCount, out int startOrd, out int[] widths);
                    if (allowDecrease || width > curTotalWidth)
                    {
                        if (visCount >= 1 && SetColWidths(begInd, widths, begExclInd, countExclInd, visCount, startOrd, width - curTotalWidth) != 0)
                            somethingChanged = true;
                    }
                }
            }
            // After any change, the cached widths used by DoAutoResizeCols are dropped so the next
            // call takes new ones. Header and footer heights are also recalculated.
            if (somethingChanged)
            {
                NullOldColWidths();
                AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                AutoHeightFooterOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        /// <summary>
        /// Columns are sized from last to first and may shrink. Column 0 comes last, may only grow
        /// and is skipped in auto-resize mode. All of it runs inside one BeginUpdate/EndUpdate
        /// pair.
        /// </summary>
        internal void AutoWidthCols(bool checkRowParms, int rowIndex, int rowCount)
        {
            BeginUpdate();
            for (int colIndex = fColCount - 1; colIndex >= 1; colIndex--)
                AutoWidthCol(colIndex, checkRowParms, rowIndex, rowCount, true, iGRowTextKinds.All);
            if (!fAutoResizeCols)
                AutoWidthCol(0, checkRowParms, rowIndex, rowCount, false, iGRowTextKinds.All);
            EndUpdate(false);
        }

        /// <summary>
        /// Resizes the columns of an iGrid control. 
        /// The resizing calculation distributes an unoccupied space or an excess of space among columns that are permitted resizing (iGColData.AllowSizing == true).
        /// </summary>
        public void DoAutoResizeCols()
        {
            // No columns are held fixed, scroll bars are adjusted, and header and footer heights
            // are recalculated when widths change.
            DoAutoResizeCols(0, 0, true, true, true);
        }

        private void DoAutoResizeCols(bool adjustScrollBars)
        {
            DoAutoResizeCols(0, 0, adjustScrollBars, true, true);
        }

        private void NullOldColWidths()
        {
            fOldColWidths = null;
        }

        internal void DoAutoResizeCols(int exceptColOrder, int exceptColCount, bool adjustScrollBars,
            bool autoHeightHeaderIfNeed, bool autoHeightFooterIfNeed)
        {
            // The widths and total visible width are captured once and reused by each later call,
            // so every resize starts from the same widths until NullOldColWidths clears them.
            if (fOldColWidths == null)
            {
                GetDataForSetColWidths(0, fColCount, out fVisibleAllowSizeCount, out fOldColWidths);
                fOldColsWidth = fVisibleColsWidth;
            }
            int borderWidth = GetEffectiveBorderWidth();
            int rowHeaderWidth = fRowHeader.EffectiveWidth();
            // The view width excludes both borders, the row header and the margin after the last
            // column, and also the vertical scroll bar when it is shown.
            int viewWidth = Width - (2 * borderWidth) - rowHeaderWidth - fMarginAfterLastCol;
            int viewHeight = Height - (2 * borderWidth) - GetHeaderAreaHeight();
            if (GetScrollBarVisible(fVisibleRowsHeight, viewHeight, fVScrollBarVisibility))
                viewWidth -= fVScrollBar.Width;
            int allowSizingCount = fVisibleAllowSizeCount;
            // Sized by exceptColCount, so with a count of zero no column is held fixed.
            bool[] oldAllowSizeArray = new bool[exceptColCount];
            // delta is the space to spread. For example, a view of 800 over a cached total of 700
            // gives 100, and a held column that grew by 30 leaves 70 for the rest.
            int delta = viewWidth - fOldColsWidth;
            for (int i = exceptColOrder + exceptColCount - 1; i >= exceptColOrder; i--)
            {
                int ind = fColIdxFromOrd[i];
                iGColData col = fColDatas[ind];
                if (IsColVisible(col.Visible, col.ShowWhenGrouped, ind))
                {
                    if (col.AllowSizing)
                        allowSizingCount--;
                    // fOldColWidths is indexed by column order here, not by column index.
                    delta -= col.Width - fOldColWidths[i];
                }
                oldAllowSizeArray[i - exceptColOrder] = col.AllowSizing;
                // Held columns are made non-resizable so SetColWidths leaves them alone, and they
                // no longer count among the sizable columns.
                fColDatas[ind].AllowSizing = false;
            }
            if (SetColWidths(0, fOldColWidths, allowSizingCount, delta) != 0)
            {
                if (autoHeightHeaderIfNeed)
                    AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                if (autoHeightFooterIfNeed)
                    AutoHeightFooterOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                if (fRedraw && adjustScrollBars)
                {
                    AdjustScrollBars();
                    Invalidate();
                }
            }
            // The AllowSizing flags are restored over the same order range whether or not any
            // width changed.
            for (int i = exceptColOrder + exceptColCount - 1; i >= exceptColOrder; i--)
                fColDatas[fColIdxFromOrd[i]].AllowSizing = oldAllowSizeArray[i - exceptColOrder];
        }

        /// <summary>
        /// Raises CustomDrawCellGetWidth when a handler is attached. The three methods below follow
        /// the same pattern for their own events.
        /// </summary>
        protected virtual void OnCustomDrawCellGetWidth(iGCustomDrawCellGetWidthEventArgs e)
        {
            CustomDrawCellGetWidth?.Invoke(this, e);
        }

        protected virtual void OnCustomDrawCellGetHeight(iGCustomDrawCellGetHeightEventArgs e)
        {
            CustomDrawCellGetHeight?.Invoke(this, e);
        }

        protected virtual void OnCustomDrawColHdrGetWidth(iGCustomDrawColHdrGetWidthEventArgs e)
        {
            CustomDrawColHdrGetWidth?.Invoke(this, e);
        }

        protected virtual void OnCustomDrawColHdrGetHeight(iGCustomDrawColHdrGetHeightEventArgs e)
        {
            CustomDrawColHdrGetHeight?.Invoke(this, e);
        }

        private bool IsGroupRow(int rowIndex)
        {
            return IsGroupRow(GetRowDataInternal(rowIndex));
        }
        private bool IsGroupRow(iGRowData rowData)
        {
            return IsGroupRow(rowData.Type);
        }

        /// <summary>
        /// Automatic and manual group rows both count as group rows.
        /// </summary>
        private bool IsGroupRow(iGRowType rowType)
        {
            return rowType == iGRowType.AutoGroupRow || rowType == iGRowType.ManualGroupRow;
        }

        /// <summary>
        /// Parity is found by toggling once per visible row while walking from an anchor. Frozen
        /// rows start from row 0 as odd. Other rows start from the viewport's first row, whose
        /// parity comes from the count of visible rows before it. For example, frozen row 3 with
        /// rows 0 to 2 visible toggles three times and returns true.
        /// </summary>
        internal bool IsEvenRowInternal(int rowIndex)
        {
            int dir;
            bool even;
            int iInit;
            if (rowIndex < fFrozenRowCount)
            {
                dir = 1;
                even = false;
                iInit = 0;
            }
            else
            {
                // Rows above the viewport are reached by walking backwards, and the loop also
                // stops at either end of the row range.
                dir = rowIndex < fViewportFirstRowIndex ? -1 : 1;
                even = fViewportFirstRowVisibleCountBefore % 2 == 1;
                iInit = fViewportFirstRowIndex;
            }
            for (int i = iInit; i != rowIndex && i >= 0 && i < fRowCount; i += dir)
            {
                if (IsRowVisibleInternal(i))
                    even = !even;
            }
            return even;
        }

        internal void SetRowVisibleParentExpanded(int rowIndex, bool value)
        {
            CheckRowIndex(rowIndex);
            // The grid is invalidated and scroll bars adjusted only when the row's visibility
            // actually changed.
            bool changed0 = SetRowVisibleParentExpandedInternal(rowIndex, value, true);
            InvalidateGridAndAdjustScrollBarsIfRedraw(changed0);
        }

        private bool SetRowVisibleParentExpandedInternal(int rowIndex, bool value, bool adjustViewportFirstRowVars)
        {
            iGRowNavigator nav = fRowsMap[rowIndex];
            iGRowData rowData = fPages[nav.PageIndex].GetRowData(nav.RowIndex);
            // Setting the value a row already has changes nothing and reports false.
            if (rowData.VisibleParentExpanded == value)
                return false;
            fPages[nav.PageIndex].SetRowVisibleParentExpanded(nav.RowIndex, value);
            // rowData was read before the update, so it gives the old visibility and value gives
            // the new one. The height passed is unchanged because only visibility can change here.
            bool visibleOld = IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered);
            bool visileNew = IsRowVisibleInternal(rowData.Visible, value, rowData.VisibleFiltered);
            return RowHeightOrVisibleChanged(rowIndex, visibleOld, visileNew, rowData.Height, rowData.Height, adjustViewportFirstRowVars);
        }

        /// <summary>
        /// Unlike IsRowVisibleInternal, this ignores whether the parent is expanded.
        /// </summary>
        internal bool IsRowDisplayable(bool rowDataVisible, bool rowDataVisibleFiltered)
        {
            return rowDataVisible && rowDataVisibleFiltered;
        }

        internal bool IsRowVisibleInternal(int rowIndex)
        {
            iGRowData rowData = GetRowDataInternal(rowIndex);
            return IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered);
        }

        internal bool IsRowVisibleInternal(bool rowDataVisible, bool rowDataVisibleParentExpanded, bool rowDataVisibleFiltered)
        {
            return rowDataVisible && rowDataVisibleParentExpanded && rowDataVisibleFiltered;
        }

        /// <summary>
        /// A row is first visible when no visible row lies above it, so row 0 is always first.
        /// </summary>
        private bool IsRowFirstVisibleInternal(int rowIndex)
        {
            for (int i = rowIndex - 1; i >= 0; i--)
            {
                if (IsRowVisibleInternal(i))
                    return false;
            }
            return true;
        }

        internal void MoveRows(int srcIndex, int count, int rowBefore)
        {
            CheckRowIndexAndCount(srcIndex, count, "count");
            // rowBefore equal to fRowCount means after the last row.
            if (rowBefore != fRowCount)
                CheckRowIndex(rowBefore);
            // A target strictly inside the moved range is rejected, but rowBefore equal to
            // srcIndex is accepted and moves nothing.
            if (rowBefore > srcIndex && rowBefore < srcIndex + count)
                throw new ArgumentException();
            if (fStaySorted)
                throw new InvalidOperationException("Cannot move rows in stay sorted mode");
            // The range must be separable from vertically merged cells at its top, its bottom and
            // the target gap.
            if (srcIndex > 0 && !CanSeparateRows(srcIndex))
                throw new ArgumentException("Cannot break merged cells");
            if (srcIndex + count < fRowCount && !CanSeparateRows(srcIndex + count))
                throw new ArgumentException("Cannot break merged cells");
            if (0 < rowBefore && rowBefore < fRowCount && !CanSeparateRows(rowBefore))
                throw new ArgumentException("Cannot break merged cells");
            MoveRowsInternal(srcIndex, count, GetDstIndexFromRowBefore(srcIndex, count, rowBefore));
            if (fRedraw)
                Invalidate();
        }

        /// <summary>
        /// Checked only when vertical merges exist: the row cannot be split from the one above if
        /// any cell from column 1 on has a negative row span.
        /// </summary>
        private bool CanSeparateRows(int rowIndex2)
        {
            if (fMergedCellCountVert > 0)
            {
                for (int colIndex = 1; colIndex < fColCount; colIndex++)
                {
                    if (GetCellDataInternal(rowIndex2, colIndex).SpanRows < 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Moving down shifts the target by the moved count. For example, rows 2 to 4 before row 8
        /// land at 5 to 7, so dstIndex is 5.
        /// </summary>
        private int GetDstIndexFromRowBefore(int srcIndex, int count, int rowBefore)
        {
            if (srcIndex < rowBefore)
                return rowBefore - count;
            return rowBefore;
        }
        private void MoveRowsInternal(int srcIndex, int count, int dstIndex)
        {
            // Any edit is cancelled before the equal-index check, so it ends even when no row
            // moves.
            CancelAnyEdit();
            if (srcIndex == dstIndex)
                return;
            // Only the index map moves. Merged cells, selections, the current cell and keys are
            // then shifted to follow the new indexes.
            iGArrayManager.MoveElement(fRowsMap, srcIndex, dstIndex, count);
            fMergedCells.OnRowRangeMoved(srcIndex, dstIndex, count);
            fSelectedCells.OnRowRangeMoved(srcIndex, dstIndex, count);
            fSelectedRows.OnRowRangeMoved(srcIndex, dstIndex, count);
            fLastSelectedInCellModeRowIndex = -1; // = null

            CurCellAfterRowsMove(srcIndex, count, dstIndex);

            // keys:
            fRowKeys.AfterItemIndexesChanged(srcIndex, count, dstIndex);

            // Viewport first row:
            if (fRedraw)
            {
                NullViewportFirstRowVars();
                if (fVisibleRowsCount != 0)
                    AdjustViewportFirstRowVars_Plus(0);
            }

            // If the last visible row was moved, it is shifted by the move distance when moving
            // down, and searched for again from the old range end when moving up.
            if (fLastVisibleRowIndex >= srcIndex && fLastVisibleRowIndex < (srcIndex + count))
            {
                // last visible row is from the range being moved
                if (dstIndex > srcIndex)
                    fLastVisibleRowIndex += dstIndex - srcIndex;
                else
                    fLastVisibleRowIndex = GetLastVisibleRowIndex(srcIndex + count - 1);
            }
            else if (fLastVisibleRowIndex > srcIndex && fLastVisibleRowIndex < (dstIndex + count))
            {
                // When the range moved down past the last visible row, the last visible row
                // becomes the last visible row of the range at its new place if there is one.
                // Otherwise it shifts up by count.
                int lastVisRowIndexBelowRange = GetLastVisibleRowIndex(dstIndex + count - 1, dstIndex);
                if (lastVisRowIndexBelowRange >= 0)
                    fLastVisibleRowIndex = lastVisRowIndexBelowRange; // last visible row is belove range: adjust
                else
                    fLastVisibleRowIndex -= count;
            }
            else if (fLastVisibleRowIndex < srcIndex && fLastVisibleRowIndex >= dstIndex)
                fLastVisibleRowIndex += count; // last visible row is above range: only adjust
        }

        /// <summary>
        /// A missing key gives ArgumentNullException, and an unknown key gives ArgumentException;
        /// with throwException false, both return -1.
        /// </summary>
        internal int RowKeyToIndex(string key, bool throwException)
        {
            if (!iGKeyManager.IsKeySpecified(key))
            {
                if (throwException)
                    throw new ArgumentNullException();
                else
                    return -1;
            }
            int rowIndex = GetRowIndexFromKey(key);
            if (rowIndex == -1 && throwException)
                throw new ArgumentException("The specified key was not found");
            return rowIndex;
        }

        internal void SetRowKey(int rowIndex, string key)
        {
            CheckRowIndex(rowIndex);
            // The key manager receives the old key from the row before it is overwritten, so the
            // row data is updated only afterwards.
            fRowKeys.SetItemKey(rowIndex, key, GetRowDataInternal(rowIndex).Key, fRowCount);
            SetRowKeyInternal(rowIndex, key);
        }
        private int GetRowIndexFromKey(string key)
        {
            return fRowKeys.GetItemIndexFromKey(key);
        }
        internal bool RowKeyExists(string key)
        {
            if (!iGKeyManager.IsKeySpecified(key))
                throw new ArgumentNullException();
            return GetRowIndexFromKey(key) != -1;
        }

        private void SetRowKeyInternal(int rowIndex, string value)
        {
            iGRowNavigator nav = fRowsMap[rowIndex];
            fPages[nav.PageIndex].SetRowKey(nav.RowIndex, value);
        }

        private void GetRowCells(int rowIndex, iGCellData[] cells)
        {
            iGRowNavigator nav = fRowsMap[rowIndex];
            fPages[nav.PageIndex].GetRowCells(nav.RowIndex, cells);
        }

        /// <summary>
        /// Reads fColCount patterns starting at startIndex, and each is corrected before it is
        /// stored.
        /// </summary>
        internal void SetRowCellsFromPatterns(int rowIndex, iGCellPattern[] cellPatterns, int startIndex)
        {
            iGRowNavigator nav = fRowsMap[rowIndex];
            iGPage page = fPages[nav.PageIndex];
            for (int colIndex = 0; colIndex < fColCount; colIndex++)
            {
                iGCellData cell = cellPatterns[startIndex + colIndex].fData;
                CorrectCellPatternDataToSet(rowIndex, colIndex, ref cell);
                page.SetCellData(nav.RowIndex, colIndex, cell);
            }
        }

        /// <summary>
        /// Value k goes to column k, except that when there are as many values as columns the last
        /// one goes to column 0. With 4 columns, a, b, c, d fill columns 1, 2, 3 and 0; three
        /// values leave column 0 untouched, and extra values are ignored.
        /// </summary>
        internal void SetRowCellValues(int rowIndex, object[] cellValues)
        {
            iGRowNavigator nav = fRowsMap[rowIndex];
            iGPage page = fPages[nav.PageIndex];
            int minCount = Math.Min(fColCount, cellValues.Length);
            for (int i = 1; i <= minCount; i++)
            {
                int colIndex = i == fColCount ? 0 : i;
                page.SetCellValue(nav.RowIndex, colIndex, cellValues[i - 1]);
            }
        }

        /// <summary>
        /// Adds a new row to the grid with the default pattern values.
        /// </summary>
        /// <returns>The index of the row that was added.</returns>
        public int AddRow()
        {
            // Appends at fRowCount with the default row pattern, then refreshes summaries.
            int rowIndex = AddRowRange(fRowCount, 1, fDefaultRow.fRowData, true);
            UpdateSummariesInternal();
            return rowIndex;
        }

        /// <summary>
        /// Adds a new row to the grid with the values from the specified array.
        /// </summary>
        /// <param name="cellValues">The values to set the new row cells to. You may specify fewer objects than there are columns in the grid.</param>
        public int AddRow(params object[] cellValues)
        {
            // The cell values are set before summaries are refreshed, so the summaries include
            // them.
            int rowIndex = AddRowRange(fRowCount, 1, fDefaultRow.fRowData, true);
            SetRowCellValues(rowIndex, cellValues);
            UpdateSummariesInternal();
            return rowIndex;
        }

        /// <summary>
        /// Inserts a new row into the iGrid, above the indicated one, with the default pattern values.
        /// </summary>
        /// <param name="rowBefore">The index of rows, before which the new row is to be inserted.</param>
        /// <returns>The index of the row that was added.</returns>
        public int InsertRow(int rowBefore)
        {
            int rowIndex = AddRowRange(rowBefore, 1, fDefaultRow.fRowData, true);
            UpdateSummariesInternal();
            return rowIndex;
        }

        /// <summary>
        /// Inserts a new row into the iGrid, above the indicated one, with the values from the 
        /// specified array.
        /// </summary>
        /// <param name="rowBefore">The index of rows, before which the new row is to be inserted.</param>
        /// <param name="cellValues">The values to set the new row cells to. You may specify fewer objects than there are columns in the grid.</param>
        /// <returns>The index of the row that was added.</returns>
        public int InsertRow(int rowBefore, params object[] cellValues)
        {
            int rowIndex = AddRowRange(rowBefore, 1, fDefaultRow.fRowData, true);
            SetRowCellValues(rowIndex, cellValues);
            UpdateSummariesInternal();
            return rowIndex;
        }

        internal int AddRowRange(int rowBefore, int count)
        {
            return AddRowRange(rowBefore, count, fDefaultRow.fRowData, true);
        }

        internal int AddRowRange(int rowBefore, int count, iGRowPattern rowPattern)
        {
            // A null pattern throws instead of falling back to the default pattern.
            if (rowPattern == null)
                throw new ArgumentNullException();
            return AddRowRange(rowBefore, count, rowPattern.fRowData, true);
        }

    }
}
