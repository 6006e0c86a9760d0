/*
 * Moves the current cell and changes the selection, either in response to navigation actions
 * (first or last row or column, previous or next cell, row or page) or on requests from code. Most
 * navigation actions follow the same path. They pick a candidate row and column order, resolve a
 * merged cell to its root with IfMergedCellSetRowColToRoot, and test it with CanSelectCell. Unless
 * the call came from code, they then ask handlers through CurCellRowColChangeRequestAccepted
 * before making the cell current. The shared fields fEnterMergedCellRowIndex and
 * fEnterMergedCellColOrder record the cell looked at before root resolution, so later steps resume
 * from where a merged cell was entered. Column orders map to column indexes through fColIdxFromOrd
 * and to drawing positions through ColOrderToDrawColOrder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        /// <summary>
        /// Selects or deselects one cell outside row mode and raises DoSelectionChanged when the
        /// selection actually changed. In single selection mode, selecting means making the cell
        /// current. In the multi modes, the cell is toggled through SetCellSelectedToTrue or
        /// SetCellSelectedToFalse.
        /// </summary>
        internal void SetCellSelectedAndInvalidateGrid(int rowIndex, int colIndex, bool value)
        {
            CheckCellIndexes(rowIndex, colIndex);
            // Row mode and a disabled selection mode return silently here, whereas SelectCellRange
            // throws for the same conditions.
            if (fRowMode)
                return;
            if (fSelectionMode == iGSelectionMode.None)
                return;
            // Only selecting is gated. CanSelectCell is called as a non-range check with row and
            // column visibility skipped, so a hidden but otherwise selectable cell can be selected
            // from code. Deselecting never goes through this check.
            if (value && !CanSelectCell(rowIndex, GetColOrder(colIndex), false, false))
                return;

            // Stays false on the single selection path, because there the current-cell setter is
            // responsible for any selection effects. DoSelectionChanged below therefore runs only
            // for the multi modes.
            bool selectionChanged = false;
            if (SelectionMode == iGSelectionMode.One)
            {
                // A single selected cell cannot be cleared directly in this mode; a false value is
                // simply ignored.
                if (!value)
                    return;

                SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), true);
            }
            else if ((fSelectionMode == iGSelectionMode.MultiSimple) ||
                     (fSelectionMode == iGSelectionMode.MultiExtended))
            {
                // The helpers return whether anything changed, and that result alone decides
                // whether DoSelectionChanged is raised below.
                if (value)
                    selectionChanged = SetCellSelectedToTrue(rowIndex, colIndex, true, true);
                else
                    selectionChanged = SetCellSelectedToFalse(rowIndex, colIndex, true);
            }

            if (selectionChanged)
                DoSelectionChanged();
        }

        /// <summary>
        /// Selects or deselects a whole row. In row mode, fSelectionMode decides what happens.
        /// Outside row mode, fRowSelectionInCellMode decides, and None makes the call a no-op.
        /// DoSelectionChanged is raised only when a helper reports a change.
        /// </summary>
        internal void SetRowSelected(int rowIndex, bool value)
        {
            CheckRowIndex(rowIndex);
            // Selecting requires only that the row exists and is marked Selectable. Visibility is
            // not checked and group rows are allowed, so collapsed or filtered rows can be
            // selected from code.
            if (value && !CanSelectRowCore(rowIndex, false, true, true))
                return;

            bool selectionChanged = false;

            if (fRowMode)
            {
                if (fSelectionMode == iGSelectionMode.None)
                    return;

                // In single selection row mode, selecting a row means making one of its cells
                // current, which is why a false value does nothing.
                if (SelectionMode == iGSelectionMode.One)
                {
                    if (!value)
                        return;

                    // Keeps the current column when it is usable in the target row; otherwise the
                    // first navigable column is used. If the row has no navigable cell, the result
                    // is -1 and nothing happens.
                    int colIndex = GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(rowIndex);
                    if (0 <= colIndex)
                        SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), true);
                }
                else if ((fSelectionMode == iGSelectionMode.MultiSimple) ||
                         (fSelectionMode == iGSelectionMode.MultiExtended))
                {
                    if (value)
                        selectionChanged = SetRowSelectedToTrue(rowIndex, true, true);
                    else
                        selectionChanged = SetRowSelectedToFalse(rowIndex, true);
                }
            }
            else
            {
                if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
                    return;
                // The second argument is true only when fRowSelectionInCellMode is MultipleRows,
                // so SingleRow and MultipleRows reach the same helper with different flags.
                if (value)
                    selectionChanged = SetRowSelectedToTrue(rowIndex,
                                                            fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows, true);
                else
                    selectionChanged = SetRowSelectedToFalse(rowIndex, true);
            }

            if (selectionChanged)
                DoSelectionChanged();
        }

        /// <summary>
        /// Chooses the column index for the current cell when a row is selected without a column
        /// being known. The current column is reused if it exists and passes CanSelectCell as a
        /// non-range check in the target row. Otherwise the first navigable column order in the row
        /// is converted to an index; -1 means the row has no navigable cell.
        /// </summary>
        private int GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(int rowIndex)
        {
            if ((fCurCell.IsEmpty == true) || (CanSelectCell(rowIndex, GetColOrder(fCurCell.ColIndex), false) == false))
            {
                int colOrder = GetColOrderOfFirstCellToNavigateInRow(rowIndex);
                if (colOrder < 0)
                    return -1;

                // GetColOrderOfFirstCellToNavigateInRow returns a column order, and fColIdxFromOrd
                // converts it to the column index the caller expects.
                return fColIdxFromOrd[colOrder];
            }
            return fCurCell.ColIndex;
        }

        /// <summary>
        /// Decides whether a row can be selected as a row. For a range, visibility is checked only
        /// when fSelectInvisibleCells is false, and group rows are always excluded. For a single
        /// row, visibility is always checked and group rows are allowed. The row's Selectable flag
        /// is always required.
        /// </summary>
        private bool CanSelectRow(int rowIndex, bool isRangeSelection)
        {
            bool checkVisible;
            bool allowGroupRows;
            if (isRangeSelection)
            {
                checkVisible = (fSelectInvisibleCells == false);
                allowGroupRows = false;
            }
            else
            {
                checkVisible = true;
                allowGroupRows = true;
            }
            return CanSelectRowCore(rowIndex, checkVisible, allowGroupRows, true);
        }

        /// <summary>
        /// Row-level gate used before any cell in the row is tested. It follows the same range
        /// rules as CanSelectRow, except that outside a range, visibility checking is left to the
        /// caller's checkVisible. The row's Selectable flag is enforced only in row mode, because
        /// fRowMode is passed as checkRowSelectable.
        /// </summary>
        internal bool CanSelectCellsInRow(int rowIndex, bool isRangeSelection, bool checkVisible)
        {
            bool checkRowVisible;
            bool allowGroupRows;
            if (isRangeSelection)
            {
                checkRowVisible = (fSelectInvisibleCells == false);
                allowGroupRows = false;
            }
            else
            {
                checkRowVisible = checkVisible;
                allowGroupRows = true;
            }
            return CanSelectRowCore(rowIndex, checkRowVisible, allowGroupRows, fRowMode);
        }

        /// <summary>
        /// Shared row test, applied in order: visibility (if requested), group-row exclusion (if
        /// group rows are not allowed), then the row's Selectable flag (if requested). The first
        /// failing test returns false.
        /// </summary>
        private bool CanSelectRowCore(int rowIndex, bool checkVisible, bool allowGroupRows, bool checkRowSelectable)
        {
            // Only negative indexes are rejected here; the upper bound is left to
            // GetRowDataInternal.
            if (rowIndex < 0) throw new ArgumentOutOfRangeException(nameof(rowIndex));

            iGRowData rowData = GetRowDataInternal(rowIndex);

            // A row counts as visible only when its own flag, its parent expansion state and its
            // filter state all allow it, as combined by IsRowVisibleInternal.
            if (checkVisible && (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered) == false))
            {
                return false;
            }

            if ((allowGroupRows == false) && IsGroupRow(rowData))
            {
                return false;
            }

            if (checkRowSelectable && (rowData.Selectable == false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Column-level gate. The column's IncludeInSelect flag is always required. Visibility is
        /// checked for a range only when fSelectInvisibleCells is false, and outside a range only
        /// when checkVisible is true.
        /// </summary>
        private bool CanSelectCellsInCol(int colOrder, bool isRangeSelection, bool checkVisible)
        {
            int colIndex = fColIdxFromOrd[colOrder];
            iGColData colData = fColDatas[colIndex];
            if (colData.IncludeInSelect == false)
            {
                return false;
            }

            // Example: for a range with fSelectInvisibleCells set to true, the visibility check is
            // skipped, so hidden columns can join the range.
            if (isRangeSelection ? (fSelectInvisibleCells == false) : checkVisible)
            {
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Convenience overload that always checks row and column visibility.
        /// </summary>
        internal bool CanSelectCell(int rowIndex, int colOrder, bool isRangeSelection)
        {
            return CanSelectCell(rowIndex, colOrder, isRangeSelection, true);
        }

        /// <summary>
        /// Full selectability test for one cell. Checks run in this order: row gate, column gate
        /// (or the row-text rule for column order 0), extra range visibility rules, the Selectable
        /// style property, then the scrollable-area check. Any failure returns false immediately.
        /// </summary>
        internal bool CanSelectCell(int rowIndex, int colOrder, bool isRangeSelection, bool checkRowColVisible)
        {
            if (CanSelectCellsInRow(rowIndex, isRangeSelection, checkRowColVisible) == false)
                return false;

            // Column order 0 is handled separately from normal columns. It can be selected only on
            // a group row or when IsRowTextDisplayed is true, and the column gate is not applied
            // to it.
            if (colOrder == 0)
            {
                if ((IsGroupRow(rowIndex) == false) && (IsRowTextDisplayed() == false))
                    return false;
            }
            else
            {
                if (CanSelectCellsInCol(colOrder, isRangeSelection, checkRowColVisible) == false)
                    return false;
            }

            int colIndex = fColIdxFromOrd[colOrder];
            iGColData colData = fColDatas[colIndex];

            // For a visible-only range, hidden rows are rejected again here, independent of
            // checkRowColVisible. On group rows only column order 0 may join the range.
            if (isRangeSelection && (fSelectInvisibleCells == false))
            {
                iGRowData rowData = GetRowDataInternal(rowIndex);
                if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered) == false)
                    return false;

                if (IsGroupRow(rowData))
                {
                    if (colOrder != 0)
                        return false;
                }
                else
                {
                    // Auxiliary columns never join a visible-only range. Normal and AboveRowText
                    // columns must also pass the column visibility test, while other dispositions
                    // skip that test.
                    iGColDisposition disposition = GetColDisposition(colOrder);
                    if (disposition == iGColDisposition.Auxiliary)
                        return false;
                    if ((disposition == iGColDisposition.Normal) ||
                        (disposition == iGColDisposition.AboveRowText))
                    {
                        if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            // Selectable is resolved from three style levels (cell, row cell style, column cell
            // style) by GetPropFromStyles_Selectable. A false result at the resolved level blocks
            // the cell even when every row and column check passed.
            var cellStyle = GetCellDataInternal(rowIndex, colIndex).Style;
            var rowCellStyle = GetRowDataInternal(rowIndex).CellStyle;
            if (GetPropFromStyles_Selectable(cellStyle, rowCellStyle, colData.CellStyle) == false)
            {
                return false;
            }

            // The final test concerns scrolling. A scrollable-area restriction is applied on an
            // axis only when the grid cannot scroll on that axis and cells are marked scrollable
            // on it.
            if (IsCellInClientScrollableArea(rowIndex, colOrder, (CanScrollVert() == false) && fAreCellsSrollableVert,
                                             (CanScrollHorz() == false) && fAreCellsSrollableHorz) == false) return false;

            return true;
        }

        /// <summary>
        /// Moves the current cell to the topmost row that has a usable cell, keeping the current
        /// column where possible (see GetColOrderOfCellToSelectInRowNoMerged). If a handler refuses
        /// the change, the search stops rather than trying lower rows.
        /// </summary>
        private void ActionFirstRow(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fRowCount == 0) || (fColCount == 0))
                return;

            for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
            {
                bool isGroupRow = IsGroupRow(rowIndex);
                if (!(skipGroupRows && isGroupRow))
                {
                    // Yields -1 when the row has no usable column, and such rows are skipped.
                    int colOrder = GetColOrderOfCellToSelectInRowNoMerged(rowIndex);
                    if (0 <= colOrder)
                    {
                        int startRowIndex = rowIndex;
                        int startColOrder = colOrder;

                        // Group rows always use column order 0. Normal rows may land inside a
                        // merged cell and are first moved to that cell's root, which can change
                        // rowIndex.
                        if (isGroupRow)
                        {
                            colOrder = 0;
                        }
                        else
                        {
                            IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                        }

                        if (CanSelectCell(rowIndex, colOrder, false))
                        {
                            int colIndex = fColIdxFromOrd[colOrder];
                            // A refusal from the change-request events ends the whole action,
                            // leaving the current cell where it was.
                            if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode) == false)
                                break;

                            SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex),
                                                                         initiatedFromCode, true);
                            // The looked-at cell from before root resolution is stored, so the
                            // next horizontal or vertical step can continue from the row and
                            // column where the merged cell was entered.
                            fEnterMergedCellRowIndex = startRowIndex;
                            fEnterMergedCellColOrder = startColOrder;
                            break;
                        }
                        // Undoes any row change made by root resolution, so the loop resumes from
                        // the row it was examining instead of revisiting or skipping rows.
                        rowIndex = startRowIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of ActionFirstRow that scans from the last row upward and stops at the first row
        /// with a selectable cell. A refused change request also ends the scan.
        /// </summary>
        private void ActionLastRow(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fRowCount == 0) || (fColCount == 0))
                return;

            for (int rowIndex = fRowCount - 1; rowIndex >= 0; rowIndex--)
            {
                bool isGroupRow = IsGroupRow(rowIndex);
                if (!(skipGroupRows && isGroupRow))
                {
                    int colOrder = GetColOrderOfCellToSelectInRowNoMerged(rowIndex);
                    if (0 <= colOrder)
                    {
                        int startRowIndex = rowIndex;
                        int startColOrder = colOrder;

                        if (isGroupRow)
                        {
                            colOrder = 0;
                        }
                        else
                        {
                            IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                        }

                        if (CanSelectCell(rowIndex, colOrder, false))
                        {
                            int colIndex = fColIdxFromOrd[colOrder];
                            if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode) == false)
                                break;

                            SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex),
                                                                         initiatedFromCode, true);
                            fEnterMergedCellRowIndex = startRowIndex;
                            fEnterMergedCellColOrder = startColOrder;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the first navigable column, either in the current row or, with no current cell,
        /// in the first row that has one. FindFirstCol tests the candidate before it is resolved to
        /// a merged root, and the events are then raised for the root cell.
        /// </summary>
        private void ActionFirstCol(bool initiatedFromCode)
        {
            int newCurCellRowIndex = 0;
            int newCurCellColOrder = 0;

            if (FindFirstCol(ref newCurCellRowIndex, ref newCurCellColOrder))
            {
                IfMergedCellSetRowColToRoot(ref newCurCellRowIndex, ref newCurCellColOrder);

                int colIndex = fColIdxFromOrd[newCurCellColOrder];
                if (CurCellRowColChangeRequestAccepted(newCurCellRowIndex, colIndex, initiatedFromCode))
                {
                    SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(newCurCellRowIndex, colIndex), initiatedFromCode, true);
                }
            }
        }

        /// <summary>
        /// Finds the first navigable cell in reading order and reports it through the ref
        /// parameters. It returns false with the parameters untouched when nothing qualifies.
        /// </summary>
        private bool FindFirstCol(ref int newCurCellRowIndex, ref int newCurCellColOrder)
        {
            // With no current cell, rows are scanned from the top and the first row with a
            // selectable first cell wins. Group rows use column order 0.
            if (fCurCell.IsEmpty)
            {
                for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
                {
                    int colOrder;
                    if (IsGroupRow(rowIndex))
                        colOrder = 0;
                    else
                        colOrder = GetColOrderOfFirstCellToNavigateInRow(rowIndex);

                    if (0 <= colOrder && CanSelectCell(rowIndex, colOrder, false))
                    {
                        newCurCellColOrder = colOrder;
                        newCurCellRowIndex = rowIndex;
                        return true;
                    }
                }
            }
            else
            {
                // With a current cell, only its own row is considered; there is no fallback to
                // other rows.
                int colOrder;
                if (IsGroupRow(fCurCell.RowIndex))
                    colOrder = 0;
                else
                    colOrder = GetColOrderOfFirstCellToNavigateInRow(fCurCell.RowIndex);

                if (colOrder < 0)
                    return false;

                if (CanSelectCell(fCurCell.RowIndex, colOrder, false))
                {
                    newCurCellColOrder = colOrder;
                    newCurCellRowIndex = fCurCell.RowIndex;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counterpart of ActionFirstCol that targets the last navigable column found by
        /// FindLastCol.
        /// </summary>
        private void ActionLastCol(bool initiatedFromCode)
        {
            int newCurCellRowIndex = 0;
            int newCurCellColOrder = 0;

            if (FindLastCol(ref newCurCellRowIndex, ref newCurCellColOrder))
            {
                IfMergedCellSetRowColToRoot(ref newCurCellRowIndex, ref newCurCellColOrder);

                int colIndex = fColIdxFromOrd[newCurCellColOrder];

                if (CurCellRowColChangeRequestAccepted(newCurCellRowIndex, colIndex, initiatedFromCode))
                {
                    SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(newCurCellRowIndex, colIndex), initiatedFromCode, true);
                }
            }
        }

        /// <summary>
        /// Same as FindFirstCol but picks the last navigable column in a row. With no current cell,
        /// rows are still scanned from the top.
        /// </summary>
        private bool FindLastCol(ref int newCurCellRowIndex, ref int newCurCellColOrder)
        {
            if (fCurCell.IsEmpty)
            {
                for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
                {
                    int colOrder;
                    if (IsGroupRow(rowIndex))
                        colOrder = 0;
                    else
                        colOrder = GetColOrderOfLastCellToNavigateInRow(rowIndex);
                    if (0 <= colOrder && CanSelectCell(rowIndex, colOrder, false))
                    {
                        newCurCellColOrder = colOrder;
                        newCurCellRowIndex = rowIndex;
                        return true;
                    }
                }
            }
            else
            {
                int colOrder;
                if (IsGroupRow(fCurCell.RowIndex))
                    colOrder = 0;
                else
                    colOrder = GetColOrderOfLastCellToNavigateInRow(fCurCell.RowIndex);
                if (colOrder < 0)
                    return false;

                if (CanSelectCell(fCurCell.RowIndex, colOrder, false))
                {
                    newCurCellColOrder = colOrder;
                    newCurCellRowIndex = fCurCell.RowIndex;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves to the first navigable column of the topmost usable row, ignoring the current
        /// column. Unlike ActionFirstRow, the first selectable candidate ends the scan whether or
        /// not handlers accept the change.
        /// </summary>
        private void ActionFirstRowCol(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fRowCount == 0) || (fColCount == 0))
                return;

            for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
            {
                bool isGroupRow = IsGroupRow(rowIndex);
                if (!(skipGroupRows && isGroupRow))
                {
                    int colOrder;
                    if (isGroupRow)
                        colOrder = 0;
                    else
                        colOrder = GetColOrderOfFirstCellToNavigateInRow(rowIndex);

                    if (0 <= colOrder)
                    {
                        if (!isGroupRow)
                            IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                        if (CanSelectCell(rowIndex, colOrder, false))
                        {
                            int colIndex = fColIdxFromOrd[colOrder];
                            if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                            {
                                SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex),
                                                                             initiatedFromCode, true);
                            }
                            // The loop ends at the first selectable candidate even if the change
                            // request was refused, so later rows are never tried.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bottom-up counterpart of ActionFirstRowCol using the last navigable column of each row.
        /// It stops at the first selectable candidate regardless of whether handlers accept the
        /// change.
        /// </summary>
        private void ActionLastRowCol(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fRowCount == 0) || (fColCount == 0))
                return;

            for (int rowIndex = fRowCount - 1; rowIndex >= 0; rowIndex--)
            {
                bool isGroupRow = IsGroupRow(rowIndex);
                if (!(skipGroupRows && isGroupRow))
                {
                    int colOrder;
                    if (isGroupRow)
                        colOrder = 0;
                    else
                        colOrder = GetColOrderOfLastCellToNavigateInRow(rowIndex);
                    if (0 <= colOrder)
                    {
                        if (!isGroupRow)
                            IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                        if (CanSelectCell(rowIndex, colOrder, false))
                        {
                            int colIndex = fColIdxFromOrd[colOrder];
                            if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                            {
                                SetCurCellWithEventsEnsureVisibleIfSpecified(new iGCellNavigator(rowIndex, colIndex),
                                                                             initiatedFromCode, true);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Steps the current cell one cell to the left, wrapping to the previous row's right end
        /// when the row has no further column to the left. Unselectable candidates are skipped by
        /// looping until a cell is found or the top-left end is reached.
        /// </summary>
        private void ActionPrevCol(bool initiatedFromCode)
        {
            if ((fColCount == 0) || (fRowCount == 0))
                return;

            // Without a current cell, moving left behaves like moving right, so the first usable
            // cell becomes current.
            if (fCurCell.IsEmpty)
            {
                ActionNextCol(initiatedFromCode);
                return;
            }

            int rowIndex = fCurCell.RowIndex;
            int colOrder = GetColOrder(fCurCell.ColIndex);

            if ((fMergedCellCountAll > 0) && (GetCellDataInternal(fCurCell.RowIndex, fCurCell.ColIndex).SpanRows > 1))
            {
                // current cell is a multiple-row merge, continue from the row it was entered from
                rowIndex = fEnterMergedCellRowIndex;
            }

            for (;;)
            {
                if (IsGroupRow(rowIndex))
                    // while we are on a group row, the cell in the second column of the looked row must be checked
                    colOrder = GetColOrder(1);

                // The row is moved up only when the column step fails, because && short-circuits.
                // When the column step fails, GetPrevColToNavigate has already set colOrder to the
                // last drawn column, so the previous row is entered from its right end.
                if (GetPrevColToNavigate(ref colOrder) == false && GetPrevRowToNavigate(ref rowIndex) == false)
                {
                    // found no more cells to the left and no row above
                    return;
                }

                // remember looked row and col before resetting to root of a merged cell
                int startRowIndex = rowIndex;
                int startColOrder = colOrder;

                if (IsGroupRow(rowIndex))
                {
                    colOrder = 0;
                }
                else
                {
                    IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                }

                // This is a non-range check with visibility enforced, so hidden cells are never
                // landed on by keyboard-style steps.
                if (CanSelectCell(rowIndex, colOrder, false, true))
                {
                    int colIndex = fColIdxFromOrd[colOrder];
                    if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                    {
                        SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode);
                        fEnterMergedCellRowIndex = startRowIndex;
                        fEnterMergedCellColOrder = startColOrder;
                    }
                    return;
                }
                else
                {
                    // Restores the row changed by root resolution; colOrder keeps its current
                    // value, so the next step to the left starts from there.
                    rowIndex = startRowIndex;
                }
            }
        }

        /// <summary>
        /// Steps the current cell one cell to the right, wrapping to the next row's left end.
        /// Merged cells are jumped over as a block, and unselectable merged blocks are skipped
        /// whole. With no current cell, it finds the first usable cell.
        /// </summary>
        internal void ActionNextCol(bool initiatedFromCode)
        {
            if ((fColCount == 0) || (fRowCount == 0))
                return;

            bool currentCellIsEmpty = fCurCell.IsEmpty;
            int rowIndex = fCurCell.RowIndex;
            // colOrder -1 stands for "no current column" when there is no current cell.
            int colOrder = currentCellIsEmpty ? -1 : GetColOrder(fCurCell.ColIndex);

            if ((fMergedCellCountAll > 0) && (currentCellIsEmpty == false))
            {
                // current cell is merged
                iGCellData currentCellData = GetCellDataInternal(fCurCell.RowIndex, fCurCell.ColIndex);
                if (currentCellData.SpanCols > 1)
                {
                    // skip past merged cells
                    colOrder += (currentCellData.SpanCols - 1);
                }
                if (currentCellData.SpanRows > 1)
                {
                    // current cell is a multiple-row merge, continue from the row it was entered from
                    rowIndex = fEnterMergedCellRowIndex;
                }
            }

            for (;;)
            {
                // Without a current cell the group-row reset is skipped, because the row step
                // below always runs in that case.
                if (currentCellIsEmpty == false && IsGroupRow(rowIndex))
                    // while we are on a group row reset col to 0
                    colOrder = 0;

                // The non-short-circuit | makes GetNextColToNavigate run even without a current
                // cell. With a current cell, the row advances only when the column step fails, and
                // the column step has then already wrapped colOrder to the first drawn column.
                // Without a current cell, the row always advances.
                if ((GetNextColToNavigate(ref colOrder) == false | currentCellIsEmpty) && GetNextRowToNavigate(ref rowIndex) == false)
                {
                    // found no more cells to the right and no row below
                    return;
                }

                // remember looked row and col
                int startRowIndex = rowIndex;
                int startColOrder = colOrder;

                if (IsGroupRow(rowIndex))
                {
                    // if row is group node, then first column
                    colOrder = 0;
                }
                else
                {
                    // if cell is part of a merged cell, go to root cell first, so the merged cell bounds can be examined against selectable, editable, etc.
                    IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                }

                // This is a non-range check with visibility enforced. The row and column gates
                // used while stepping have already excluded rows and columns that cannot hold a
                // navigable cell.
                if (CanSelectCell(rowIndex, colOrder, false, true))
                {
                    int colIndex = fColIdxFromOrd[colOrder];
                    if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                    {
                        SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode);
                        fEnterMergedCellRowIndex = startRowIndex;
                        fEnterMergedCellColOrder = startColOrder;
                    }
                    return;
                }
                else
                {
                    // skip merged but not selectable cell as well
                    if (GetCellKindAsMerged(rowIndex, fColIdxFromOrd[colOrder]) == iGCellKindAsMerged.MergedRoot)
                    {
                        // A non-selectable merged root advances colOrder to the block's last
                        // column, and rowIndex is restored, so the next step moves past the whole
                        // block.
                        iGCellData rootCellData = GetCellDataInternal(rowIndex, fColIdxFromOrd[colOrder]);
                        // Example: a root at order 5 with SpanCols 2 gives colOrder 6, and the
                        // next step begins after column order 6.
                        colOrder += (rootCellData.SpanCols - 1);

                        // ensure row index is restored
                        rowIndex = startRowIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current cell up to the nearest usable row, trying to keep the current column.
        /// With no current cell it falls back to ActionNextCol. A selectable candidate ends the
        /// search even if handlers refuse the change.
        /// </summary>
        private void ActionPrevRow(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fColCount == 0) || (fRowCount == 0))
                return;

            if (fCurCell.IsEmpty)
            {
                ActionNextCol(initiatedFromCode);
                return;
            }

            int rowIndex = fCurCell.RowIndex;

            for (;;)
            {
                // GetPrevRowToNavigate skips rows that cannot hold navigable cells or have zero
                // height, so hidden rows are passed over.
                if (GetPrevRowToNavigate(ref rowIndex) == false)
                {
                    // found no more cells above
                    return;
                }

                bool isGroupRow = IsGroupRow(rowIndex);
                if (!(skipGroupRows && isGroupRow))
                {
                    int colOrder = GetColOrderOfCellToSelectInRowNoMerged(rowIndex);
                    if (0 <= colOrder)
                    {
                        // remember looked row and col
                        int startRowIndex = rowIndex;
                        int startColOrder = colOrder;

                        if (isGroupRow)
                        {
                            colOrder = 0;
                        }
                        else
                        {
                            IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                        }

                        // Row and column visibility are not re-checked here because
                        // GetPrevRowToNavigate has already filtered rows; the other selectability
                        // rules still apply.
                        if (CanSelectCell(rowIndex, colOrder, false, false))
                        {
                            int colIndex = fColIdxFromOrd[colOrder];
                            if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                            {
                                SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode);
                                fEnterMergedCellRowIndex = startRowIndex;
                                fEnterMergedCellColOrder = startColOrder;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current cell down to the nearest usable row, keeping the column where
        /// possible. It first jumps to the bottom of a cell that spans rows, and it skips whole
        /// merged blocks that cannot be selected.
        /// </summary>
        private void ActionNextRow(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fColCount == 0) || (fRowCount == 0))
                return;

            if (fCurCell.IsEmpty)
            {
                ActionNextCol(initiatedFromCode);
                return;
            }

            int rowIndex = fCurCell.RowIndex;
            if (fMergedCellCountAll > 0)
            {
                // current cell is merged
                iGCellData currentCellData = GetCellDataInternal(fCurCell.RowIndex, fCurCell.ColIndex);
                if (currentCellData.SpanRows > 1)
                {
                    // Example: a current cell in row 5 with SpanRows 3 sets rowIndex to 7, so the
                    // search continues from row 8 instead of re-entering the same merged cell.
                    rowIndex += (currentCellData.SpanRows - 1);
                }
            }

            for (;;)
            {
                if (GetNextRowToNavigate(ref rowIndex) == false)
                {
                    // found no more cells below
                    return;
                }

                bool isGroupRow = IsGroupRow(rowIndex);
                if (!(skipGroupRows && isGroupRow))
                {
                    int colOrder = GetColOrderOfCellToSelectInRowNoMerged(rowIndex);
                    if (0 <= colOrder)
                    {
                        // remember looked row and col
                        int startRowIndex = rowIndex;
                        int startColOrder = colOrder;

                        if (isGroupRow)
                        {
                            colOrder = 0;
                        }
                        else
                        {
                            // if cell is part of a merged cell, go to root cell first, so the merged cell bounds can be examined against selectable, editable, etc
                            IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
                        }

                        if (CanSelectCell(rowIndex, colOrder, false, false))
                        {
                            int colIndex = fColIdxFromOrd[colOrder];
                            if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                            {
                                SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex),
                                                                  initiatedFromCode);
                                fEnterMergedCellRowIndex = startRowIndex;
                                fEnterMergedCellColOrder = startColOrder;
                            }
                            break;
                        }
                        else
                        {
                            // skip merged but not selectable row as well
                            if (GetCellKindAsMerged(rowIndex, fColIdxFromOrd[colOrder]) == iGCellKindAsMerged.MergedRoot)
                            {
                                iGCellData rootCellData = GetCellDataInternal(rowIndex, fColIdxFromOrd[colOrder]);
                                // A non-selectable merged root moves rowIndex to its last spanned
                                // row, so the next iteration continues below the block.
                                rowIndex += (rootCellData.SpanRows - 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current cell up by about one page. Visible row heights are summed upward from
        /// the current row until they reach the vertical scroll bar's large change, and the last
        /// selectable candidate met on the way is taken. Grids that cannot scroll vertically go
        /// straight to the first row.
        /// </summary>
        private void ActionPrevPage(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fRowCount == 0) || (fColCount == 0))
                return;

            if (fCurCell.IsEmpty)
            {
                ActionNextCol(initiatedFromCode);
                return;
            }

            // When vertical scrolling is impossible, the whole grid is one page, so paging up is
            // the same as jumping to the first usable row.
            if (IsScrollableVert() == false)
            {
                ActionFirstRow(initiatedFromCode, skipGroupRows);
                return;
            }

            // The page size is the vertical scroll bar's large change, in the same units as row
            // heights.
            int totalHeight = fVScrollBar.fLargeChange;
            int curTotalHeight = 0;

            int rowIndex = fCurCell.RowIndex;
            int colOrder = GetColOrder(fCurCell.ColIndex);

            bool foundRow = false;

            int groupStartRowIndex = -1;
            int groupStartColOrder = -1;

            // The scan continues past the page height while nothing selectable has been found.
            // Example: with a large change of 100 and rows 20 high, five visible rows are scanned
            // starting with the current row; if none is selectable, scanning goes on until one is
            // found or row 0 is passed.
            for (int row = fCurCell.RowIndex; row >= 0 && (curTotalHeight < totalHeight || foundRow == false); row--)
            {
                iGRowData rowData = GetRowDataInternal(row);
                if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
                {
                    curTotalHeight += rowData.Height;
                    bool isGroupRow = IsGroupRow(row);
                    if (!(skipGroupRows && isGroupRow))
                    {
                        int co = GetColOrderOfCellToSelectInRowNoMerged(row);
                        if (0 <= co)
                        {
                            groupStartRowIndex = row;
                            groupStartColOrder = co;

                            if (isGroupRow)
                                co = 0;
                            else
                                IfMergedCellSetRowColToRoot(ref row, ref co);

                            // Each selectable candidate overwrites the previous one, so the result
                            // is the farthest selectable row within the page rather than the
                            // nearest one.
                            if (CanSelectCell(row, co, false))
                            {
                                foundRow = true;

                                rowIndex = row;
                                colOrder = co;
                            }
                        }
                    }
                }
            }

            if (foundRow)
            {
                int colIndex = fColIdxFromOrd[colOrder];
                if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                {
                    // When the target lies among the frozen rows, the vertical scroll bar is reset
                    // to 0 first, so the non-frozen area starts at the top once the cell is made
                    // visible.
                    if (rowIndex < fFrozenRowCount)
                    {
                        if (CanScrollVert())
                        {
                            SetVScrollBarValue(0, true);
                        }
                    }

                    SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode);
                    fEnterMergedCellRowIndex = groupStartRowIndex;
                    fEnterMergedCellColOrder = groupStartColOrder;
                }
            }
        }

        /// <summary>
        /// Moves the current cell down by about one page, using the same height accumulation as
        /// ActionPrevPage but scanning downward. Grids that cannot scroll vertically go straight to
        /// the last usable row.
        /// </summary>
        private void ActionNextPage(bool initiatedFromCode, bool skipGroupRows)
        {
            if ((fRowCount == 0) || (fColCount == 0))
                return;

            if (fCurCell.IsEmpty)
            {
                ActionNextCol(initiatedFromCode);
                return;
            }

            if (IsScrollableVert() == false)
            {
                ActionLastRow(initiatedFromCode, skipGroupRows);
                return;
            }

            int totalHeight = fVScrollBar.fLargeChange;
            int curTotalHeight = 0;

            int rowIndex = fCurCell.RowIndex;
            int colOrder = GetColOrder(fCurCell.ColIndex);

            bool foundRow = false;

            int groupStartRowIndex = -1;
            int groupStartColOrder = -1;

            for (int row = fCurCell.RowIndex; row < fRowCount && (curTotalHeight < totalHeight || foundRow == false); row++)
            {
                iGRowData rowData = GetRowDataInternal(row);
                if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
                {
                    curTotalHeight += rowData.Height;

                    bool isGroupRow = IsGroupRow(row);
                    if (!(skipGroupRows && isGroupRow))
                    {
                        int co = GetColOrderOfCellToSelectInRowNoMerged(row);
                        if (0 <= co)
                        {
                            groupStartRowIndex = row;
                            groupStartColOrder = co;

                            if (isGroupRow)
                                co = 0;
                            else
                                IfMergedCellSetRowColToRoot(ref row, ref co);

                            if (CanSelectCell(row, co, false))
                            {
                                foundRow = true;

                                rowIndex = row;
                                colOrder = co;
                            }
                            // Restores the loop row after root resolution may have moved it up to
                            // a merged root, so the downward scan neither repeats nor loses rows.
                            row = groupStartRowIndex;
                        }
                    }
                }
            }

            if (foundRow)
            {
                int colIndex = fColIdxFromOrd[colOrder];
                if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, initiatedFromCode))
                {
                    SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), initiatedFromCode);
                    fEnterMergedCellRowIndex = groupStartRowIndex;
                    fEnterMergedCellColOrder = groupStartColOrder;
                }
            }
        }

        /// <summary>
        /// Raises the change-request events in a fixed order: row, then column, then cell. Each is
        /// raised only for the parts that change, and all three are raised when there is no current
        /// cell. Any handler clearing DoDefault cancels the move, and later events are not raised.
        /// Calls from code bypass all events.
        /// </summary>
        private bool CurCellRowColChangeRequestAccepted(int rowIndex, int colIndex, bool initiatedFromCode)
        {
            if (initiatedFromCode)
                return true;

            if (fCurCell.IsEmpty || (fCurCell.RowIndex != rowIndex))
            {
                iGCurRowChangeRequestEventArgs rowArgs = new iGCurRowChangeRequestEventArgs(rowIndex, true);
                this.OnCurRowChangeRequest(rowArgs);
                if (!rowArgs.DoDefault)
                    return false;
            }

            if (fCurCell.IsEmpty || (fCurCell.ColIndex != colIndex))
            {
                // Column indexes given to handlers are one less than the internal index, matching
                // the public numbering noted in SelectCellRange.
                iGCurColChangeRequestEventArgs colArgs = new iGCurColChangeRequestEventArgs(colIndex - 1, true);
                this.OnCurColChangeRequest(colArgs);
                if (!colArgs.DoDefault)
                    return false;
            }

            if (fCurCell.IsEmpty || (fCurCell.RowIndex != rowIndex || fCurCell.ColIndex != colIndex))
            {
                iGCurCellChangeRequestEventArgs cellArgs = new iGCurCellChangeRequestEventArgs(rowIndex, colIndex - 1, true);
                this.OnCurCellChangeRequest(cellArgs);
                if (!cellArgs.DoDefault)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the column order to land on in another row during vertical moves. Without a
        /// current cell, the first navigable column is used. Otherwise the current column is kept,
        /// except when the current cell is in column order 0 or is a merged root. In those cases
        /// the column where the merged cell was entered is preferred, and if that cell is
        /// unselectable in the target row, the search moves on to the next selectable column.
        /// </summary>
        private int GetColOrderOfCellToSelectInRowNoMerged(int rowIndex)
        {
            int colOrder;
            if (fCurCell.IsEmpty)
            {
                colOrder = GetColOrderOfFirstCellToNavigateInRow(rowIndex);
            }
            else
            {
                colOrder = GetColOrder(fCurCell.ColIndex);
                if (colOrder == 0 || (GetCellKindAsMerged(fCurCell) == iGCellKindAsMerged.MergedRoot))
                {
                    // -1 means no entry column has been recorded, and the current column order is
                    // then kept.
                    if (fEnterMergedCellColOrder != -1)
                        colOrder = fEnterMergedCellColOrder;

                    if (CanSelectCell(rowIndex, colOrder, false) == false)
                        colOrder = FindFirstSelectableCellColOrderInRowNoMerged(rowIndex, colOrder);
                }
            }
            return colOrder;
        }

        /// <summary>
        /// Searches the row circularly in draw order, starting at startColOrder's position and
        /// wrapping at fColCount. Example: with four columns and a start at draw position 2,
        /// positions 2, 3, 0 and 1 are tried, and -1 is returned after a full cycle with no usable
        /// cell.
        /// </summary>
        private int FindFirstSelectableCellColOrderInRowNoMerged(int rowIndex, int startColOrder)
        {
            int startDrawColOrder = ColOrderToDrawColOrder(startColOrder);

            int drawColOrder = startDrawColOrder;

            do
            {
                int colOrder = DrawColOrderToColOrder(drawColOrder);
                if (CanNavigateToCellCheckColWidth(rowIndex, colOrder))
                    return colOrder;

                drawColOrder++;
                if (drawColOrder == fColCount)
                    drawColOrder = 0;
            } while (drawColOrder != startDrawColOrder);
            return -1;
        }

        /// <summary>
        /// Moves colOrder to the nearest column drawn to the left that can hold navigable cells and
        /// has positive width. On failure, colOrder is set to the last drawn column so a caller
        /// moving to the previous row starts at the right end.
        /// </summary>
        private bool GetPrevColToNavigate(ref int colOrder)
        {
            for (int drawColOrder = ColOrderToDrawColOrder(colOrder) - 1; drawColOrder >= 0; drawColOrder--)
            {
                colOrder = DrawColOrderToColOrder(drawColOrder);
                if (CanNavigateToCellsInCol(colOrder)) return true;
            }
            colOrder = DrawColOrderToColOrder(fColCount - 1);
            return false;
        }

        /// <summary>
        /// Moves colOrder to the nearest column drawn to the right that can hold navigable cells
        /// and has positive width. Column order 0 is always accepted as a stop. On failure,
        /// colOrder is set to the first drawn column so a caller moving to the next row starts at
        /// the left end.
        /// </summary>
        private bool GetNextColToNavigate(ref int colOrder)
        {
            for (int drawColOrder = ColOrderToDrawColOrder(colOrder) + 1; drawColOrder < fColCount; drawColOrder++)
            {
                colOrder = DrawColOrderToColOrder(drawColOrder);
                if (CanNavigateToCellsInCol(colOrder) || colOrder == 0) return true;
            }
            colOrder = DrawColOrderToColOrder(0);
            return false;
        }

        /// <summary>
        /// Column-level navigability: the column must pass the visible, non-range column gate and
        /// have a width greater than zero, so zero-width columns are never stepped into.
        /// </summary>
        private bool CanNavigateToCellsInCol(int colOrder)
        {
            return CanSelectCellsInCol(colOrder, false, true) && fColDatas[fColIdxFromOrd[colOrder]].Width > 0;
        }

        /// <summary>
        /// Cell-level navigability that also excludes zero-width columns.
        /// </summary>
        private bool CanNavigateToCellCheckColWidth(int rowIndex, int colOrder)
        {
            return CanSelectCell(rowIndex, colOrder, false) && fColDatas[fColIdxFromOrd[colOrder]].Width > 0;
        }

        /// <summary>
        /// Decrements rowIndex until a row passes CanNavigateToCellsInRow. On failure, rowIndex is
        /// left at 0, or unchanged if it started at 0, and false is returned.
        /// </summary>
        private bool GetPrevRowToNavigate(ref int rowIndex)
        {
            while (rowIndex > 0)
            {
                rowIndex--;
                if (CanNavigateToCellsInRow(rowIndex)) return true;
            }
            return false;
        }

        /// <summary>
        /// Increments rowIndex until a row passes CanNavigateToCellsInRow. On failure, rowIndex is
        /// left at fRowCount - 1 and false is returned.
        /// </summary>
        private bool GetNextRowToNavigate(ref int rowIndex)
        {
            while (rowIndex < fRowCount - 1)
            {
                rowIndex++;
                if (CanNavigateToCellsInRow(rowIndex)) return true;
            }
            return false;
        }

        /// <summary>
        /// Row-level navigability: the visible, non-range row gate plus a row height greater than
        /// zero.
        /// </summary>
        private bool CanNavigateToCellsInRow(int rowIndex)
        {
            return CanSelectCellsInRow(rowIndex, false, true) && GetRowDataInternal(rowIndex).Height > 0;
        }

        /// <summary>
        /// Cell-level navigability that also excludes zero-height rows.
        /// </summary>
        private bool CanNavigateToCellCheckRowHeight(int rowIndex, int colOrder)
        {
            return CanSelectCell(rowIndex, colOrder, false) && GetRowDataInternal(rowIndex).Height > 0;
        }

        /// <summary>
        /// Returns the order of the leftmost drawn cell in the row that can be navigated to, or -1.
        /// A candidate inside a merged cell is tested and returned as its root's column order.
        /// </summary>
        private int GetColOrderOfFirstCellToNavigateInRow(int rowIndex)
        {
            for (int drawColOrder = 0; drawColOrder < fColCount; drawColOrder++)
            {
                int colOrder = DrawColOrderToColOrder(drawColOrder);
                int row = rowIndex;
                // A copy of the row is passed, so root resolution cannot disturb rowIndex, and
                // each draw position is tested against the right row.
                IfMergedCellSetRowColToRoot(ref row, ref colOrder);
                if (CanNavigateToCellCheckColWidth(row, colOrder)) return colOrder;
            }
            return -1;
        }

        /// <summary>
        /// Rightmost counterpart of GetColOrderOfFirstCellToNavigateInRow; it returns the root
        /// column order for merged cells, or -1.
        /// </summary>
        private int GetColOrderOfLastCellToNavigateInRow(int rowIndex)
        {
            for (int drawColOrder = fColCount - 1; drawColOrder >= 0; drawColOrder--)
            {
                int colOrder = DrawColOrderToColOrder(drawColOrder);
                int row = rowIndex;
                IfMergedCellSetRowColToRoot(ref row, ref colOrder);
                if (CanNavigateToCellCheckColWidth(row, colOrder)) return colOrder;
            }
            return -1;
        }

        /// <summary>
        /// Returns the topmost row whose cell in the column can be navigated to, or -1. For a
        /// merged cell the root's row is returned, which can be above the row being examined.
        /// </summary>
        private int GetRowIndexOfFirstCellToNavigateInCol(int colIndex)
        {
            for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
            {
                int colOrder = GetColOrder(colIndex);
                int row = rowIndex;
                IfMergedCellSetRowColToRoot(ref row, ref colOrder);
                if (CanNavigateToCellCheckRowHeight(row, colOrder)) return row;
            }
            return -1;
        }

        /// <summary>
        /// Select a range of cells from startRowIndex-startColIndex to endRowIndex-endColIndex, unselecting previously selected ranges and cells.
        /// </summary>
        /// <param name="startRowIndex">Row index of range start cell</param>
        /// <param name="startColIndex">Col index of range start cell</param>
        /// <param name="endRowIndex">Row index of range end cell</param>
        /// <param name="endColIndex">col index of range end cell</param>
        public void SelectCellRange(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            // Public column indexes are one less than the internal ones (as in SetCurCell).
            startColIndex++;
            endColIndex++;
            // Both corners are validated after the shift to internal indexes, so out-of-range
            // public indexes fail here before any selection state is touched.
            CheckCellIndexes(startRowIndex, startColIndex);
            CheckCellIndexes(endRowIndex, endColIndex);
            // Range selection is for cell mode only; row mode must use SelectRowRange.
            if (fRowMode) throw new InvalidOperationException();
            if (SelectionMode == iGSelectionMode.None)
                throw new InvalidOperationException("Ranges can be selected only in multiselect mode");
            // In single selection mode a range is accepted only when it covers one cell, so both
            // corners must be equal.
            if (SelectionMode == iGSelectionMode.One && (startRowIndex != endRowIndex || startColIndex != endColIndex))
                throw new InvalidOperationException("Ranges can be selected only in multiselect mode");

            // The final argument is true here; the summary states that earlier ranges and cells
            // are cleared.
            SelectRangeOfCells(new iGCellNavigator(startRowIndex, startColIndex), new iGCellNavigator(endRowIndex, endColIndex), true);
            // DoSelectionChanged is raised after every successful call, even when the new range
            // equals the old selection.
            DoSelectionChanged();
            if (fRedraw) Invalidate();
        }

        /// <summary>
        /// In row mode, selects a range of rows from startRowIndex to endRowIndex, unselecting previous selected rows.
        /// Outside row mode, selects a range of rows from startRowIndex to endRowIndex in all columns, unselecting previously selected ranges and cells.
        /// </summary>
        /// <param name="startRowIndex">Row index of range start row</param>
        /// <param name="endRowIndex">Row index of range end row</param>
        public void SelectRowRange(int startRowIndex, int endRowIndex)
        {
            CheckRowIndex(startRowIndex);
            CheckRowIndex(endRowIndex);

            // Row mode is governed by fSelectionMode; cell mode is governed by
            // fRowSelectionInCellMode. In both, a single-row setting allows only ranges where
            // start equals end.
            if (fRowMode)
            {
                if (fSelectionMode == iGSelectionMode.None)
                    throw new InvalidOperationException("Ranges can be selected only in multiselect mode");
                if (SelectionMode == iGSelectionMode.One && (startRowIndex != endRowIndex))
                    throw new InvalidOperationException("Ranges can be selected only in multiselect mode");
            }
            else
            {
                if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
                    throw new InvalidOperationException("Ranges can be selected only in multiselect mode");
                if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.SingleRow && (startRowIndex != endRowIndex))
                    throw new InvalidOperationException("Ranges can be selected only in multiselect mode");
            }

            // The rows are selected first, then DoSelectionChanged is raised, and the grid is
            // repainted only when fRedraw is set.
            SelectRangeOfRows(startRowIndex, endRowIndex, true);
            DoSelectionChanged();
            if (fRedraw) Invalidate();
        }

    }
}
