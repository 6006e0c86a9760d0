/*
 * Changes cell and column state while keeping sort position, merged-cell bookkeeping and column
 * order consistent. Each cell setter first asks whether the changed attribute takes part in the
 * active sort. If it does, the setter builds the row as it will look after the change, compares it
 * with its neighbours, and moves the row if needed. It then returns the possibly new row index so
 * later steps reach the same row. Span setters validate the layout, mark covered cells with
 * offsets back to their root, and update the merged-cell counters. Column setters update fColDatas
 * and the derived visible-width variables, then run auto-resize, auto-height and invalidation.
 * Column moves remap header span roots before reordering fColIdxFromOrd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : System.Windows.Forms.Control, ISupportInitialize, ICustomTypeDescriptor
    {
        #region  - Properties -

        #region  Setters

        /// <summary>
        /// Puts a row back in sorted position after one cell's sort-relevant data changes, and runs
        /// before the page stores the new data. It does nothing when no sort is active. It compares
        /// the candidate row with the row above and the row below, and moves it if either pair is
        /// out of order; the ref parameter receives the new index. Example: ascending values 1, 5,
        /// 9 at rows 0 to 2, and row 1 becomes 10. The pair (1, 10) is in order, but (10, 9) is
        /// not, so the row moves.
        /// </summary>
        internal void OnCellSortParamChanged(ref int rowIndex, int colIndex, iGCellData newCellData)
        {
            iGSortData[] sortData = iGSortObject.GetData(fSortObject);
            if (sortData == null)
            {
                return;
            }
            int colCount = fColCount;
            // The array holds the row as it will be after the change, since the page still holds
            // the old cell data.
            iGCellData[] cellDatas = new iGCellData[colCount];
            GetRowCells(rowIndex, cellDatas);
            cellDatas[colIndex] = newCellData;
            bool needMove = false;
            // Row 0 has no predecessor. Here the candidate is the second row of the pair, so
            // cellsDataRowNo is 2.
            if (rowIndex > 0)
            {
                needMove = !IsOrderOfTwoRowsRight(rowIndex - 1, rowIndex, sortData, cellDatas, 2);
            }
            // The successor is checked only if the predecessor pair is fine, and the last row has
            // no successor. Here the candidate is the first row of the pair.
            if (!needMove && rowIndex < fRowCount - 1)
            {
                needMove = !IsOrderOfTwoRowsRight(rowIndex, rowIndex + 1, sortData, cellDatas, 1);
            }
            if (needMove)
            {
                // The row's type and style are passed in, so the insertion search can treat the
                // row by its kind. The frozen-row settings limit where it may land.
                iGRowData srcRowData = GetRowDataInternal(rowIndex);
                int rowBefore = GetRowBeforeToInsert(srcRowData.Type,
                        srcRowData.CellStyle, cellDatas, rowIndex, fFrozenRowCount, 
                        fSortFrozenRows);
                int dstIndex = GetDstIndexFromRowBefore(rowIndex, 1, rowBefore);
                MoveRowsInternal(rowIndex, 1, dstIndex);
                // Callers depend on this update to keep writing to the same logical row after the
                // move.
                rowIndex = dstIndex;
            }
        }
        /// <summary>
        /// Checks whether the row at rowIndex1 may stay before the row at rowIndex2 under the sort
        /// keys. cellsDataRowNo picks which row is taken from cellsData: 1 means the first row, 2
        /// means the second. The other row's cells are read from its page. Row styles always come
        /// from the pages.
        /// </summary>
        private bool IsOrderOfTwoRowsRight(int rowIndex1, int rowIndex2, iGSortData[] sortData,
                iGCellData[] cellsData, int cellsDataRowNo)
        {
            // fRowsMap turns a grid row index into a page and a row inside that page, which is how
            // every access here reaches storage.
            iGRowNavigator rowNC1 = fRowsMap[rowIndex1];
            iGPage page1 = fPages[rowNC1.PageIndex];
            iGCellStyle rowStyle1 = page1.GetRowData(rowNC1.RowIndex).CellStyle;
            iGRowNavigator rowNC2 = fRowsMap[rowIndex2];
            iGPage page2 = fPages[rowNC2.PageIndex];
            iGCellStyle rowStyle2 = page2.GetRowData(rowNC2.RowIndex).CellStyle;
            int count = sortData.Length;
            for (int i = 0; i < count; i++)
            {
                int colIdx = sortData[i].ColIndex;
                iGCellData cell1, cell2;
                if (cellsDataRowNo == 1)
                {
                    cell1 = cellsData[colIdx];
                    cell2 = page2.GetCellData(rowNC2.RowIndex, colIdx);
                }
                else
                {
                    cell1 = page1.GetCellData(rowNC1.RowIndex, colIdx);
                    cell2 = cellsData[colIdx];
                }
                // The first key that gives a nonzero result decides. Keys that compare equal
                // pass the decision on to the next key.
                int cmpResult = iGCellsComparer.CompareCells(this, sortData, i,
                        cell1, cell2, rowStyle1, rowStyle2,
                        rowIndex1, rowIndex2, rowIndex1, rowIndex2, false, false);
                if (cmpResult > 0)
                {
                    return false;
                }
                if (cmpResult < 0)
                {
                    return true;
                }
            }
            // Every key compared equal, so the pair counts as ordered and a tie never forces a
            // move.
            return true;
        }

        /// <summary>
        /// Validates the indexes and re-sorts the row for value-based sorts before the page is
        /// written, so the write uses the new index. It can also sync the aux value and image index
        /// from a drop-down list. It returns the row index where the cell ends up.
        /// </summary>
        internal int SetCellValueAndInvalidateGrid(int rowIndex, int colIndex,
                object value, bool ensureVisible, bool modifyAuxValueAndImageIndex,
                bool recalcSummaries)
        {
            CheckCellIndexes(rowIndex, colIndex);
            // These four flags are the sort types that compare Value. AuxText, LinkedValue,
            // ImageIndex and Style sorts are checked in their own setters.
            if (NeedIndexAdjustAfterValueChange(rowIndex, colIndex,
                iGSortType.Ascending | iGSortType.Descending | iGSortType.AbsAscending |
                iGSortType.AbsDescending))
            {
                iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
                cellData.Value = value;
                OnCellSortParamChanged(ref rowIndex, colIndex, cellData);
            }
            // The navigator is looked up after any move, so it addresses the row's new position.
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            iGPage page = fPages[rowNC.PageIndex];
            page.SetCellValue(rowNC.RowIndex, colIndex, value);
            if (modifyAuxValueAndImageIndex)
            {
                // The drop-down control and draw type are resolved from the cell, row and column
                // style levels together.
                iGCellStyle cellStyle = page.GetCellData(rowNC.RowIndex, colIndex).Style;
                iGCellStyle rowStyle = page.GetRowData(rowNC.RowIndex).CellStyle;
                iGCellStyle columnStyle = fColDatas[colIndex].CellStyle;
                IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(
                    cellStyle, rowStyle, columnStyle);
                iGCellDrawType drawType = GetPropFromStyles_DrawType(
                    cellStyle, rowStyle, columnStyle);
                if (CanEditCellWithDropDown(drawType, dropDownControl))
                {
                    // The drop-down's item matching the new value becomes the aux value.
                    object auxValue = dropDownControl.GetItemByValue(value, false);
                    // This call can re-sort again under AuxText or LinkedValue sorting. Its
                    // returned index is kept, so the follow-up work targets the same row.
                    rowIndex = SetCellAuxValueAndInvalidateGrid(rowIndex, colIndex, auxValue, ensureVisible);
                    // The image index is taken from the item only when an item was found. With a
                    // null aux value, the image index keeps its current value.
                    if (auxValue != null)
                    {
                        rowIndex = SetCellImageIndexAndInvalidateGrid(rowIndex, colIndex,
                            dropDownControl.GetItemImageIndex(auxValue), ensureVisible);
                    }
                }
            }
            if (recalcSummaries)
            {
                UpdateSummariesInternal();
            }
            if (ensureVisible)
            {
                // Runs after all re-sorting, so the final position of the row is scrolled into
                // view.
                EnsureVisibleRow(rowIndex);
            }
            if (fRedraw)
            {
                Invalidate();
            }
            return rowIndex;
        }

        /// <summary>
        /// Writes the aux value straight to the page, with no index check, sort adjustment or
        /// redraw; callers handle those.
        /// </summary>
        internal void SetCellAuxValueInternal(int rowIndex, int colIndex, object value)
        {
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            fPages[rowNC.PageIndex].SetCellAuxValue(rowNC.RowIndex, colIndex, value);
        }

        internal int SetCellAuxValueAndInvalidateGrid(int rowIndex, int colIndex,
            object value, bool ensureVisible)
        {
            CheckCellIndexes(rowIndex, colIndex);
            // AuxText sorting always depends on the aux value. LinkedValue sorting counts only
            // when the cell can be edited with a drop-down, as tested below.
            bool needIndexAdjustAfterCellValueChange = NeedIndexAdjustAfterValueChange(rowIndex,
                colIndex, iGSortType.AuxText);
            if (!needIndexAdjustAfterCellValueChange)
            {
                needIndexAdjustAfterCellValueChange =
                    NeedIndexAdjustAfterValueChange(
                                        rowIndex,
                                        colIndex,
                                        iGSortType.LinkedValue)
                    &&
                    CanEditCellWithDropDown(rowIndex, colIndex);
            }
            if (needIndexAdjustAfterCellValueChange)
            {
                iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
                cellData.AuxValue = value;
                OnCellSortParamChanged(ref rowIndex, colIndex, cellData);
            }
            // Stored after any move, using the updated row index.
            SetCellAuxValueInternal(rowIndex, colIndex, value);
            if (fRedraw)
            {
                Invalidate();
            }
            if (ensureVisible)
            {
                EnsureVisibleRow(rowIndex);
            }
            return rowIndex;
        }

        /// <summary>
        /// Writes the image index to the page with no validation, sort adjustment or redraw.
        /// </summary>
        internal void SetCellImageIndexInternal(int rowIndex, int colIndex, int value)
        {
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            fPages[rowNC.PageIndex].SetCellImageIndex(rowNC.RowIndex, colIndex, value);
        }

        /// <summary>
        /// Same flow as the aux-value setter, but re-sorting is needed only under ImageIndex
        /// sorting.
        /// </summary>
        internal int SetCellImageIndexAndInvalidateGrid(int rowIndex, int colIndex,
                int value, bool ensureVisible)
        {
            CheckCellIndexes(rowIndex, colIndex);
            if (NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.ImageIndex))
            {
                iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
                cellData.ImageIndex = value;
                OnCellSortParamChanged(ref rowIndex, colIndex, cellData);
            }
            SetCellImageIndexInternal(rowIndex, colIndex, value);
            if (fRedraw)
            {
                Invalidate();
            }
            if (ensureVisible)
            {
                EnsureVisibleRow(rowIndex);
            }
            return rowIndex;
        }

        /// <summary>
        /// Writes the cell style to the page with no validation, sort adjustment or redraw.
        /// </summary>
        internal void SetCellStyleInternal(int rowIndex, int colIndex, iGCellStyle value)
        {
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            fPages[rowNC.PageIndex].SetCellStyle(rowNC.RowIndex, colIndex, value);
        }

        /// <summary>
        /// Same flow as the aux-value setter, but re-sorting is needed only under Style sorting.
        /// </summary>
        internal int SetCellStyleAndInvalidateGrid(int rowIndex, int colIndex,
                iGCellStyle value, bool ensureVisible)
        {
            CheckCellIndexes(rowIndex, colIndex);
            if (NeedIndexAdjustAfterValueChange(rowIndex, colIndex, iGSortType.Style))
            {
                iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
                cellData.Style = value;
                OnCellSortParamChanged(ref rowIndex, colIndex, cellData);
            }
            SetCellStyleInternal(rowIndex, colIndex, value);
            if (fRedraw)
            {
                Invalidate();
            }
            if (ensureVisible)
            {
                EnsureVisibleRow(rowIndex);
            }
            return rowIndex;
        }

        /// <summary>
        /// Sets how many columns a cell spans, counted in display order rather than by column
        /// index. It checks the value range, returns early when nothing changes, and then checks
        /// the layout before applying the new span.
        /// </summary>
        internal void SetCellSpanCols(int rowIndex, int colIndex, int value)
        {
            CheckCellIndexes(rowIndex, colIndex);
            CheckSpanColsValue(value);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
            if (cellData.SpanCols == value)
            {
                return;
            }

            CheckCellSpanColsValueCanSet(rowIndex, colIndex, value);
            SetCellSpanColsCore(rowIndex, colIndex, value);
        }

        /// <summary>
        /// Throws ArgumentException when the span would: run past the last column order, start on a
        /// covered cell, cross the frozen column edge, cover cells already in a merge, or cross an
        /// edge of the row text area. Example: with 6 columns, order 3 and value 4 give an end of
        /// 3+4-1=6, which is at least 6, so it throws.
        /// </summary>
        private void CheckCellSpanColsValueCanSet(int rowIndex, int colIndex, int value)
        {
            int colOrder = GetColOrder(colIndex);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);

            if (colOrder + value - 1 >= fColCount)
            {
                throw new ArgumentException("Invalid column index or count");
            }
            // Covered cells hold spans below 1 (offsets to their root, written by the Core
            // methods). Only a root or a plain cell can take a new span.
            if (cellData.SpanCols < 1 || cellData.SpanRows < 1)
            {
                throw new ArgumentException("Merged cells cannot overlap");
            }
            // Example: fFrozenColCount 3, order 2, value 2. The span starts inside the frozen area
            // (2<3) and ends at order 3, at or past the edge, so it throws.
            if (fFrozenColCount > 1 && value > 1 &&
                colOrder < fFrozenColCount && colOrder + value - 1 >= fFrozenColCount)
            {
                throw new ArgumentException("Frozen area edge cannot break merged cells");
            }
            // Only the newly covered columns, from the current span up to value, are checked,
            // across all rows the cell already spans. Shrinking needs no overlap check.
            if (value > 1 && value > cellData.SpanCols)
            {
                for (int j = cellData.SpanCols; j < value; j++)
                {
                    for (int i = 0; i < cellData.SpanRows; i++)
                    {
                        iGCellData tmpCellData = GetCellDataInternal(rowIndex + i,
                            fColIdxFromOrd[colOrder + j]);
                        if (tmpCellData.SpanCols != 1 || tmpCellData.SpanRows != 1)
                        {
                            throw new ArgumentException("Merged cells cannot overlap");
                        }
                    }
                }
            }
            // The merge may lie fully inside or fully outside the row text orders, but it may not
            // cross either edge. Example: row text at orders 2 to 5. A merge at 1 with span 3
            // crosses the near edge. A merge at 3 with span 4 ends at 6, past 5, and crosses the
            // far edge. A merge at 2 with span 4 fits exactly.
            if (value > 1 && IsRowTextDisplayed())
            {
                int colOrderEnd = colOrder + value - 1;
                if (colOrder < fRowTextStartColNear && fRowTextStartColNear <= colOrderEnd)
                {
                    throw new ArgumentException("Row text cells and merged cells cannot overlap");
                }
                int rowTextEndColOrder = GetRowTextEndColOrder();
                if (colOrder <= rowTextEndColOrder && rowTextEndColOrder < colOrderEnd)
                {
                    throw new ArgumentException("Row text cells and merged cells cannot overlap");
                }
            }
        }

        /// <summary>
        /// When shrinking, the cells dropped from the span are reset to 1x1. When growing, the
        /// newly covered cells store negative offsets back to the root. The root then takes the new
        /// span, and the counters are updated. fMergedCellCountAll and fMergedCells track roots
        /// that span more than one cell. fMergedCellCountHorz tracks roots spanning more than one
        /// column.
        /// </summary>
        private void SetCellSpanColsCore(int rowIndex, int colIndex, int value)
        {
            int colOrder = GetColOrder(colIndex);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
            if (value < cellData.SpanCols)
            {
                for (int j = value; j < cellData.SpanCols; j++)
                {
                    int colIdx = fColIdxFromOrd[colOrder + j];
                    for (int i = 0; i < cellData.SpanRows; i++)
                    {
                        SetCellSpanColsRowsInternalNoRedraw(rowIndex + i, colIdx, 1, 1);
                    }
                }
            }
            else
            {
                for (int j = cellData.SpanCols; j < value; j++)
                {
                    int colIdx = fColIdxFromOrd[colOrder + j];
                    for (int i = 0; i < cellData.SpanRows; i++)
                    {
                        // Example: a root at order 4 with SpanRows 2 grows from 1 to 3 columns.
                        // The cells at orders 5 and 6 in both rows get (-1,0), (-1,-1), (-2,0) and
                        // (-2,-1).
                        SetCellSpanColsRowsInternalNoRedraw(rowIndex + i, colIdx, -j, -i);
                    }
                }
            }
            SetCellSpanColsInternalNoRedraw(rowIndex, colIndex, value);

            // The merged-cell list changes only when the root spans one row, because a taller cell
            // is already merged. Example: a 1x1 cell set to 3 columns is counted and added. A 2x2
            // cell set to 1 column stays merged and only loses its horizontal count.
            if (cellData.SpanRows == 1)
            {
                if (cellData.SpanCols == 1)
                {
                    fMergedCellCountAll++;
                    fMergedCells.Add(new iGCellNavigator(rowIndex, colIndex));
                }
                else if (value == 1)
                {
                    fMergedCellCountAll--;
                    fMergedCells.Remove(new iGCellNavigator(rowIndex, colIndex));
                }
            }
            // Horizontal count: it rises when a one-column root widens and falls when a wider root
            // returns to one column.
            if (cellData.SpanCols == 1)
            {
                fMergedCellCountHorz++;
            }
            else if (value == 1)
            {
                fMergedCellCountHorz--;
            }
        }

        /// <summary>
        /// Row counterpart of SetCellSpanCols. Rows are grid row indexes, while columns stay in
        /// display order.
        /// </summary>
        internal void SetCellSpanRows(int rowIndex, int colIndex, int value)
        {
            CheckCellIndexes(rowIndex, colIndex);
            CheckSpanRowsValue(value);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
            if (cellData.SpanRows == value)
            {
                return;
            }

            CheckCellSpanRowsValueCanSet(rowIndex, colIndex, value);
            SetCellSpanRowsCore(rowIndex, colIndex, value);
        }

        /// <summary>
        /// Throws when the span would: pass the last row, start on a covered cell, cross the frozen
        /// row edge, take in group rows or cells already merged, or be any multi-row merge in a row
        /// text column.
        /// </summary>
        private void CheckCellSpanRowsValueCanSet(int rowIndex, int colIndex, int value)
        {
            int colOrder = GetColOrder(colIndex);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
            if (rowIndex + value - 1 >= fRowCount)
            {
                throw new ArgumentException("Invalid row index or count");
            }
            if (cellData.SpanCols < 1 || cellData.SpanRows < 1)
            {
                throw new ArgumentException("Merged cells cannot overlap");
            }
            // Example: fFrozenRowCount 2, row 1, value 2. The span starts at a frozen row and ends
            // at row 2, so it throws.
            if (fFrozenRowCount > 0 && value > 1 &&
                rowIndex < fFrozenRowCount && rowIndex + value - 1 >= fFrozenRowCount)
            {
                throw new ArgumentException("Frozen area edge cannot break merged cells");
            }
            if (value > 1 && value > cellData.SpanRows)
            {
                for (int i = cellData.SpanRows; i < value; i++)
                {
                    int currRowIndex = rowIndex + i;
                    // Only the newly covered rows are tested; a group row among them breaks the
                    // merge.
                    if (IsGroupRow(currRowIndex))
                    {
                        throw new ArgumentException("Group rows cannot break merged cells");
                    }
                    for (int j = 0; j < cellData.SpanCols; j++)
                    {
                        iGCellData tmpCellData = GetCellDataInternal(currRowIndex,
                            fColIdxFromOrd[colOrder + j]);
                        if (tmpCellData.SpanCols != 1 || tmpCellData.SpanRows != 1)
                        {
                            throw new ArgumentException("Merged cells cannot overlap");
                        }
                    }
                }
            }
            // Unlike the column check, a multi-row merge is rejected anywhere inside the row text
            // columns, not only at their edges.
            if (value > 1 && IsRowTextDisplayed() && colOrder >= fRowTextStartColNear &&
                    colOrder <= GetRowTextEndColOrder())
            {
                throw new ArgumentException("Row text cells and merged cells cannot overlap");
            }
        }

        /// <summary>
        /// Uses the same scheme as SetCellSpanColsCore along rows. It resets dropped rows to 1x1,
        /// gives newly covered rows offsets (-j, -i), stores the new span on the root, and updates
        /// the counters.
        /// </summary>
        private void SetCellSpanRowsCore(int rowIndex, int colIndex, int value)
        {
            int colOrder;
            colOrder = GetColOrder(colIndex);
            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
            if (value < cellData.SpanRows)
            {
                for (int j = 0; j < cellData.SpanCols; j++)
                {
                    int colIdx = fColIdxFromOrd[colOrder + j];
                    for (int i = value; i < cellData.SpanRows; i++)
                    {
                        SetCellSpanColsRowsInternalNoRedraw(rowIndex + i, colIdx, 1, 1);
                    }
                }
            }
            else
            {
                for (int j = 0; j < cellData.SpanCols; j++)
                {
                    int colIdx = fColIdxFromOrd[colOrder + j];
                    for (int i = cellData.SpanRows; i < value; i++)
                    {
                        SetCellSpanColsRowsInternalNoRedraw(rowIndex + i, colIdx, -j, -i);
                    }
                }
            }
            SetCellSpanRowsInternalNoRedraw(rowIndex, colIndex, value);

            // Only a single-column root changes merged status when its row span changes.
            // fMergedCellCountVert tracks roots spanning more than one row.
            if (cellData.SpanCols == 1)
            {
                if (cellData.SpanRows == 1)
                {
                    fMergedCellCountAll++;
                    fMergedCells.Add(new iGCellNavigator(rowIndex, colIndex));
                }
                else if (value == 1)
                {
                    fMergedCellCountAll--;
                    fMergedCells.Remove(new iGCellNavigator(rowIndex, colIndex));
                }
            }
            if (cellData.SpanRows == 1)
            {
                fMergedCellCountVert++;
            }
            else if (value == 1)
            {
                fMergedCellCountVert--;
            }
        }

        private void SetCellSpanColsInternalNoRedraw(int rowIndex, int colIndex, int value)
        {
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            fPages[rowNC.PageIndex].SetCellSpanCols(rowNC.RowIndex, colIndex, value);
        }

        private void SetCellSpanRowsInternalNoRedraw(int rowIndex, int colIndex, int value)
        {
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            fPages[rowNC.PageIndex].SetCellSpanRows(rowNC.RowIndex, colIndex, value);
        }

        /// <summary>
        /// Writes both span fields of one cell at once. A value of (1,1) restores a plain cell, and
        /// negative pairs mark a covered cell.
        /// </summary>
        private void SetCellSpanColsRowsInternalNoRedraw(int rowIndex, int colIndex,
                int valueCols, int valueRows)
        {
            iGRowNavigator rowNC = fRowsMap[rowIndex];
            fPages[rowNC.PageIndex].SetCellSpanColsRows(rowNC.RowIndex, colIndex,
                valueCols, valueRows);
        }

        /// <summary>
        /// Cached old widths are dropped only when auto-resize is on and the sizing flag really
        /// changed.
        /// </summary>
        private void OnColAllowSizingChanged(bool allowSizingNew, bool allowSizingOld)
        {
            if (fAutoResizeCols && allowSizingNew != allowSizingOld)
            {
                NullOldColWidths();
            }
        }

        /// <summary>
        /// Validates the width against its limits and rejects null cell or header styles.
        /// </summary>
        private void CheckColData(iGColData value)
        {
            CheckColWidth(value.Width, value.MinWidth, value.MaxWidth);
            if (value.CellStyle == null || value.ColHdrStyle == null)
            {
                throw new ArgumentNullException("Style cannot be null");
            }
        }

        /// <summary>
        /// Requires a positive count, a valid start, and a block that fits. Example: with 5
        /// columns, start 3 and count 3 reach 6, so it throws.
        /// </summary>
        private void CheckColIndexAndCount(int colIndex, int count,
            string colIndexParamName)
        {
            if (count <= 0)
            {
                throw new ArgumentOutOfRangeException("count",
                    "Value cannot be less than or equal to zero");
            }
            if (colIndex < 0 || colIndex >= fColCount)
            {
                throw new ArgumentOutOfRangeException(colIndexParamName);
            }
            if (colIndex + count > fColCount)
            {
                throw new ArgumentException("Invalid column index or count", colIndexParamName);
            }
        }

        /// <summary>
        /// Moves a block of count entries so that it starts at dstOrder, and shifts the entries
        /// between to close the gap. Example: [a,b,c,d,e] with src 3, count 1, dst 1 gives
        /// [a,d,b,c,e]. With src 1, dst 3 it gives [a,c,d,b,e]. Array.Copy handles the overlapping
        /// ranges in the same array.
        /// </summary>
        private void MoveColsInColIdxFromOrdArray(int[] colIdxFromOrd, int srcOrder,
            int dstOrder, int count)
        {
            var tmpArr = new int[count];
            System.Array.Copy(colIdxFromOrd, srcOrder, tmpArr, 0, count);
            if (srcOrder > dstOrder)
            {
                System.Array.Copy(colIdxFromOrd, dstOrder, colIdxFromOrd,
                    dstOrder + count, srcOrder - dstOrder);
            }
            else
            {
                System.Array.Copy(colIdxFromOrd, srcOrder + count, colIdxFromOrd,
                    srcOrder, dstOrder - srcOrder);
            }
            System.Array.Copy(tmpArr, 0, colIdxFromOrd, dstOrder, count);
        }

        /// <summary>
        /// fHeaderSpanMap holds, for header row i and column index j at i*fColCount+j, the flat
        /// index of that cell's span root. A span keyed by its leftmost column needs a new root
        /// when another column becomes leftmost. Row 0 is never touched. When the moved block is
        /// itself a merged header of exactly count columns, the rows through that header are
        /// skipped, since the block moves whole.
        /// </summary>
        private void AdjustSpanColsInMergedColHdrs(int srcOrder, int dstOrder, int count)
        {
            if (fHeaderRowCount <= 1)
            {
                return;
            }
            int srcRowInMergedHdr = 1;
            if (count > 1)
            {
                for (int i = 1; i < fHeaderRowCount; i++)
                {
                    if (Span__IsRoot(iGGridSection.Header, i, srcOrder) &&
                        Span__CalcSpanColsFarInternal(iGGridSection.Header,
                            i, srcOrder) == count)
                    {
                        srcRowInMergedHdr = i + 1;
                        break;
                    }
                }
            }
            Dictionary<int, int> cachedSpanRootIndices = new Dictionary<int, int>();
            int tmpMinOrder, tmpColumnIndex;
            // tmpColumnIndex is the column that will sit at tmpMinOrder after the move. Moving
            // left, it is the block's first column. Moving right, it is the column just after the
            // block. Example: src 1, count 1, dst 3 takes the column now at order 2. This is why
            // this runs before fColIdxFromOrd is reordered.
            if (dstOrder < srcOrder)
            {
                tmpMinOrder = dstOrder;
                tmpColumnIndex = fColIdxFromOrd[srcOrder];
            }
            else
            {
                tmpMinOrder = srcOrder;
                tmpColumnIndex = fColIdxFromOrd[srcOrder + count];
            }
            for (int i = srcRowInMergedHdr; i < fHeaderRowCount; i++)
            {
                if (Span__IsRoot(iGGridSection.Header, i, tmpMinOrder) &&
                        Span__CalcSpanColsFarInternal(iGGridSection.Header,
                            i, tmpMinOrder) > 1)
                {
                    int root;
                    root = fHeaderSpanMap[i * fColCount + fColIdxFromOrd[tmpMinOrder]];
                    int rootNew;
                    rootNew = i * fColCount + tmpColumnIndex;
                    cachedSpanRootIndices.Add(root, rootNew);
                    // Skips the rest of the rows this span already covers.
                    i += Span__CalcSpanRowsFarInternal(iGGridSection.Header,
                            i, tmpMinOrder) - 1;
                }
            }
            // A second pass rewrites every map entry that points at a remapped root.
            for (int i = srcRowInMergedHdr; i < fHeaderRowCount; i++)
            {
                for (int j = 0; j < fColCount; j++)
                {
                    int root;
                    root = fHeaderSpanMap[i * fColCount + j];
                    int rootNew;
                    if (cachedSpanRootIndices.TryGetValue(root, out rootNew))
                    {
                        fHeaderSpanMap[i * fColCount + j] = rootNew;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels any edit first, then adjusts header spans while the old order is still stored,
        /// then reorders. Widths and visible-column state are recomputed from the new order, and
        /// ColOrderChanged is raised last.
        /// </summary>
        private void MoveColsInternal(int srcOrder, int dstOrder, int count)
        {
            CancelAnyEdit();
            AdjustSpanColsInMergedColHdrs(srcOrder, dstOrder, count);
            MoveColsInColIdxFromOrdArray(fColIdxFromOrd, srcOrder, dstOrder, count);
            NullOldColWidths();
            UpdateLastVisibleColVars();
            UpdateDisplayCellValuesInGroupsVars();
            InvalidateGridAndAdjustScrollBarsIfRedraw();
            DoColOrderChanged(srcOrder, dstOrder, count);
        }

        /// <summary>
        /// Both srcOrder and dstOrder must leave room for count columns, and an equal pair does
        /// nothing. CanMoveCols may limit dstOrder to a row text range; -1 means no limit.
        /// CanPlaceColsTo then checks the target columns' rules.
        /// </summary>
        internal void MoveCols(int srcOrder, int dstOrder, int count)
        {
            CheckColIndexAndCount(srcOrder, count, "srcOrder");
            CheckColIndexAndCount(dstOrder, count, "dstOrder");
            if (srcOrder == dstOrder)
            {
                return;
            }
            int rowTextMinDstOrder, rowTextMaxDstOrder;
            bool[] colsAllowMovingTo;
            string disallowMovingColsMessage;
            bool moveColsAllowed = CanMoveCols(srcOrder, count,
                out rowTextMinDstOrder, out rowTextMaxDstOrder,
                out colsAllowMovingTo, out disallowMovingColsMessage);
            if (!moveColsAllowed)
            {
                throw new System.ArgumentException(disallowMovingColsMessage);
            }
            if (rowTextMinDstOrder != -1)
            {
                if (dstOrder < rowTextMinDstOrder || rowTextMaxDstOrder < dstOrder)
                {
                    throw new System.ArgumentException("Invalid source or destination order");
                }
            }
            string disallowPlacingColsMessage;
            bool placeColsAllowed = CanPlaceColsTo(srcOrder, dstOrder, count,
                colsAllowMovingTo, out disallowPlacingColsMessage);
            if (!placeColsAllowed)
            {
                throw new System.ArgumentException(disallowPlacingColsMessage);
            }
            MoveColsInternal(srcOrder, dstOrder, count);
        }

        internal void CheckColIndex(int colIndex)
        {
            if (colIndex < 0 || colIndex >= fColCount)
            {
                throw new ArgumentException(
                    $"Invalid column index: {colIndex - 1}.");
            }
        }
        #endregion  Setters

        #region  Getters

        /// <summary>
        /// Wraps the move arguments in event args and raises ColOrderChanged.
        /// </summary>
        private void DoColOrderChanged(int srcOrder, int dstOrder, int count)
        {
            iGColOrderChangedEventArgs e =
                new iGColOrderChangedEventArgs(
                    srcOrder,
                    dstOrder,
                    count
                    );
            OnColOrderChanged(e);
        }

        protected virtual void OnColOrderChanged(iGColOrderChangedEventArgs e)
        {
            // The delegate is read once into a local, so the null check and the call use the same
            // value.
            iGColOrderChangedEventHandler handler = ColOrderChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Order 0 is drawn in the last position, and every other order moves one place left;
        /// negatives pass through. Example with 5 columns: 0 becomes 4 and 3 becomes 2.
        /// </summary>
        private int ColOrderToDrawColOrder(int colOrder)
        {
            if (colOrder < 0)
                return colOrder;

            if (colOrder == 0)
                return fColCount - 1;

            return colOrder - 1;
        }

        /// <summary>
        /// Inverse of ColOrderToDrawColOrder. With 5 columns, 4 becomes 0 and 2 becomes 3.
        /// </summary>
        internal int DrawColOrderToColOrder(int colDrawOrder)
        {
            if (colDrawOrder < 0)
                return colDrawOrder;

            if (colDrawOrder == fColCount - 1)
                return 0;

            return colDrawOrder + 1;
        }

        /// <summary>
        /// Order or index 0, and any negative, counts as the extra column.
        /// </summary>
        private bool IsExtraCol(int colOrderOrIndex)
        {
            return colOrderOrIndex < 1;
        }

        private iGColDisposition GetColDisposition(int colOrder)
        {
            return GetColDisposition(colOrder, IsRowTextDisplayed());
        }

        /// <summary>
        /// Order 0 and below becomes RowText when row text is drawn and Auxiliary otherwise. Orders
        /// inside the row text range are AboveRowText, and all others are Normal.
        /// </summary>
        private iGColDisposition GetColDisposition(int colOrder, bool isRowTextDrawn)
        {
            if (colOrder < 1)
            {
                if (isRowTextDrawn)
                {
                    return iGColDisposition.RowText;
                }
                else
                {
                    return iGColDisposition.Auxiliary;
                }
            }
            if (isRowTextDrawn && colOrder >= fRowTextStartColNear &&
                    colOrder <= GetRowTextEndColOrder())
            {
                return iGColDisposition.AboveRowText;
            }
            return iGColDisposition.Normal;
        }

        // Operations that need IsRowTextEnabled(); but it is not necessary to pass all other
        // parameters needed for IsRowTextDisplayed().
        private bool IsRowTextEnabled(
                    bool rowMode,
                    bool rowTextVisible
        )
        {
            return (rowMode && rowTextVisible);
        }
        private bool IsRowTextEnabled()
        {
            return IsRowTextEnabled(
                fRowMode,
                fRowTextVisible
                );
        }

        /// <summary>
        /// Takes its settings as parameters, so candidate values can be tested before they are
        /// stored. Example: 6 columns with rowTextEndColFar 1 give an end order of 4. A start of 2
        /// is displayed, while a start of 5 or 6 is not.
        /// </summary>
        private bool IsRowTextDisplayed(
            bool rowMode,
            bool rowTextVisible,
            int rowTextStartColNear,
            int rowTextEndColFar,
            int colCount
            )
        {
            return (
                IsRowTextEnabled(
                    rowMode,
                    rowTextVisible
                    )
                   &&
                   rowTextStartColNear < colCount
                   &&
                   !(rowTextStartColNear > GetRowTextEndColOrder(rowTextEndColFar, colCount))
            );
        }

        private bool IsRowTextDisplayed()
        {
            return (
                IsRowTextEnabled()
                &&
                fRowTextStartColNear < fColCount
                &&
                !(fRowTextStartColNear > GetRowTextEndColOrder())
            );
        }
        
        /// <summary>
        /// rowTextEndColFar counts columns excluded from the far end. Example: 6 columns with 0
        /// excluded end at order 5.
        /// </summary>
        private int GetRowTextEndColOrder(int rowTextEndColFar, int colCount)
        {
            return colCount - rowTextEndColFar - 1;
        }

        private int GetRowTextEndColOrder()
        {
            return GetRowTextEndColOrder(fRowTextEndColFar, fColCount);
        }

        /// <summary>
        /// Clamps the row text end to the last visible order. It returns 0 when
        /// fLastVisibleColIndex is 0 or negative.
        /// </summary>
        private int GetRowTextEndVisibleColOrder()
        {
            if (fLastVisibleColIndex <= 0)
            {
                return 0;
            }
            var endColOrder = GetRowTextEndColOrder();
            if (endColOrder > fLastVisibleColOrder)
            {
                return fLastVisibleColOrder;
            }
            return endColOrder;
        }

        /// <summary>
        /// Scans the row text orders from near to far for the first visible column. int.MinValue
        /// means none is visible.
        /// </summary>
        private int GetRowTextStartVisibleColOrder()
        {
            var endColOrder = GetRowTextEndColOrder();
            for (var colOrder = fRowTextStartColNear; colOrder <= endColOrder; colOrder++)
            {
                var colIndex = GetColIndex(colOrder);
                if (IsColVisible(colIndex))
                {
                    return colOrder;
                }
            }
            return int.MinValue;
        }

        /// <summary>
        /// Checks candidate settings before they are applied. Example: frozenColCount 3, start 1,
        /// far 0 and 6 columns: 1&lt;3 and 3&lt;6, so it throws.
        /// </summary>
        private void CheckRowTextCellsOverlapWithFrozenCols(
            bool rowMode,
            bool rowTextVisible,
            int rowTextStartColNear,
            int rowTextEndColFar,
            int frozenColCount,
            int colCount
        )
        {
            if (frozenColCount > 1 &&
                    IsRowTextDisplayed(
                        rowMode,
                        rowTextVisible,
                        rowTextStartColNear,
                        rowTextEndColFar,
                        colCount
                    )
                    &&
                    rowTextStartColNear < frozenColCount &&
                    frozenColCount < colCount - rowTextEndColFar
            )
            {
                throw new System.ArgumentException(
                    "The frozen column area cannot overlap with row text cells");
            }
        }
        
        /// <summary>
        /// colCountDelta gives the column count after a pending change, and it is passed with its
        /// order to the intersection test. The test runs only when merged cells exist.
        /// </summary>
        private void CheckRowTextCellsOverlapWithMergedCells(
            bool rowMode,
            bool rowTextVisible,
            int rowTextStartColNear,
            int rowTextEndColFar,
            int colCountDeltaOrder,
            int colCountDelta
        )
        {
            if (
                fMergedCellCountAll > 0 &&
                IsRowTextDisplayed(
                    rowMode,
                    rowTextVisible,
                    rowTextStartColNear,
                    rowTextEndColFar,
                    fColCount + colCountDelta
                )
                &&
                WillMergedCellsIntersectRowTexts(
                    rowTextStartColNear,
                    rowTextEndColFar,
                    fColIdxFromOrd,
                    colCountDeltaOrder,
                    colCountDelta
                )
            )
            {
                throw
                    new System.ArgumentException(
                            "Row text cells and merged cells cannot overlap"
                            );
            }
        }

        internal bool IsColVisible(int colIndex)
        {
            return IsColVisible(
                    fColDatas[colIndex].Visible,
                    fColDatas[colIndex].ShowWhenGrouped,
                    colIndex,
                    takeIntoAccountGrouping: true);
        }

        internal bool IsColVisible(bool colDataVisible, bool colDataShowWhenGrouped, int colIndex)
        {
            return IsColVisible(colDataVisible, colDataShowWhenGrouped, colIndex, 
                    takeIntoAccountGrouping: true);
        }

        /// <summary>
        /// A column is shown when its Visible flag is set and it is not the extra column. When
        /// grouping is taken into account, it must also be ungrouped or marked ShowWhenGrouped.
        /// </summary>
        internal bool IsColVisible(bool colDataVisible, bool colDataShowWhenGrouped, int colIndex,
                bool takeIntoAccountGrouping)
        {
            bool isColShown = colDataShowWhenGrouped || !takeIntoAccountGrouping
                    || !IsColGrouped(colIndex);
            return colDataVisible & isColShown && !IsExtraCol(colIndex);
        }

        /// <summary>
        /// The key index is updated with the old key before the new key is stored, so the old entry
        /// can still be found.
        /// </summary>
        internal void SetColKey(int colIndex, string key)
        {
            CheckColIndex(colIndex);
            fColKeys.SetItemKey(colIndex, key, fColDatas[colIndex].Key, fColCount);
            fColDatas[colIndex].Key = key;
        }

        /// <summary>
        /// Follow-up work runs only when SetColWidthInternal reports a stored change.
        /// </summary>
        internal void SetColWidth(int colIndex, int value)
        {
            CheckColIndex(colIndex);
            iGColData colData = fColDatas[colIndex];
            CheckColWidth(value, colData.MinWidth, colData.MaxWidth);
            bool widthSetInternal = SetColWidthInternal(colIndex, value);
            if (widthSetInternal)
            {
                if (fAutoResizeCols)
                {
                    NullOldColWidths();
                    DoAutoResizeCols(0, GetColOrder(colIndex), false, false, false);
                }
                AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                AutoHeightFooterOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                InvalidateGridAndAdjustScrollBarsIfRedraw();
            }
        }

        internal void SetColAllowSizing(int colIndex, bool value)
        {
            CheckColIndex(colIndex);
            bool allowSizingOld = fColDatas[colIndex].AllowSizing;
            fColDatas[colIndex].AllowSizing = value;
            OnColAllowSizingChanged(value, allowSizingOld);
        }

        /// <summary>
        /// Unlike SetColData, it checks no index and updates neither keys, sizing state nor the
        /// visible width and count.
        /// </summary>
        internal void SetColDataNoWidthNoIsRowTextNoAllowSizingChange(int colIndex, iGColData value)
        {
            CheckColData(value);
            fColDatas[colIndex] = value;
            if (fRedraw)
            {
                Invalidate();
            }
        }

        internal void SetColCellStyle(int colIndex, iGCellStyle value)
        {
            CheckColIndex(colIndex);
            // A null style is rejected before anything is stored.
            if (value == null)
            {
                throw new System.ArgumentNullException();
            }
            if (fRedraw)
            {
                Invalidate();
            }
            fColDatas[colIndex].CellStyle = value;
        }

        internal void SetColColHdrStyle(int colIndex, iGColHdrStyle value)
        {
            CheckColIndex(colIndex);
            if (value == null)
            {
                throw new System.ArgumentNullException();
            }
            fColDatas[colIndex].ColHdrStyle = value;
            if (fRedraw)
            {
                Invalidate();
            }
            AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnContentsChange, true);
        }

        /// <summary>
        /// Replaces a column's data. It updates keys and the sizing cache, then fVisibleColsWidth,
        /// fVisibleColsCount and the last-visible vars for the four visibility transitions, then
        /// resizes, sets header and footer heights, and redraws.
        /// </summary>
        internal void SetColData(int colIndex, iGColData value)
        {
            CheckColIndex(colIndex);
            CheckColData(value);
            iGColData valueOld = fColDatas[colIndex];
            fColDatas[colIndex] = value;
            fColKeys.SetItemKey(colIndex, value.Key, valueOld.Key, fColCount);
            OnColAllowSizingChanged(value.AllowSizing, valueOld.AllowSizing);
            bool allHeightChange = false, widthChange = false;
            if (IsColVisible(valueOld.Visible, valueOld.ShowWhenGrouped, colIndex))
            {
                if (IsColVisible(value.Visible, value.ShowWhenGrouped, colIndex))
                {
                    // Example: a visible column going from 80 to 100 adds 20 to fVisibleColsWidth.
                    int delta = value.Width - valueOld.Width;
                    if (delta != 0)
                    {
                        fVisibleColsWidth += delta;
                        widthChange = true;
                    }
                }
                else
                {
                    // fColDatas already holds the new data, so the recalculation skips the column
                    // that was hidden.
                    if (colIndex == fLastVisibleColIndex)
                    {
                        UpdateLastVisibleColVars();
                    }
                    fVisibleColsWidth -= valueOld.Width;
                    fVisibleColsCount--;
                    allHeightChange = true;
                }
            }
            else
            {
                if (IsColVisible(value.Visible, value.ShowWhenGrouped, colIndex))
                {
                    int colOrder = GetColOrder(colIndex);
                    // A newly shown column becomes the last visible one when none exists or when
                    // it lies further right.
                    if (fLastVisibleColIndex < 0 || colOrder > fLastVisibleColOrder)
                    {
                        fLastVisibleColIndex = colIndex;
                        fLastVisibleColOrder = colOrder;
                    }
                    fVisibleColsWidth += value.Width;
                    fVisibleColsCount++;
                    allHeightChange = true;
                }
            }
            UpdateDisplayCellValuesInGroupsVars();
            bool autoHeightChange = allHeightChange || widthChange;
            iGAutoHeightEvents autoHeightEvent = iGAutoHeightEvents.None;
            if (allHeightChange)
            {
                // A show or hide event is chosen by value.Visible, and a width change adds
                // OnResizeCol.
                if (value.Visible)
                {
                    autoHeightEvent |= iGAutoHeightEvents.OnShowCol;
                }
                else
                {
                    autoHeightEvent |= iGAutoHeightEvents.OnHideCol;
                }
            }
            if (widthChange)
            {
                autoHeightEvent |= iGAutoHeightEvents.OnResizeCol;
            }
            if (fAutoResizeCols && (allHeightChange || widthChange))
            {
                NullOldColWidths();
                DoAutoResizeCols(GetColOrder(colIndex), 1,
                    !autoHeightChange,
                    !ShallHeaderAutoHeightOnEvent(autoHeightEvent),
                    !ShallFooterAutoHeightOnEvent(autoHeightEvent));
            }
            AutoHeightHeaderOnEvent(autoHeightEvent, !autoHeightChange);
            AutoHeightFooterOnEvent(autoHeightEvent, !autoHeightChange);
            InvalidateGridAndAdjustScrollBarsIfRedraw(autoHeightChange);
        }

        internal iGColData GetColData(int colIndex)
        {
            CheckColIndex(colIndex);
            return fColDatas[colIndex];
        }

        /// <summary>
        /// Linear search over fColIdxFromOrd. The final throw is reached only if the map lacks a
        /// valid index.
        /// </summary>
        internal int GetColOrder(int colIndex)
        {
            CheckColIndex(colIndex);
            for (int colOrder = 0; colOrder < fColCount; colOrder++)
            {
                if (fColIdxFromOrd[colOrder] == colIndex)
                {
                    return colOrder;
                }
            }
            throw new Exception();
        }

        /// <summary>
        /// Searches a caller-supplied order map and skips the index check.
        /// </summary>
        private int GetColOrder(int colIndex, int[] colIdxFromOrd)
        {
            for (int colOrder = 0; colOrder < fColCount; colOrder++)
            {
                if (colIdxFromOrd[colOrder] == colIndex)
                {
                    return colOrder;
                }
            }
            throw new Exception();
        }

        internal int GetColIndex(int colOrder)
        {
            // The same range check applies to an order, since orders and indexes share the range 0
            // to fColCount-1.
            CheckColIndex(colOrder);
            return fColIdxFromOrd[colOrder];
        }
        #endregion  Getters

        #endregion  - Properties -

        #region  - Methods -

        /// <summary>
        /// Passes false as the last argument of the fuller overload.
        /// </summary>
        internal int AddColRange(int colBeforeIndex, iGColPattern[] colPatterns, int count)
        {
            return AddColRange(colBeforeIndex, colPatterns, count, false);
        }

        #endregion  - Methods -
    }
}
