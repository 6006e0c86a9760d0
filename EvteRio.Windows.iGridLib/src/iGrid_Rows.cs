/*
 * Maintains the grid's rows by adding, removing and clearing row ranges and by changing single row
 * properties. Row data lives in fixed-capacity iGPage objects, fRowsMap translates each grid row
 * index to a page and a slot, and fDeletedRows keeps freed slots for reuse. Each change keeps
 * running totals in step: group and not-sortable row counts, visible row count and height, the
 * last visible row index, merged cell counters, keys, selections and the current cell. With redraw
 * on, changes at or above the first viewport row shift the viewport variables so the visible rows
 * stay put, and a flip of vertical scroll bar visibility re-runs column auto-resize.
 */
using System;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid
    {
        /// <summary>
        /// Adds a new row to the grid before the specified row index using
        /// the row data specified by <i>rowData</i>.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value specified for <i>rowBefore</i>
        /// is less than 0 or greater then the RowCount value.
        /// Or the value specified for <i>count</i> is less or equal to 0.
        /// Or <i>rowData.Height</i> is negative number. Or <i>rowData.Level</i> is negative number.</exception>
        /// <exception cref="ArgumentException">The rowBefore value is inside cells merged vertically.
        /// Or the value specified for <i>count</i> would break merged cells at the edge of the frozen area.
        /// Or <i>rowData.Key</i> is specified and already exists.</exception>
        /// <returns><i>rowBefore</i></returns>
        internal int AddRowRange(int rowBefore, int count, iGRowData rowData, bool checkGroupAndSortParams)
        {
            // A rowBefore equal to fRowCount is allowed and appends the rows after the last one.
            if (rowBefore < 0 || rowBefore > fRowCount)
            {
                throw new ArgumentOutOfRangeException("rowBefore");
            }

            if (count <= 0)
            {
                throw new ArgumentOutOfRangeException("count", "Value cannot be less than or equal to zero");
            }

            CheckRowData(rowData.Height, rowData.Level);
            // A specified key must be unique, so it is rejected when more than one row would
            // receive it or when another row already holds it.
            if (iGKeyManager.IsKeySpecified(rowData.Key) && (count > 1 || fRowKeys.GetItemIndexFromKey(rowData.Key) != -1))
            {
                throw new ArgumentException("Key already exists");
            }

            if (checkGroupAndSortParams)
            {
                // In stay-sorted mode the requested position is replaced by the one the sort order
                // demands, so the index returned can differ from the argument.
                if (fStaySorted)
                {
                    rowBefore = GetRowBeforeToInsert(rowData.Type, rowData.CellStyle, fDefaultCells, rowBefore,
                        fFrozenRowCount, fSortFrozenRows);
                }

                // The expanded-parent flag of the new rows is derived from the neighbouring rows,
                // overriding whatever the caller put in rowData.
                rowData.VisibleParentExpanded = GetVisibleParentExpandedForPrevDisplayableRow(rowBefore, rowData.Level);
            }

            // Inserting strictly between rows must not split a vertically merged cell; inserting
            // at index 0 or at fRowCount is not checked.
            if (rowBefore > 0 && rowBefore < fRowCount && !CanSeparateRows(rowBefore))
            {
                throw new ArgumentException("Cannot break merged cells");
            }

            // Inserting inside the frozen area pushes rows across the frozen edge, so the row
            // boundary at FrozenRowCount - count must be separable.
            if (fFrozenRowCount > 0 && rowBefore + count < FrozenRowCount && !CanSeparateRows(FrozenRowCount - count))
            {
                throw new ArgumentException("Frozen area edge cannot break merged cells");
            }

            // Group rows are refused in stay-sorted mode and when a tree column other than the
            // first is set, before any state has changed.
            bool isGroupRow = IsGroupRow(rowData);
            if (isGroupRow)
            {
                if (fStaySorted)
                {
                    throw new InvalidOperationException("Cannot create group rows in stay sorted mode");
                }
                if (IsTreeColSpecified())
                {
                    throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
                }
            }

            //fire the rows adding event
            iGRowSetChangeEventArgs rowsAddingArgs = new iGRowSetChangeEventArgs(rowBefore, count);
            // The adding event fires only after all validation, so handlers are not told about an
            // insertion that then fails a check.
            OnRowsAdding(rowsAddingArgs);

            CancelAnyEdit();
            CancelSearchAsType(); //don't search in new indices

            // Mouse tracking data is adjusted before the map grows, while the old row indexes are
            // still valid.
            AdjustMouseDataBeforeRowAdded(rowBefore, count);

            if (isGroupRow)
            {
                fGroupRowCount += count;
            }

            if (!rowData.Sortable)
            {
                fNotSortableRowCount += count;
            }

            #region Auto Resize Cols

            // The scroll bar state is captured before the change and compared afterwards; columns
            // are re-fitted only when its visibility flips.
            int widthBeforeSingleRow = 0;
            int heightFixedBeforeSingleRow = 0;
            bool vScrollBarVisible = false;

            if (fAutoResizeCols)
            {
                widthBeforeSingleRow = GetEffectiveBorderWidth();
                heightFixedBeforeSingleRow = GetHeaderAreaHeight();
                vScrollBarVisible = GetVScrollBarVisible(heightFixedBeforeSingleRow, widthBeforeSingleRow);
            }

            #endregion

            #region Keys

            // Keys are shifted before the map is extended so that key indexes and row indexes move
            // together.
            fRowKeys.BeforeAddItems(rowBefore, count);

            #endregion

            #region Rows Map

            // The map gains count entries opened at rowBefore, and the loops below fill them.
            fRowsMap = (iGRowNavigator[])
                iGArrayManager.ExtendArray(fRowsMap, typeof(iGRowNavigator), rowBefore, count, fRowCount, false);

            #endregion

            #region Allocation

            /*
            when filling the new rows, we first use the recently deleted ones;
            if these are not enough, we use additional free space of existing pages;
            if there are still rows to add, existing pages are not enough and 
            new ones must be allocated in advance.
            */

            //use recently deleted ones first
            int addedRows = count;
            // Freed slots from earlier removals are used first, and each one is reset to default
            // cells and the new row data.
            int newRowIndex = rowBefore;
            for (; fDeletedRows.Count > 0 && addedRows > 0; addedRows--)
            {
                iGRowNavigator pos = (iGRowNavigator)fDeletedRows.Pop();
                fRowsMap[newRowIndex] = pos;
                iGPage page = fPages[pos.PageIndex];
                page.SetRowCells(pos.RowIndex, fDefaultCells);
                page.SetRowData(pos.RowIndex, rowData);
                newRowIndex++;
            }

            //how many additional pages are needed?
            int neededPages = addedRows;
            // The rows still needing a slot, minus the free space on the last page, are rounded up
            // to whole pages; for example, with capacity 100, a last page holding 70 rows and 50
            // rows left, 50 - 30 = 20 and (20 - 1) / 100 + 1 gives 1 new page.
            if (fPageCount > 0)
            {
                //enough free space?
                neededPages -= fPageCapacity - fPages[fPageCount - 1].fRowCount;
            }
            //avoid negative value
            if (neededPages < 0)
            {
                neededPages = 0;
            }
            else
            {
                neededPages = (neededPages - 1) / fPageCapacity + 1;
            }
            //allocate space for pages
            if (neededPages + fPageCount > fPages.Length)
            {
                // The page array doubles, or grows straight to the required size when doubling is
                // not enough.
                int newSize = 2 * fPages.Length;
                if (newSize < neededPages + fPageCount)
                {
                    newSize = neededPages + fPageCount;
                }
                iGPage[] newPages = new iGPage[newSize];
                if (fPageCount > 0)
                {
                    Array.Copy(fPages, 0, newPages, 0, fPageCount);
                }
                fPages = newPages;
            }
            //allocate pages
            int i = fPageCount + neededPages - 1; //allocation is made from right to left
            // When this loop ends, i points at the old last page, so filling starts with that
            // page's free space and then moves into the new pages; with no earlier pages i is -1
            // and is reset to 0.
            for (; i >= fPageCount; i--)
            {
                fPages[i] = new iGPage(fPageCapacity, fColCount);
            }
            fPageCount += neededPages;

            if (i < 0)
            {
                i = 0;
            }

            //use the rest of existing pages and newly allocated ones
            for (; addedRows > 0; i++)
            {
                iGPage page = fPages[i];
                int fillRows = fPageCapacity - page.fRowCount;
                if (fillRows > addedRows)
                {
                    fillRows = addedRows;
                }
                if (fillRows > 0)
                {
                    // AddRows returns the page slot of the first added row, and the slots are
                    // consecutive, so the map entries for the new grid rows are numbered on from
                    // it.
                    int newPageRowIndex = page.AddRows(fillRows, fDefaultCells, rowData);
                    for (int j = 0; j < fillRows; j++)
                    {
                        fRowsMap[newRowIndex++] = new iGRowNavigator(i, newPageRowIndex++);
                    }
                    addedRows -= fillRows;
                }
            }
            //that's all -> all pages are filled and mapping is valid

            #endregion

            fRowCount += count;

            // The key is set after fRowCount grows and only on rowBefore, which is why a key with
            // count greater than 1 was rejected above.
            if (iGKeyManager.IsKeySpecified(rowData.Key))
            {
                fRowKeys.SetItemKey(rowBefore, rowData.Key, null, fRowCount);
            }

            // All new rows share one rowData, so one visibility test covers the whole range and
            // the totals grow by count times the height.
            bool rowVisible = IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered);
            if (rowVisible)
            {
                fVisibleRowsHeight += count * rowData.Height;
                fVisibleRowsCount += count;
            }
            // Inserting after the last visible row makes the last new row the last visible one
            // only if the rows are visible, while inserting at or before it shifts that index by
            // count.
            if (rowBefore > fLastVisibleRowIndex)
            {
                if (rowVisible)
                {
                    fLastVisibleRowIndex = rowBefore + count - 1;
                }
            }
            else
            {
                fLastVisibleRowIndex += count;
            }

            // Merged cells, selections and the current cell shift their row indexes to make room,
            // and the cell-mode selection anchor is reset.
            fMergedCells.OnRowRangeAdded(rowBefore, count);
            fSelectedCells.OnRowRangeAdded(rowBefore, count);
            fSelectedRows.OnRowRangeAdded(rowBefore, count);
            fLastSelectedInCellModeRowIndex = -1;

            CurCellOnRowAdded(rowBefore, count);

            #region Auto Resize Cols

            if (fAutoResizeCols && vScrollBarVisible !=
                GetVScrollBarVisible(heightFixedBeforeSingleRow, widthBeforeSingleRow))
            {
                DoAutoResizeCols(0, 0, false, true, true);
            }

            #endregion

            iGRowSetChangeEventArgs rowsAddedArgs = new iGRowSetChangeEventArgs(rowBefore, count);
            OnRowsAdded(rowsAddedArgs);

            #region Plus

            // When rows land at or above the first viewport row, that index moves down by count
            // and the hidden height above it grows, so the same rows stay on screen.
            if (fRedraw && fViewportFirstRowIndex >= rowBefore && IsScrollableVert())
            {
                int countNotFrozen, countFrozen;
                // Rows inserted in the frozen area push the same number of old frozen rows out of
                // it; for example, with 3 frozen rows, rowBefore 1 and count 5, the new rows take
                // 1 to 5, of which 3 to 5 lie past the edge (countNotFrozen 3), and 2 old frozen
                // rows (countFrozen) now sit at 6 and 7.
                if (rowBefore < fFrozenRowCount)
                {
                    countNotFrozen = rowBefore + count - fFrozenRowCount;
                    if (countNotFrozen < 0)
                    {
                        countNotFrozen = 0;
                    }
                    countFrozen = fFrozenRowCount - rowBefore;
                    if (count < countFrozen)
                    {
                        countFrozen = count;
                    }
                }
                else
                {
                    countNotFrozen = count;
                    countFrozen = 0;
                }

                fViewportFirstRowIndex += count;

                int heightNotFrozen = 0;

                if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
                {
                    // The visible count before the viewport grows by all new rows, but only the
                    // part beyond the frozen edge adds hidden height.
                    fViewportFirstRowVisibleCountBefore += count;
                    heightNotFrozen += countNotFrozen * rowData.Height;
                }

                if (countFrozen > 0)
                {
                    // The visible heights of old frozen rows pushed past the frozen edge also
                    // become hidden scrollable height, and the search starts at the first row past
                    // both the new rows and the edge.
                    int startFindIndex = rowBefore + count;
                    if (startFindIndex < fFrozenRowCount)
                    {
                        startFindIndex = fFrozenRowCount;
                    }
                    for (int j = startFindIndex + countFrozen - 1; j >= startFindIndex; j--)
                    {
                        iGRowData rd = GetRowDataInternal(j);
                        if (IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, rd.VisibleFiltered))
                        {
                            heightNotFrozen += rd.Height;
                        }
                    }
                }

                if (heightNotFrozen > 0)
                {
                    // The new first-row position is the old scroll offset into the first row plus
                    // all height added above it.
                    AdjustViewportFirstRowVars_Minus(fVScrollBar.Value - fViewportFirstRowHiddenHeight +
                        heightNotFrozen);
                }
            }

            #endregion

            InvalidateGridAndAdjustScrollBarsIfRedraw();

            // Returns the index actually used, which stay-sorted mode may have changed.
            return rowBefore;
        }

        internal void RemoveRowRange(int rowIndex, int count)
        {
            // Count is validated before the index, and the range must end within fRowCount.
            CheckRowIndexAndCount(rowIndex, count, "count");

            // Both ends of the removed range must be separable, except that the start is not
            // checked at 0 and the end is not checked when it reaches fRowCount.
            if (rowIndex > 0 && !CanSeparateRows(rowIndex))
            {
                throw new ArgumentException("Cannot break merged cells");
            }

            if (rowIndex + count < fRowCount && !CanSeparateRows(rowIndex + count))
            {
                throw new ArgumentException("Cannot break merged cells");
            }

            // Removing rows inside the frozen area pulls later rows into it, so the boundary at
            // FrozenRowCount + count must be separable.
            if (fFrozenRowCount > 0 && rowIndex < FrozenRowCount && FrozenRowCount + count < fRowCount
                && !CanSeparateRows(FrozenRowCount + count))
            {
                throw new ArgumentException("Frozen area edge cannot break merged cells");
            }

            iGRowSetChangeEventArgs rowsRemovingArgs = new iGRowSetChangeEventArgs(rowIndex, count);
            OnRowsRemoving(rowsRemovingArgs);

            // Editing and search-as-you-type are cancelled before any index changes underneath
            // them.
            CancelAnyEdit();
            CancelSearchAsType(); //search in different indices

            #region Auto Resize Cols

            bool vScrollBarVisible = false;
            int borderWidth = 0, headerAreaHeight = 0;

            if (fAutoResizeCols)
            {
                borderWidth = GetEffectiveBorderWidth();
                headerAreaHeight = GetHeaderAreaHeight();
                vScrollBarVisible = GetVScrollBarVisible(headerAreaHeight, borderWidth);
            }

            #endregion

            AdjustMouseDataBeforeRowRemoved(rowIndex, count);

            #region Plus

            //update merged cells vars
            if (fMergedCellCountAll > 0)
            {
                // Each removed cell whose span exceeds 1 lowers the matching direction counter,
                // and a cell spanning both ways lowers the horizontal, vertical and total counters
                // once each.
                for (int i = rowIndex; i < rowIndex + count; i++)
                {
                    for (int j = 1; j < fColCount; j++)
                    {
                        iGCellData cell = GetCellDataInternal(i, j);
                        if (cell.SpanCols > 1)
                        {
                            fMergedCellCountHorz--;
                        }
                        if (cell.SpanRows > 1)
                        {
                            fMergedCellCountVert--;
                        }
                        if (cell.SpanCols > 1 || cell.SpanRows > 1)
                        {
                            fMergedCellCountAll--;
                        }
                    }
                }
                fMergedCells.OnRowRangeRemoved(rowIndex, count);
            }

            #endregion

            fRowKeys.BeforeRemoveItems(rowIndex, count);

            #region RowsMap and Pages

            // The delta starts as the scroll offset into the first viewport row and is reduced by
            // every visible height that disappears above it in the scrollable area.
            int viewportShiftDelta = fVScrollBar.Value - fViewportFirstRowHiddenHeight;
            int heightVisibleRows = 0;
            int countVisibleRows = 0;
            int countVisibleRowsBeforeNotFrozenArea = 0;
            int topLastRowIndex = 0;
            int startPosLastRowIndex = rowIndex + count;
            if (startPosLastRowIndex < fFrozenRowCount)
            {
                startPosLastRowIndex = fFrozenRowCount;
            }

            //2 in 1 cycle -> no need to have another one (which would decrease execution time)
            for (int i = rowIndex + count - 1; i >= rowIndex; i--)
            {
                #region Rows Map & Pages

                // Slots are pushed from the last removed row to the first, so the first row's slot
                // ends on top of the stack and is the first one AddRowRange reuses.
                iGRowNavigator navigator = fRowsMap[i];
                fDeletedRows.Push(navigator);

                iGRowData rd = fPages[navigator.PageIndex].GetRowData(navigator.RowIndex);
                if (IsGroupRow(rd))
                {
                    fGroupRowCount--;
                }
                if (!rd.Sortable)
                {
                    fNotSortableRowCount--;
                }

                #endregion

                if (IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, rd.VisibleFiltered))
                {
                    heightVisibleRows += rd.Height;
                    countVisibleRows++;

                    // Rows before the first viewport row lower its index; a visible one also
                    // lowers the visible count before the viewport and, when outside the frozen
                    // area, the hidden height.
                    if (i < fViewportFirstRowIndex)
                    {
                        countVisibleRowsBeforeNotFrozenArea++;
                        topLastRowIndex++;

                        if (i >= fFrozenRowCount)
                        {
                            viewportShiftDelta -= rd.Height;
                        }
                    }
                }
                else if (i <= fViewportFirstRowIndex)
                {
                    topLastRowIndex++;
                }

                // Each removed frozen row pulls one row from the scrollable area into the frozen
                // area, and startPosLastRowIndex walks those rows so their visible heights also
                // leave the hidden height.
                if (IsScrollableVert() && i < fFrozenRowCount && startPosLastRowIndex < fRowCount)
                {
                    iGRowData last = GetRowDataInternal(startPosLastRowIndex++);
                    if (IsRowVisibleInternal(last.Visible, last.VisibleParentExpanded, last.VisibleFiltered))
                    {
                        viewportShiftDelta -= last.Height;
                    }
                }
            }

            // remove in one cycle
            fVisibleRowsHeight -= heightVisibleRows;
            fVisibleRowsCount -= countVisibleRows;

            #endregion

            // Entries after the removed range move down to close the gap, and shift is how many of
            // them there are.
            int shift = fRowCount - count - rowIndex;
            if (shift > 0)
            {
                Array.Copy(fRowsMap, rowIndex + count, fRowsMap, rowIndex, shift);
            }

            fRowCount -= count;

            // If the last visible row was removed, it is searched again from the row just before
            // the range, which the shift left in place; a later last visible index simply drops by
            // count.
            if (fLastVisibleRowIndex >= rowIndex && fLastVisibleRowIndex < rowIndex + count)
            {
                fLastVisibleRowIndex = GetLastVisibleRowIndex(rowIndex - 1);
            }
            else if (fLastVisibleRowIndex > rowIndex)
            {
                fLastVisibleRowIndex -= count;
            }

            fSelectedCells.OnRowRangeRemoved(rowIndex, count);
            fSelectedRows.OnRowRangeRemoved(rowIndex, count);
            fLastSelectedInCellModeRowIndex = -1;

            CurCellOnRowRemoved(rowIndex, count);

            #region Auto Resize Cols

            if (fAutoResizeCols && vScrollBarVisible
                != GetVScrollBarVisible(headerAreaHeight, borderWidth))
            {
                DoAutoResizeCols(0, 0, false, true, true);
            }

            #endregion

            iGRowSetChangeEventArgs rowsRemovedArgs = new iGRowSetChangeEventArgs(rowIndex, count);
            OnRowsRemoved(rowsRemovedArgs);

            UpdateSummariesInternal();

            #region Minus

            // With redraw on and rows removed at or above the first viewport row, that index and
            // the visible count before it drop by what was removed above it. If the index falls
            // into the frozen area the viewport variables are reset before the collected delta is
            // applied, and when only frozen rows remain nothing further is adjusted.
            if (fRedraw && rowIndex <= fViewportFirstRowIndex && IsScrollableVert())
            {
                fViewportFirstRowIndex -= topLastRowIndex;
                fViewportFirstRowVisibleCountBefore -= countVisibleRowsBeforeNotFrozenArea;

                if (fRowCount > fFrozenRowCount)
                {
                    if (fViewportFirstRowIndex < fFrozenRowCount)
                    {
                        NullViewportFirstRowVars();
                    }

                    AdjustViewportFirstRowVars_Plus(viewportShiftDelta);
                }
            }

            #endregion

            InvalidateGridAndAdjustScrollBarsIfRedraw();
        }

        /// <summary>
        /// Removes all Rows from the grid.
        /// </summary>
        internal void ClearRows()
        {
            // Both argument objects are built before fRowCount is reset, so the removed event also
            // reports the original row count.
            iGRowSetChangeEventArgs rowsRemovingArgs = new iGRowSetChangeEventArgs(0, fRowCount);
            iGRowSetChangeEventArgs rowsRemovedArgs = new iGRowSetChangeEventArgs(0, fRowCount);

            //fire the RowsRemoving event
            OnRowsRemoving(rowsRemovingArgs);

            CancelAnyEdit();
            // Mouse data is emptied outright rather than shifted, since no row indexes survive.
            EmptyMouse();
            CancelSearchAsType(); //search in different indices

            #region Keys

            fRowKeys.Clear();

            #endregion

            fGroupRowCount = 0;
            fNotSortableRowCount = 0;

            #region Auto Resize Cols

            bool vScrollBarVisible = false;

            if (fAutoResizeCols)
            {
                vScrollBarVisible = GetVScrollBarVisible(GetHeaderAreaHeight(), GetEffectiveBorderWidth());
            }

            #endregion

            #region Pages

            fRowCount = 0;

            // Pages are released rather than kept, and the freed-slot stack is emptied, so the
            // next add allocates fresh pages.
            for (int i = 0; i < fPageCount; i++)
            {
                fPages[i] = null;
            }
            fPageCount = 0;
            fDeletedRows.Clear();

            #endregion

            fVisibleRowsHeight = 0;
            fVisibleRowsCount = 0;
            // -1 marks that no visible row exists.
            fLastVisibleRowIndex = -1;

            fMergedCells.Clear();
            fMergedCellCountAll = 0;
            fMergedCellCountHorz = 0;
            fMergedCellCountVert = 0;

            fSelectedCells.Clear();
            fSelectedRows.Clear();

            CurCellOnRowsClear();

            #region Auto Resize Cols

            // With no rows left, columns are re-fitted only if the scroll bar was showing before.
            if (fAutoResizeCols && vScrollBarVisible)
            {
                DoAutoResizeCols(false);
            }

            #endregion

            UpdateSummariesInternal();

            //fire the RowsRemoved event
            OnRowsRemoved(rowsRemovedArgs);

            InvalidateGridAndAdjustScrollBarsIfRedraw();
        }

        /// <summary>
        /// Returns the object that allows you to access the
        /// properties of the specified row.
        /// </summary>
        /// <exception cref="ArgumentException"><i>rowIndex</i> is less than 0 or greater than or equal to RowCount</exception>
        internal iGRowData GetRowData(int rowIndex)
        {
            CheckRowIndex(rowIndex);
            return GetRowDataInternal(rowIndex);
        }

        /// <summary>
        /// This unchecked lookup is shared by the other methods; an index outside the map throws
        /// from the array access.
        /// </summary>
        internal iGRowData GetRowDataInternal(int rowIndex)
        {
            iGRowNavigator pos = fRowsMap[rowIndex];
            return fPages[pos.PageIndex].GetRowData(pos.RowIndex);
        }

        /// <summary>
        /// Returns the nearest row above the specified row whose Level is one less than
        /// the Level of the specified row, or null if the row has no such parent.
        /// </summary>
        internal iGRow GetParentRow(int rowIndex)
        {
            // A level-0 row has no parent and returns null at once; otherwise the scan walks
            // upward and returns the first row one level lower, so for levels 0, 1, 2, 2 row 3
            // returns row 1.
            int lvl = GetRowDataInternal(rowIndex).Level - 1;
            if (lvl < 0)
                return null;

            for (int i = rowIndex - 1; i >= 0; i--)
            {
                if (GetRowDataInternal(i).Level == lvl)
                    return new iGRow(this, i);
            }

            return null;
        }

        /// <summary>
        /// Sets the height of the specified row.
        /// </summary>
        /// <exception cref="ArgumentException">The <i>rowIndex</i> is less then 0 or greater then or equal
        /// to the RowCount value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The <i>value</i> is negative number.</exception>
        internal void SetRowHeight(int rowIndex, int value)
        {
            CheckRowIndex(rowIndex);
            CheckRowHeight(value);

            iGRowNavigator pos = fRowsMap[rowIndex];
            iGPage page = fPages[pos.PageIndex];
            iGRowData rd = page.GetRowData(pos.RowIndex);
            // An unchanged height returns early without any repaint.
            if (rd.Height == value)
            {
                return;
            }

            #region Auto Resize Cols

            int borderWidth = 0, headerAreaHeight = 0;
            bool vScrollBarVisible = false;

            if (fAutoResizeCols)
            {
                borderWidth = GetEffectiveBorderWidth();
                headerAreaHeight = GetHeaderAreaHeight();
                vScrollBarVisible = GetVScrollBarVisible(headerAreaHeight, borderWidth);
            }

            #endregion

            int oldHeight = rd.Height;
            rd.Height = value;
            page.SetRowData(pos.RowIndex, rd);

            // A hidden row's height is stored but changes no totals or viewport values.
            if (IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, rd.VisibleFiltered))
            {
                bool redraw = RowHeightChanged(rowIndex, value - oldHeight);

                #region Auto Resize Cols

                if (fAutoResizeCols && vScrollBarVisible !=
                    GetVScrollBarVisible(headerAreaHeight, borderWidth))
                {
                    DoAutoResizeCols(0, 0, false, true, true);
                }

                #endregion

                InvalidateGridAndAdjustScrollBarsIfRedraw(redraw);
            }
        }

        internal void SetRowType(int rowIndex, iGRowType value)
        {
            CheckRowIndex(rowIndex);

            iGRowNavigator pos = fRowsMap[rowIndex];
            // Only the group-row counter depends on the type, so the checks below compare the
            // group status of the old and new types.
            iGRowType oldType = fPages[pos.PageIndex].GetRowData(pos.RowIndex).Type;

            if (oldType == value)
            {
                return;
            }

            //update counters
            if (!IsGroupRow(oldType))
            {
                // Turning a row into a group row obeys the same restrictions as adding one, and
                // the exception comes before anything is stored.
                if (IsGroupRow(value))
                {
                    if (fStaySorted)
                    {
                        throw new InvalidOperationException("Cannot create group rows in stay sorted mode");
                    }
                    if (IsTreeColSpecified())
                    {
                        throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
                    }
                    fGroupRowCount++;
                }
            }
            else if (!IsGroupRow(value))
            {
                fGroupRowCount--;
            }

            fPages[pos.PageIndex].SetRowType(pos.RowIndex, value);
            if (fRedraw)
            {
                base.Invalidate();
            }
        }

        /// <summary>
        /// No counters, keys or viewport values are updated here, so a value that changed
        /// visibility, height, type, sortability or key would leave them stale.
        /// </summary>
        internal void SetRowDataNoVisibleHeightTypeSortableChange(int rowIndex, iGRowData value)
        {
            CheckRowIndex(rowIndex);

            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetRowData(pos.RowIndex, value);

            if (fRedraw)
            {
                base.Invalidate();
            }
        }

        /// <summary>
        /// Adds the delta to the visible height total and, with redraw on, keeps the viewport
        /// steady for a row in the scrollable area at or above the first viewport row. Returns true
        /// only when redraw is on.
        /// </summary>
        private bool RowHeightChanged(int rowIndex, int deltaHeight)
        {
            fVisibleRowsHeight += deltaHeight;

            if (fRedraw)
            {
                if (rowIndex <= fViewportFirstRowIndex && rowIndex >= fFrozenRowCount)
                {
                    // A row strictly above the first viewport row lowers the hidden height by the
                    // delta, and the sign of the delta then picks the adjust direction, fed with
                    // the scroll value minus that hidden height.
                    if (rowIndex < fViewportFirstRowIndex)
                    {
                        fViewportFirstRowHiddenHeight -= deltaHeight;
                    }

                    if (deltaHeight > 0)
                    {
                        AdjustViewportFirstRowVars_Minus(fVScrollBar.Value - fViewportFirstRowHiddenHeight);
                    }
                    else
                    {
                        AdjustViewportFirstRowVars_Plus(fVScrollBar.Value - fViewportFirstRowHiddenHeight);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the totals for a row whose visibility or height changed, in four cases: still
        /// visible (height delta only), newly shown, newly hidden, or still hidden (nothing).
        /// Returns true when a redraw is needed, which requires redraw on; passing false for
        /// adjustViewportFirstRowVars skips only the viewport shift.
        /// </summary>
        internal bool RowHeightOrVisibleChanged(int rowIndex, bool oldVisible, bool newVisible,
            int oldHeight, int newHeight, bool adjustViewportFirstRowVars)
        {
            if (newVisible)
            {
                if (oldVisible)
                {
                    int deltaHeight = newHeight - oldHeight;
                    if (deltaHeight != 0)
                    {
                        if (RowHeightChanged(rowIndex, deltaHeight))
                            return true;
                    }
                }
                else
                {
                    fVisibleRowsHeight += newHeight;
                    fVisibleRowsCount++;

                    // A newly shown row beyond the old last visible row becomes the new last
                    // visible row.
                    if (rowIndex > fLastVisibleRowIndex)
                    {
                        fLastVisibleRowIndex = rowIndex;
                    }

                    if (fRedraw)
                    {
                        if (adjustViewportFirstRowVars
                            && rowIndex < fViewportFirstRowIndex)
                        {
                            // A row shown above the first viewport row adds its height to the
                            // hidden part only outside the frozen area, but it always raises the
                            // visible count before the viewport.
                            if (rowIndex >= fFrozenRowCount)
                            {
                                AdjustViewportFirstRowVars_Minus(fVScrollBar.Value - fViewportFirstRowHiddenHeight
                                    + newHeight);
                            }
                            fViewportFirstRowVisibleCountBefore++;
                        }
                        return true;
                    }
                }
            }
            else if (oldVisible)
            {
                fVisibleRowsHeight -= oldHeight;
                fVisibleRowsCount--;

                // Hiding the last visible row restarts the search at the row above.
                if (rowIndex == fLastVisibleRowIndex)
                {
                    fLastVisibleRowIndex = GetLastVisibleRowIndex(rowIndex - 1);
                }

                if (fRedraw)
                {
                    if (adjustViewportFirstRowVars &&
                        rowIndex <= fViewportFirstRowIndex)
                    {
                        // This mirrors the show case, subtracting the old height, and it also
                        // covers the first viewport row itself.
                        if (rowIndex >= fFrozenRowCount)
                        {
                            AdjustViewportFirstRowVars_Plus(fVScrollBar.Value - fViewportFirstRowHiddenHeight
                                - oldHeight);
                        }
                        fViewportFirstRowVisibleCountBefore--;
                    }
                    return true;
                }
            }

            return false;
        }

        internal void SetRowData(int rowIndex, iGRowData value)
        {
            CheckRowIndex(rowIndex);
            CheckRowData(value.Height, value.Level);

            iGRowNavigator pos = fRowsMap[rowIndex];
            iGPage page = fPages[pos.PageIndex];

            // The old data is read first because the key, counter and visibility updates all
            // compare old against new.
            iGRowData rowData = page.GetRowData(pos.RowIndex);

            //update keys
            fRowKeys.SetItemKey(rowIndex, value.Key, rowData.Key, fRowCount);

            //update counters
            if (!IsGroupRow(rowData))
            {
                if (IsGroupRow(value))
                {
                    if (fStaySorted)
                    {
                        throw new InvalidOperationException("Cannot create group rows in stay sorted mode");
                    }
                    if (IsTreeColSpecified())
                    {
                        throw new InvalidOperationException("Cannot create group rows when the tree column is different from the first");
                    }
                    fGroupRowCount++;
                }
            }
            else if (!IsGroupRow(value))
            {
                fGroupRowCount--;
            }
            // The not-sortable counter moves only when Sortable actually flips.
            if (rowData.Sortable != value.Sortable)
            {
                if (value.Sortable)
                {
                    fNotSortableRowCount--;
                }
                else
                {
                    fNotSortableRowCount++;
                }
            }

            #region Auto Resize Cols

            int borderWidth = 0, heightFixedBeforeSingleRow = 0;
            bool vScrollBarVisible = false;

            if (fAutoResizeCols)
            {
                borderWidth = GetEffectiveBorderWidth();
                heightFixedBeforeSingleRow = GetHeaderAreaHeight();
                vScrollBarVisible = GetVScrollBarVisible(heightFixedBeforeSingleRow, borderWidth);
            }

            #endregion

            bool visibleOld = IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded,
                rowData.VisibleFiltered);

            bool visibleNew = IsRowVisibleInternal(value.Visible, value.VisibleParentExpanded,
                value.VisibleFiltered);

            // The new data is stored before the totals update when the row ends up visible, and
            // after it when the row ends up hidden, so during that call the stored row reads as
            // visible whenever either state is visible.
            if (visibleNew)
            {
                page.SetRowData(pos.RowIndex, value);
            }

            // Old and new heights are both passed, so a single call handles a change of height and
            // visibility together.
            bool someHeightOrVisibleChanged = RowHeightOrVisibleChanged(rowIndex, visibleOld, visibleNew,
                rowData.Height, value.Height, true);

            if (!visibleNew)
            {
                page.SetRowData(pos.RowIndex, value);
            }

            #region Auto Resize Cols

            if (fAutoResizeCols && vScrollBarVisible !=
                GetVScrollBarVisible(heightFixedBeforeSingleRow, borderWidth))
            {
                DoAutoResizeCols(0, 0, false, true, true);
            }

            #endregion

            InvalidateGridAndAdjustScrollBarsIfRedraw(someHeightOrVisibleChanged);
        }

        internal void SetRowVisible(int rowIndex, bool value)
        {
            CheckRowIndex(rowIndex);
            // Only checks the index, then defers to the shared flag setter.
            SetRowVisiblePropInternal(rowIndex, value, iGRowVisibleProp.Visible);
        }

        /// <summary>
        /// Used with row filtering
        /// </summary>
        internal void SetRowVisibleFiltered(int rowIndex, bool value)
        {
            CheckRowIndex(rowIndex);
            SetRowVisiblePropInternal(rowIndex, value, iGRowVisibleProp.VisibleFiltered);
        }

        /// <summary>
        /// Changes one visibility flag, chosen by rowVisibleProp, then updates the totals,
        /// auto-resize, the visibility event and the summaries. Effective visibility combines
        /// Visible, VisibleParentExpanded and VisibleFiltered, so flipping one flag may leave it
        /// unchanged.
        /// </summary>
        internal void SetRowVisiblePropInternal(int rowIndex, bool value, iGRowVisibleProp rowVisibleProp)
        {
            iGRowNavigator pos = fRowsMap[rowIndex];
            iGPage page = fPages[pos.PageIndex];
            iGRowData rd = page.GetRowData(pos.RowIndex);
            // An unchanged flag returns early; any other rowVisibleProp value falls through with
            // both visibility states left false.
            switch (rowVisibleProp)
            {
                case iGRowVisibleProp.Visible:
                    if (rd.Visible == value)
                    {
                        return;
                    }
                    break;
                case iGRowVisibleProp.VisibleFiltered:
                    if (rd.VisibleFiltered == value)
                    {
                        return;
                    }
                    break;
                default: break;
            }

            #region Auto Resize Cols

            int borderWidth = 0, headerAreaHeight = 0;
            bool vScrollBarVisible = false;

            if (fAutoResizeCols)
            {
                borderWidth = GetEffectiveBorderWidth();
                headerAreaHeight = GetHeaderAreaHeight();
                vScrollBarVisible = GetVScrollBarVisible(headerAreaHeight, borderWidth);
            }

            #endregion

            // Showing writes the flag before the totals update and hiding writes it after, the
            // same order as SetRowData.
            if (value)
            {
                switch (rowVisibleProp)
                {
                    case iGRowVisibleProp.Visible:
                        rd.Visible = value;
                        break;
                    case iGRowVisibleProp.VisibleFiltered:
                        rd.VisibleFiltered = value;
                        break;
                    default: break;
                }
                page.SetRowData(pos.RowIndex, rd);
            }


            bool visibleOld = false, visibleNew = false;
            switch (rowVisibleProp)
            {
                case iGRowVisibleProp.Visible:
                    // When hiding, rd still holds the old flag, and when showing it holds the new
                    // one, so both states are rebuilt from value and !value instead of being read
                    // from rd.
                    visibleOld = IsRowVisibleInternal(!value, rd.VisibleParentExpanded, rd.VisibleFiltered);
                    visibleNew = IsRowVisibleInternal(value, rd.VisibleParentExpanded, rd.VisibleFiltered);
                    break;
                case iGRowVisibleProp.VisibleFiltered:
                    visibleOld = IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, !value);
                    visibleNew = IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, value);
                    break;
                default: break;
            }

            // Only visibility can change here, so the old and new heights are the same.
            bool someHeightOrVisibleChanged = RowHeightOrVisibleChanged(rowIndex, visibleOld,
                visibleNew, rd.Height, rd.Height, true);

            if (!value)
            {
                switch (rowVisibleProp)
                {
                    case iGRowVisibleProp.Visible:
                        rd.Visible = value;
                        break;
                    case iGRowVisibleProp.VisibleFiltered:
                        rd.VisibleFiltered = value;
                        break;
                    default: break;
                }
                page.SetRowData(pos.RowIndex, rd);
            }

            #region Auto Resize Cols

            if (fAutoResizeCols && vScrollBarVisible !=
                GetVScrollBarVisible(headerAreaHeight, borderWidth))
            {
                DoAutoResizeCols(0, 0, false, true, true);
            }

            #endregion

            // The event fires only when the combined visibility changes; for example, clearing
            // Visible on a row already filtered out raises nothing.
            if (visibleOld != visibleNew)
            {
                iGRowVisibleChangedEventArgs rowVisibleChangedArgs =
                    new iGRowVisibleChangedEventArgs(rowIndex, visibleNew);
                OnRowVisibleChanged(rowVisibleChangedArgs);
            }

            UpdateSummariesInternal();
            InvalidateGridAndAdjustScrollBarsIfRedraw(someHeightOrVisibleChanged);
        }

        internal void CheckRowIndex(int rowIndex)
        {
            // Throws ArgumentException, not ArgumentOutOfRangeException, for an index outside 0 to
            // fRowCount - 1.
            if (rowIndex < 0 || rowIndex >= fRowCount)
            {
                throw new ArgumentException($"Invalid row index: {rowIndex}.");
            }
        }

        private void CheckRowIndexAndCount(int rowIndex, int count, string countParamName)
        {
            // Count is checked first, then the start index, then the end; for example, with 10
            // rows, rowIndex 8 and count 3 fail because 11 exceeds 10.
            if (count <= 0)
            {
                throw new ArgumentOutOfRangeException(countParamName, "Value cannot be less than or equal to zero");
            }

            if (rowIndex < 0 || rowIndex >= fRowCount)
            {
                throw new ArgumentOutOfRangeException("rowIndex");
            }

            if (rowIndex + count > fRowCount)
            {
                throw new ArgumentException("Invalid row index or count");
            }
        }

        internal static void CheckRowHeight(int height)
        {
            // A height of zero is allowed, and both this check and the level check report the
            // parameter name value.
            if (height < 0)
            {
                throw new ArgumentOutOfRangeException("value", "Height cannot be negative");
            }
        }

        internal static void CheckRowData(int height, int level)
        {
            CheckRowHeight(height);
            CheckRowLevel(level);
        }

        internal static void CheckRowLevel(int level)
        {
            if (level < 0)
            {
                throw new ArgumentOutOfRangeException("value", "Level cannot be negative");
            }
        }

        /// <summary>
        /// Only the stored level changes, with no update to visibility totals or expanded states,
        /// and the grid repaints.
        /// </summary>
        internal void SetRowLevel(int rowIndex, int value)
        {
            CheckRowIndex(rowIndex);
            CheckRowLevel(value);

            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetRowLevel(pos.RowIndex, value);
            if (fRedraw)
            {
                base.Invalidate();
            }
        }

        internal void SetRowSortable(int rowIndex, bool value)
        {
            CheckRowIndex(rowIndex);

            iGRowNavigator pos = fRowsMap[rowIndex];

            // An unchanged value returns before the counter is touched, which keeps
            // fNotSortableRowCount equal to the number of rows whose Sortable is false.
            if (fPages[pos.PageIndex].GetRowData(pos.RowIndex).Sortable == value)
            {
                return;
            }

            if (value)
            {
                fNotSortableRowCount--;
            }
            else
            {
                fNotSortableRowCount++;
            }

            // No repaint follows, since sortability is not drawn by this method.
            fPages[pos.PageIndex].SetRowSortable(pos.RowIndex, value);
        }

        internal void SetRowSelectable(int rowIndex, bool value)
        {
            CheckRowIndex(rowIndex);

            iGRowNavigator pos = fRowsMap[rowIndex];
            // Only the stored flag changes; no counter or repaint is involved.
            if (fPages[pos.PageIndex].GetRowData(pos.RowIndex).Selectable == value)
            {
                return;
            }

            fPages[pos.PageIndex].SetRowSelectable(pos.RowIndex, value);
        }

        internal void SetRowTreeButton(Int32 rowIndex, iGTreeButtonState value)
        {
            CheckRowIndex(rowIndex);

            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetRowTreeButton(pos.RowIndex, value);
            if (fRedraw)
            {
                base.Invalidate();
            }
        }

        /// <summary>
        /// These Internal setters skip both the index check and the repaint, so callers must pass a
        /// valid index and handle redrawing themselves.
        /// </summary>
        internal void SetRowLevelAndExpandedInternal(int rowIndex, int level, bool expanded)
        {
            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetRowLevelAndExpanded(pos.RowIndex, level, expanded);
        }

        internal void SetRowExpandedInternal(int rowIndex, bool value)
        {
            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetRowExpanded(pos.RowIndex, value);
        }

        internal void SetRowCellStyle(int rowIndex, iGCellStyle value)
        {
            CheckRowIndex(rowIndex);
            // Only checks the index, then stores the style and repaints.
            SetRowCellStyleInternal(rowIndex, value);
        }

        internal void SetRowCellStyleInternal(int rowIndex, iGCellStyle value)
        {
            iGRowNavigator pos = fRowsMap[rowIndex];
            fPages[pos.PageIndex].SetRowCellStyle(pos.RowIndex, value);
            if (fRedraw)
            {
                base.Invalidate();
            }
        }
    }
}
