/*
 * Maintains the grid's selection and its current cell. Selected cells are kept in fSelectedCells
 * as row/column navigators and selected rows in fSelectedRows as row indexes, and fRowMode decides
 * which of the two most operations work on. Mouse-down handlers pick a target cell, update the
 * selection while fCurCell still holds the old cell, and then move the current cell. A press on an
 * already selected item in a multi mode is handed through fChangeSelectionOnMouseUp to the
 * matching mouse-up handler. Keyboard moves and Shift+clicks extend ranges from the anchor
 * fBeginSelectWithShiftCell, and every assignment of fCurCell goes through SetCurCellCore.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Linq;

namespace EvteRio.Windows.iGridLib
{
  #region iGrid
  
  /// <summary>
  /// iGrid class. Represents the iGrid grid control.
  /// </summary>
  public partial class iGrid: Control, ISupportInitialize, ICustomTypeDescriptor
  {
    #region Public Members
    
    #region Selection
    
    #region Cells
    
    /// <summary>
    /// Deselects a range of cells.
    /// </summary>
    /// <param name="startRowIndex">The index of the starting row.</param>
    /// <param name="startColIndex">The index of the starting column.</param>
    /// <param name="endRowIndex">The index of the ending row.</param>
    /// <param name="endColIndex">The index of the ending column.</param>
    public void DeselectCellRange(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
    {
      // Public column indexes are one less than the internal ones (as in SetCurCell).
      startColIndex++;
      endColIndex++;
      // Validation runs on the shifted indexes, so both corners are checked as internal cell
      // positions.
      CheckCellIndexes(startRowIndex, startColIndex);
      CheckCellIndexes(endRowIndex, endColIndex);
      
      // Passing false makes the shared range routine remove items; it orders the corners itself,
      // so the range may be given in either direction.
      SelectRangeOfCells(new iGCellNavigator(startRowIndex, startColIndex), new iGCellNavigator(endRowIndex, endColIndex), false);
      // The event is raised whether or not any cell in the range was selected.
      DoSelectionChanged();
      
      // The whole control is repainted rather than only the affected cells; nothing is drawn while
      // fRedraw is false.
      if (fRedraw)
        base.Invalidate();
    }
    #endregion Cells
    
    #region Rows
    
    /// <summary>
    /// Deselects a range of rows.
    /// </summary>
    /// <param name="startRowIndex">The index of the starting row.</param>
    /// <param name="endRowIndex">The index of the ending row.</param>
    public void DeselectRowRange(int startRowIndex, int endRowIndex)
    {
      // Row indexes are used as given; unlike column indexes they need no shift.
      CheckRowIndex(startRowIndex);
      CheckRowIndex(endRowIndex);
      
      // This always works on fSelectedRows, so in cell mode it also affects rows selected through
      // the row header.
      SelectRangeOfRows(startRowIndex, endRowIndex, false);
      DoSelectionChanged();
      
      if (fRedraw)
        base.Invalidate();
    }
    #endregion Rows
    #endregion Selection
    
    #endregion Public Members
    
    #region Private and Internal Members
    
    #region Selection
    
    /// <summary>
    /// Routes to the row or cell version by fRowMode; in row mode colIndex is ignored.
    /// </summary>
    private bool SetItemSelectedToTrue(int rowIndex, int colIndex, bool multiSelect, bool invalidate)
    {
      if (fRowMode)
        return SetRowSelectedToTrue(rowIndex, multiSelect, invalidate);
      return SetCellSelectedToTrue(rowIndex, colIndex, multiSelect, invalidate);
    }
    
    /// <summary>
    /// Returns true unless rowIndex was already the only selected row, so true does not by itself
    /// mean the set changed. Example: with {3} selected, a call for 3 returns false; with {3,5}
    /// selected and multiSelect true, a call for 3 adds nothing yet returns true.
    /// </summary>
    internal bool SetRowSelectedToTrue(int rowIndex, bool multiSelect, bool invalidate)
    {
      bool alreadySelected = fSelectedRows.Count == 1 && fSelectedRows.GetItem(0) == rowIndex;
      // Without multiSelect the new row replaces the whole selection; this clearing raises no
      // event, leaving DoSelectionChanged to the caller.
      if (!alreadySelected && !multiSelect)
        DeselectAllRows(invalidate, false);
      
      bool changed = false;
      // The Contains check keeps duplicates out when multiSelect leaves other rows in place.
      if (!alreadySelected && !fSelectedRows.Contains(rowIndex))
      {
        fSelectedRows.Add(rowIndex);
        changed = true;
      }

      // Only the added row is repainted here; rows cleared above were already repainted by
      // DeselectAllRows when invalidate is true.
      if (fRedraw && invalidate && changed)
        InvalidateRow(rowIndex);
      
      return !alreadySelected;
    }
    
    /// <summary>
    /// Cell counterpart of SetRowSelectedToTrue with the same return rule: false only when this
    /// cell is already the single selected cell.
    /// </summary>
    private bool SetCellSelectedToTrue(int rowIndex, int colIndex, bool multiSelect, bool invalidate)
    {
      bool alreadySelected;
      if (fSelectedCells.Count == 1 && fSelectedCells.GetItem(0) == new iGCellNavigator(rowIndex, colIndex))
        alreadySelected = true;
      else
        alreadySelected = false;
      if (!alreadySelected && !multiSelect)
        DeselectAllCells(invalidate, false);
      
      bool changed = false;
      // The lookup prevents adding the same navigator twice when multiSelect keeps other cells.
      if (!alreadySelected && !GetCellSelectedInternal(rowIndex, colIndex))
      {
        fSelectedCells.Add(new iGCellNavigator(rowIndex, colIndex));
        changed = true;
      }

      if (fRedraw && invalidate && changed)
        InvalidateCell(rowIndex, colIndex);
      
      return !alreadySelected;
    }
    
    private bool SetItemSelectedToFalse(int rowIndex, int colIndex, bool invalidate)
    {
      if (fRowMode)
        return SetRowSelectedToFalse(rowIndex, invalidate);
      return SetCellSelectedToFalse(rowIndex, colIndex, invalidate);
    }
    
    /// <summary>
    /// Returns true only when the row was in the set and has been removed; for an unselected row
    /// nothing, including the screen, is touched.
    /// </summary>
    private bool SetRowSelectedToFalse(int rowIndex, bool invalidate)
    {
      int index = fSelectedRows.IndexOf(rowIndex);
      if (index >= 0)
      {
        fSelectedRows.RemoveAt(index);
        if (fRedraw && invalidate)
          InvalidateRow(rowIndex);
        return true;
      }
      return false;
    }
    
    private bool SetCellSelectedToFalse(int rowIndex, int colIndex, bool invalidate)
    {
      int index = fSelectedCells.IndexOf(new iGCellNavigator(rowIndex, colIndex));
      if (index >= 0)
      {
        fSelectedCells.RemoveAt(index);
        if (fRedraw && invalidate)
          InvalidateCell(rowIndex, colIndex);
        return true;
      }
      return false;
    }
    
    internal bool GetItemSelectedInternal(int rowIndex, int colIndex)
    {
      if (fRowMode)
        return GetRowSelectedInternal(rowIndex);
      return GetCellSelectedInternal(rowIndex, colIndex);
    }
    
    internal bool GetCellSelectedInternal(int rowIndex, int colIndex)
    {
      return fSelectedCells.Contains(new iGCellNavigator(rowIndex, colIndex));
    }
    
    /// <summary>
    /// A null fSelectedRows reads as no row selected instead of failing.
    /// </summary>
    internal bool GetRowSelectedInternal(int rowIndex)
    {
      if (fSelectedRows == null)
        return false;
      return fSelectedRows.Contains(rowIndex);
    }
    
    /// <summary>
    /// In row mode only the row parts of the two navigators are used, so the range covers whole
    /// rows between them.
    /// </summary>
    private void SelectRange(iGCellNavigator navigator1, iGCellNavigator navigator2, bool select)
    {
      if (fRowMode)
        SelectRangeOfRows(navigator1.RowIndex, navigator2.RowIndex, select);
      else
        SelectRangeOfCells(navigator1, navigator2, select);
    }
    
    /// <summary>
    /// Applies select or deselect to each row from the smaller to the larger index. A negative
    /// IndexOf result is read as the bitwise complement of the insertion position, keeping
    /// fSelectedRows in ascending order, and each lookup starts where the previous row was found or
    /// would go instead of at the start of the list.
    /// </summary>
    private void SelectRangeOfRows(int rowIndex1, int rowIndex2, bool select)
    {
      int minRowIdx, maxRowIdx;
      GetMinMax(rowIndex1, rowIndex2, out minRowIdx, out maxRowIdx);
      
      int originalIndex = fSelectedRows.IndexOf(minRowIdx);
      for (int rowIdx  = minRowIdx; rowIdx <= maxRowIdx; rowIdx++)
      {
        // Example: with {2,5} selected and range 3..5, row 3 is not found (~1) and is inserted at
        // 1; row 4 is searched from 1 and inserted at 2; row 5 is then found at 3 and kept, giving
        // {2,3,4,5}.
        int startIdx = (originalIndex >= 0 ? originalIndex : ~originalIndex);
        if (startIdx < fSelectedRows.Count)
          originalIndex = fSelectedRows.IndexOf(rowIdx, startIdx);
        else
          originalIndex = ~fSelectedRows.Count;
        if (originalIndex >= 0)
        {
          // After a removal the same position holds the next item, so the following search can
          // start there.
          if (!select)
            fSelectedRows.RemoveAt(originalIndex);
        }
        else
          if (select && CanSelectRow(rowIdx, true))
            fSelectedRows.Insert(rowIdx, ~originalIndex);
      }
    }
    
    /// <summary>
    /// Works on column display order, not column index, so a range covers the columns lying
    /// visually between the two corners; fColIdxFromOrd maps each order back to an index. With no
    /// merged cells anywhere each row's block is located once and its cells are searched from
    /// there; otherwise each cell is first redirected to its merged root and searched in the whole
    /// list.
    /// </summary>
    private void SelectRangeOfCells(iGCellNavigator navigator1, iGCellNavigator navigator2, bool select)
    {
      int minRowIdx, maxRowIdx;
      GetMinMax(navigator1.RowIndex, navigator2.RowIndex, out minRowIdx, out maxRowIdx);
      
      int minColOrd, maxColOrd;
      GetMinMax(GetColOrder(navigator1.ColIndex), GetColOrder(navigator2.ColIndex), out minColOrd, out maxColOrd);
      
      if (fMergedCellCountAll == 0)
      {
        // A non-negative result is the search start for this row's cells; a negative one is the
        // complement of where the row's first cell would go.
        int index2 = fSelectedCells.IndexOfRow(minRowIdx);
        for (int rowIdx  = minRowIdx; rowIdx <= maxRowIdx; rowIdx++)
        {
          int startIndex2 = (index2 >= 0 ? index2 : ~index2);
          if (startIndex2 < fSelectedCells.Count)
            index2 = fSelectedCells.IndexOfRow(rowIdx, startIndex2);
          else
            index2 = ~fSelectedCells.Count;
          for (int colOrder  = minColOrd; colOrder <= maxColOrd; colOrder++)
          {
            iGCellNavigator cell = new iGCellNavigator(rowIdx, fColIdxFromOrd[colOrder]);
            int index1;
            // When the row has no selected cells, the row's insertion point serves as the cell's
            // insertion point and no search is made.
            if (index2 >= 0)
              index1 = fSelectedCells.IndexOf(cell, index2);
            else
              index1 = index2;
            if (index1 >= 0)
            {
              if (!select)
                fSelectedCells.RemoveAt(index1);
            }
            else
            {
              if (select && CanSelectCell(rowIdx, colOrder, true))
              {
                fSelectedCells.Insert(cell, ~index1);
                // Once a cell is inserted into a row that had none, the row start becomes a real
                // position, so later columns of that row are searched from it.
                if (index2 < 0)
                  index2 = ~index2;
              }
            }
          }
        }
      }
      else
      {
        for (int rowIdx = minRowIdx; rowIdx <= maxRowIdx; rowIdx++)
        {
          for (int colOrder = minColOrd; colOrder <= maxColOrd; colOrder++)
          {
            // The kind is taken for the cell actually in the range, before it is mapped to its
            // root.
            iGrid.iGCellKindAsMerged cellKind = GetCellKindAsMerged(rowIdx, fColIdxFromOrd[colOrder]);
            int rowIdxRoot = rowIdx;
            int colOrderRoot = colOrder;
            IfMergedCellSetRowColToRoot(ref rowIdxRoot, ref colOrderRoot);
            int colIdxRoot = fColIdxFromOrd[colOrderRoot];
            iGCellNavigator nav = new iGCellNavigator(rowIdxRoot, colIdxRoot);
            // Every cell of one merged region maps to the same root navigator, so after the first
            // insert the rest find it and no duplicate is added; when deselecting, the root is
            // removed on the first hit.
            int index = fSelectedCells.IndexOf(nav);
            if (index >= 0)
            {
              if (!select)
                fSelectedCells.RemoveAt(index);
            }
            else if (select)
            {
              bool canSelect;
              // Ordinary cells use the usual CanSelectCell check at the root position.
              if (cellKind == iGCellKindAsMerged.Normal)
                canSelect = CanSelectCell(rowIdxRoot, colOrderRoot, true);
              else
              {
                bool rowIsVisible = false;
                bool colIsVisible = false;
                iGCellData cell = GetCellDataInternal(rowIdxRoot, colIdxRoot);
                int minRowIdxForSpan, maxRowIdxForSpan, ignored;
                // The merged span is clipped to the range: lower bounds take the larger value,
                // upper bounds the smaller. Example: root row 4 with SpanRows 3 covers rows 4 to
                // 6; with a range of rows 5 to 10 only rows 5 and 6 are tested for visibility.
                GetMinMax(rowIdxRoot, minRowIdx, out ignored, out minRowIdxForSpan);
                GetMinMax(rowIdxRoot + cell.SpanRows - 1, maxRowIdx, out maxRowIdxForSpan, out ignored);
                for (int rowIdx2 = minRowIdxForSpan; rowIdx2 <= maxRowIdxForSpan; rowIdx2++)
                {
                  if (IsRowVisibleInternal(rowIdx2))
                  {
                    rowIsVisible = true;
                    break;
                  }
                }
                int minColOrderForSpan, maxColOrderForSpan;
                GetMinMax(colOrderRoot, minColOrd, out ignored, out minColOrderForSpan);
                GetMinMax(colOrderRoot + cell.SpanCols - 1, maxColOrd, out maxColOrderForSpan, out ignored);
                for (int colOrder2 = minColOrderForSpan; colOrder2 <= maxColOrderForSpan; colOrder2++)
                {
                  if (IsColVisible(fColIdxFromOrd[colOrder2]))
                  {
                    colIsVisible = true;
                    break;
                  }
                }
                // A merged cell with a visible row and a visible column inside the clipped span
                // goes through CanSelectCell with both extra arguments false; otherwise
                // fSelectInvisibleCells alone decides.
                if (rowIsVisible && colIsVisible)
                  canSelect = CanSelectCell(rowIdxRoot, colOrderRoot, false, false);
                else
                  canSelect = fSelectInvisibleCells;
              }
              if (canSelect)
                fSelectedCells.Insert(nav, ~index);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Returns at once when there are no rows, in row mode, or in the None and One selection modes.
    /// </summary>
    private void SelectAllCells()
    {
      if (fRowCount == 0 || fRowMode || fSelectionMode == iGSelectionMode.None || fSelectionMode == iGSelectionMode.One)
        return;
      
      fSelectedCells.Clear();
      // Room is reserved for every row and column up front, the most cells that can be added.
      fSelectedCells.SetCapacity(fRowCount * fColCount);
      for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
      {
        // Internal column 0 is skipped, matching the one-place shift between public and internal
        // column indexes.
        for (int colIndex = 1; colIndex < fColCount; colIndex++)
        {
          if (CanSelectCell(rowIndex, GetColOrder(colIndex), true))
            fSelectedCells.Insert(new iGCellNavigator(rowIndex, colIndex), fSelectedCells.Count);
        }
      }
      // The event is raised even if no cell passed CanSelectCell.
      DoSelectionChanged();
      
      if (fRedraw)
        base.Invalidate();
    }
    
    /// <summary>
    /// In row mode the selection mode gates this; in cell mode fRowSelectionInCellMode must allow
    /// several rows, so None and SingleRow return early.
    /// </summary>
    private void SelectAllRows()
    {
      if (fRowCount == 0)
        return;
      if (fRowMode)
      {
        if (fSelectionMode == iGSelectionMode.None || fSelectionMode == iGSelectionMode.One)
          return;
      }
      else
      {
        if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None ||
            fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.SingleRow)
          return;
      }
      
      fSelectedRows.Clear();
      fSelectedRows.SetCapacity(fRowCount);
      for (int rowIndex = 0; rowIndex < fRowCount; rowIndex++)
      {
        if (CanSelectRow(rowIndex, true))
          fSelectedRows.Insert(rowIndex, fSelectedRows.Count);
      }
      DoSelectionChanged();
      
      if (fRedraw)
        base.Invalidate();
    }
    
    /// <summary>
    /// With checkSelectionMode true, the None and One modes keep their selection and false is
    /// returned; otherwise the result is true only when something was cleared.
    /// </summary>
    private bool DeselectAll(bool invalidate, bool generateEvent, bool checkSelectionMode)
    {
      if (checkSelectionMode)
      {
        if (fSelectionMode == iGSelectionMode.None || fSelectionMode == iGSelectionMode.One)
          return false;
      }
      if (fRowMode)
        return DeselectAllRows(invalidate, generateEvent);
      return DeselectAllCells(invalidate, generateEvent);
    }
    
    /// <summary>
    /// Shorthand that clears with repainting and raises the selection event.
    /// </summary>
    private void DeselectAllCells()
    {
      DeselectAllCells(true, true);
    }

    private void DeselectAllRows()
    {
      DeselectAllRows(true, true);
    }
    
    /// <summary>
    /// Returns false and raises nothing when no row is selected.
    /// </summary>
    private bool DeselectAllRows(bool invalidate, bool generateEvent)
    {
      if (fSelectedRows.Count == 0)
        return false;
      
      // Repainting is requested before Clear because InvalidateSelectedRows reads the set to
      // decide what to repaint; after clearing it would find nothing.
      if (fRedraw && invalidate)
        InvalidateSelectedRows();
      fSelectedRows.Clear();
      if (generateEvent)
        DoSelectionChanged();
      return true;
    }
    
    private bool DeselectAllCells(bool invalidate, bool generateEvent)
    {
      if (fSelectedCells.Count == 0)
        return false;
      
      // Same order as for rows: repaint from the current set, then clear.
      if (fRedraw && invalidate)
        InvalidateSelectedCells();
      fSelectedCells.Clear();
      if (generateEvent)
        DoSelectionChanged();
      return true;
    }
    
    /// <summary>
    /// In row mode only fSelectedRows is repainted; in cell mode both sets are, because rows can
    /// also be selected through the row header in that mode.
    /// </summary>
    private void InvalidateSelected()
    {
      if (fRowMode)
      {
        InvalidateSelectedRows();
        return;
      }
      
      InvalidateSelectedRows();
      InvalidateSelectedCells();
    }
    
    /// <summary>
    /// A single row is repainted by itself; with two or more the whole control is repainted
    /// instead.
    /// </summary>
    private void InvalidateSelectedRows()
    {
      if (fSelectedRows.Count > 0)
      {
        if (fSelectedRows.Count == 1)
          InvalidateRow(fSelectedRows.GetItem(0));
        else
          base.Invalidate();
      }
    }
    
    private void InvalidateSelectedCells()
    {
      if (fSelectedCells.Count > 0)
      {
        if (fSelectedCells.Count == 1)
        {
          iGCellNavigator cell = fSelectedCells.GetItem(0);
          InvalidateCell(cell.RowIndex, cell.ColIndex);
        }
        else
          base.Invalidate();
      }
    }
    
    /// <summary>
    /// Only in One mode does moving the current cell carry the selection along; results are ORed
    /// into raiseSelChanged so the caller raises a single event.
    /// </summary>
    private void ChangeSelectionOnCurCellChanged(ref bool raiseSelChanged)
    {
      if (fSelectionMode == iGSelectionMode.One)
      {
        if (!fCurCell.IsEmpty)
          raiseSelChanged |= SetItemSelectedToTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, false);
        else
          raiseSelChanged |= DeselectAll(false, false, false);
      }
      // Other selecion modes don't cause changing the selection when the current cell changes.
    }
    
    /// <summary>
    /// The clicked column comes from the column order in fMouseData; IncludeInSelect tells the core
    /// whether that column itself may hold the selected cell.
    /// </summary>
    private bool ChangeSelectionAndCurCellOnMouseDownInCell(Keys modifierKeys)
    {
      int colIndex = GetColIndex(fMouseData.ColOrder);
      return ChangeSelectionAndCurCellOnMouseDownCore(fMouseData.RowIndex, colIndex, GetColData(colIndex).IncludeInSelect, modifierKeys);
    }
    
    /// <summary>
    /// Level-area clicks name no column, so the core picks the cell to select in that row.
    /// </summary>
    private void ChangeSelectionAndCurCellOnMouseDownInLevelArea(int rowIndex, Keys modifierKeys)
    {
      ChangeSelectionAndCurCellOnMouseDownCore(rowIndex, -1, false, modifierKeys);
    }
    
    /// <summary>
    /// In row mode, or when cell mode allows no row selection, a header click acts like a click on
    /// the row with no column named.
    /// </summary>
    private void ChangeSelectionAndCurCellOnMouseDownInRowHeader(Keys modifierKeys)
    {
      if (fRowMode)
      {
        ChangeSelectionAndCurCellOnMouseDownCore(fMouseData.RowIndex, -1, false, modifierKeys);
        return;
      }
      
      if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
      {
        ChangeSelectionAndCurCellOnMouseDownCore(fMouseData.RowIndex, -1, false, modifierKeys);
        return;
      }
      
      // A header click on a row that CanSelectRow rejects is ignored.
      if (!CanSelectRow(fMouseData.RowIndex, false))
        return;
      
      ChangeRowSelectionOnRowHdrMouseDownInCellMode(fMouseData.RowIndex, ((modifierKeys & Keys.Control) == Keys.Control), ((modifierKeys & Keys.Shift) == Keys.Shift));
    }
    
    /// <summary>
    /// Returns true when the current cell was moved.
    /// </summary>
    private bool ChangeSelectionAndCurCellOnMouseDownCore(int rowIndex, int colIndex,
      bool isColIndexSpecified, Keys modifierKeys)
    {
      if (!isColIndexSpecified)
      {
        // A negative result means the row has no cell to select and the click is dropped; a found
        // cell is then moved to the root of its merged region.
        colIndex = GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(rowIndex);
        if (colIndex < 0)
          return false;
        int colOrder = GetColOrder(colIndex);
        IfMergedCellSetRowColToRoot(ref rowIndex, ref colOrder);
        colIndex = fColIdxFromOrd[colOrder];
      }
      else
        if (!CanSelectCell(rowIndex, GetColOrder(colIndex), false, false))
          return false;
      
      // The selection changes before the current cell moves because ChangeSelectionOnCellMouseDown
      // uses fCurCell as the old position and Shift anchor; the move passes initiatedFromCode
      // false, so it neither resets that anchor nor changes the selection again.
      if (CurCellRowColChangeRequestAccepted(rowIndex, colIndex, false))
      {
        ChangeSelectionOnCellMouseDown(rowIndex, colIndex, ((modifierKeys & Keys.Control) == Keys.Control), ((modifierKeys & Keys.Shift) == Keys.Shift), true);
        SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), false);
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Runs after a keyboard move, with the cell that was current before it. None only drops the
    /// Shift anchor; One makes the new current cell the only selection, or clears the selection
    /// when no cell is current.
    /// </summary>
    internal void ChangeSelectionOnCurCellKeyboardChange(iGCellNavigator oldCurCell, bool control, bool shift)
    {
      bool changed = false;
      
      switch (fSelectionMode)
      {
        case iGSelectionMode.None:
          fBeginSelectWithShiftCell = iGCellNavigator.Empty;
          break;
        case iGSelectionMode.One:
          fBeginSelectWithShiftCell = iGCellNavigator.Empty;
          if (!fCurCell.IsEmpty)
            changed = SetItemSelectedToTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, true);
          else
            changed = DeselectAll(true, false, false);
          break;
        case iGSelectionMode.MultiSimple:
        case iGSelectionMode.MultiExtended:
          // In MultiExtended a plain move makes the current cell the only selection, Shift without
          // Ctrl clears everything so the range below is rebuilt from the anchor, and Ctrl leaves
          // the selection alone; MultiSimple skips this step.
          if (fSelectionMode == iGSelectionMode.MultiExtended)
          {
            if (!shift && !control)
            {
              fBeginSelectWithShiftCell = iGCellNavigator.Empty;
              if (!fCurCell.IsEmpty)
                changed = SetItemSelectedToTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, true);
            }
            else if (!control)
              changed |= DeselectAll(true, false, false);
          }

          // Without Shift the anchor is dropped. With Shift the old current cell becomes the
          // anchor if none exists and the range to the new cell is selected; if there was no old
          // cell, or it sat in a non-normal row while no anchor existed, only the new cell is
          // added.
          if (!shift)
            fBeginSelectWithShiftCell = iGCellNavigator.Empty;
          else if (!fCurCell.IsEmpty)
          {
            if (oldCurCell.IsEmpty ||
                (GetRowDataInternal(oldCurCell.RowIndex).Type != iGRowType.Normal &&
                 fBeginSelectWithShiftCell.IsEmpty))
            {
              changed = SetItemSelectedToTrue(fCurCell.RowIndex, fCurCell.ColIndex, true, true);
            }
            else
            {
              if (fBeginSelectWithShiftCell.IsEmpty)
                fBeginSelectWithShiftCell = oldCurCell;
              SelectRange(fBeginSelectWithShiftCell, fCurCell, true);
              changed = true;
              // A range may touch many cells, so the whole control is repainted.
              base.Invalidate();
            }
          }
          break;
      }

      if (changed)
        DoSelectionChanged();
    }
    
    /// <summary>
    /// Handles a row-header press in cell mode; changed2 is true for Ctrl in MultipleRows mode and
    /// makes the change additive.
    /// </summary>
    private void ChangeRowSelectionOnRowHdrMouseDownInCellMode(int rowIndex, bool ctrlPressed, bool shiftPressed)
    {
      if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
        return;
      
      bool changed = false;
      bool changed2 = ctrlPressed && fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows;
      // Shift extends from fLastSelectedInCellModeRowIndex, which must be set, and only onto a
      // normal row. The range copies the anchor row's state. Example: anchor row 2 selected,
      // Shift+click on row 6 without Ctrl clears other rows and selects 2 through 6; the anchor
      // itself stays.
      if (shiftPressed && fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows && 
        fLastSelectedInCellModeRowIndex >= 0 && GetRowDataInternal(rowIndex).Type == iGRowType.Normal)
      {
        bool selectNotDeSelect = GetRowSelectedInternal(fLastSelectedInCellModeRowIndex);
        if (fLastSelectedInCellModeRowIndex != rowIndex)
        {
          if (!changed2)
            DeselectAllRows(false, false);
          SelectRangeOfRows(rowIndex, fLastSelectedInCellModeRowIndex, selectNotDeSelect);
          changed = true;
          base.Invalidate();
        }
      }
      else
      {
        bool currentlySelected = GetRowSelectedInternal(rowIndex);
        bool isTheOnlySelectedRow = currentlySelected && fSelectedRows.Count == 1;
        // Pressing a row that is already selected in MultipleRows mode defers the decision to
        // mouse-up, saving the Ctrl state for it.
        if (currentlySelected && fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows)
        {
          fChangeSelectionOnMouseUp = true;
          fCtrlWasPressedWhenMouseDown = ctrlPressed;
        }
        else
        {
          // Other presses make this row the anchor; a selected row is deselected when additive or
          // when it is the only selected row, otherwise it is selected. Example: with only row 4
          // selected in SingleRow mode, pressing row 4 clears it.
          fLastSelectedInCellModeRowIndex = rowIndex;
          if (currentlySelected && (changed2 || isTheOnlySelectedRow))
            changed |= SetRowSelectedToFalse(rowIndex, true);
          else
            changed |= SetRowSelectedToTrue(rowIndex, changed2, true);
        }
      }
      if (changed)
        DoSelectionChanged();
    }
    
    /// <summary>
    /// Completes a press deferred by the mouse-down handler, using the Ctrl state saved then; the
    /// flag is read here but reset by ClearChangeSelectionOnMouseUpFlag.
    /// </summary>
    private void ChangeRowSelectionOnRowHdrMouseUpInCellMode(int rowIndex)
    {
      bool changed = false;
      
      if (!fChangeSelectionOnMouseUp)
        return;
      
      bool changed2 = fCtrlWasPressedWhenMouseDown && fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.MultipleRows;
      bool currentlySelected = GetRowSelectedInternal(rowIndex);
      bool isTheOnlySelectedRow = currentlySelected && fSelectedRows.Count == 1;
      fLastSelectedInCellModeRowIndex = rowIndex;
      if (currentlySelected && (changed2 || isTheOnlySelectedRow))
        changed |= SetRowSelectedToFalse(rowIndex, true);
      else
        changed |= SetRowSelectedToTrue(rowIndex, changed2, true);
      
      if (changed)
        DoSelectionChanged();
    }
    
    /// <summary>
    /// changed2 is true for Ctrl in MultiExtended and always in MultiSimple, since &amp;&amp; binds
    /// tighter than ||; it makes clicks add to or toggle within the selection instead of replacing
    /// it.
    /// </summary>
    private void ChangeSelectionOnCellMouseDown(int rowIndex, int colIndex, bool ctrlPressed, bool shiftPressed, bool canDelayTillMouseUp)
    {
      if (fSelectionMode == iGSelectionMode.None)
        return;
      
      bool changed = false;
      bool changed2 = ctrlPressed && fSelectionMode == iGSelectionMode.MultiExtended ||
        fSelectionMode == iGSelectionMode.MultiSimple;
      
      iGCellNavigator nav = new iGCellNavigator(rowIndex, colIndex);
      bool selectNotDeSelect;
      // Shift extends a range only in the multi modes, with a current cell, and when an anchor
      // exists or the current row is normal.
      if (shiftPressed && !fCurCell.IsEmpty &&
        (fSelectionMode == iGSelectionMode.MultiExtended || fSelectionMode == iGSelectionMode.MultiSimple) &&
        (!fBeginSelectWithShiftCell.IsEmpty || GetRowDataInternal(fCurCell.RowIndex).Type == iGRowType.Normal))
      {
        if (fBeginSelectWithShiftCell.IsEmpty)
          fBeginSelectWithShiftCell = fCurCell;
        // The range is selected or deselected to match the anchor. Example: in MultiExtended with
        // cell A current and selected, Shift+click on C clears the selection and selects A through
        // C.
        selectNotDeSelect = GetItemSelectedInternal(fBeginSelectWithShiftCell.RowIndex, fBeginSelectWithShiftCell.ColIndex);
        // A Shift+click on the current cell itself changes nothing.
        if (fCurCell != nav)
        {
          if (!changed2)
            DeselectAll(false, false, false);
          SelectRange(nav, fBeginSelectWithShiftCell, selectNotDeSelect);
          changed = true;
          base.Invalidate();
        }
      }
      else
      {
        // Any click without a Shift range drops the anchor.
        fBeginSelectWithShiftCell = iGCellNavigator.Empty;
        bool currentlySelected = GetItemSelectedInternal(nav.RowIndex, nav.ColIndex);
        // Pressing an already selected item in a multi mode waits for mouse-up when delaying is
        // allowed, keeping the Ctrl state.
        if (canDelayTillMouseUp && currentlySelected &&
          (fSelectionMode == iGSelectionMode.MultiSimple || fSelectionMode == iGSelectionMode.MultiExtended))
        {
          fChangeSelectionOnMouseUp = true;
          fCtrlWasPressedWhenMouseDown = ctrlPressed;
        }
        else
        {
          // Otherwise an additive click removes a selected item; every other case selects the
          // item, replacing the rest unless additive.
          if (currentlySelected && changed2)
            changed |= SetItemSelectedToFalse(rowIndex, colIndex, true);
          else
            changed |= SetItemSelectedToTrue(rowIndex, colIndex, changed2, true);
        }
      }
        
      if (changed)
        DoSelectionChanged();
    }
    
    private void ChangeSelectionOnCellMouseUp()
    {
      int colIndex = GetColIndex(fMouseData.ColOrder);
      ChangeSelectionOnMouseUpInternal(fMouseData.RowIndex, colIndex, GetColData(colIndex).IncludeInSelect);
    }
    
    private void ChangeSelectionOnLevelAreaMouseUp(int rowIndex)
    {
      ChangeSelectionOnMouseUpInternal(rowIndex, -1, false);
    }
    
    /// <summary>
    /// Routes the same way as ChangeSelectionAndCurCellOnMouseDownInRowHeader, so each release
    /// reaches the handler that matches its press.
    /// </summary>
    private void ChangeSelectionOnRowHdrMouseUp()
    {
      if (fRowMode)
      {
        ChangeSelectionOnMouseUpInternal(fMouseData.RowIndex, -1, false);
        return;
      }
      
      if (fRowSelectionInCellMode == iGRowSelectionInCellModeTypes.None)
      {
        ChangeSelectionOnMouseUpInternal(fMouseData.RowIndex, -1, false);
        return;
      }
      
      ChangeRowSelectionOnRowHdrMouseUpInCellMode(fMouseData.RowIndex);
    }
    
    /// <summary>
    /// Acts only when a mouse-down deferred the change; the target cell is chosen as on mouse-down,
    /// then toggled with the Ctrl state saved at that press.
    /// </summary>
    private void ChangeSelectionOnMouseUpInternal(int rowIndex, int colIndex, bool isColIndexSpecified)
    {
      if (!fChangeSelectionOnMouseUp)
        return;
      
      if (!isColIndexSpecified)
      {
        colIndex = GetColIndexOfCellToSelectWhenNotIncludedInSelectionColIsClicked(rowIndex);
        if (colIndex < 0)
          return;
      }
      else
        if (!CanSelectCell(rowIndex, GetColOrder(colIndex), false))
          return;
      
      bool changed = false;
      bool changed2 = fCtrlWasPressedWhenMouseDown && fSelectionMode == iGSelectionMode.MultiExtended ||
        fSelectionMode == iGSelectionMode.MultiSimple;
      if (GetItemSelectedInternal(rowIndex, colIndex) && changed2)
        changed |= SetItemSelectedToFalse(rowIndex, colIndex, true);
      else
        changed |= SetItemSelectedToTrue(rowIndex, colIndex, changed2, true);
      
      if (changed)
        DoSelectionChanged();
    }
    
    /// <summary>
    /// Clears the deferral set by mouse-down handlers, so a later mouse-up with no pending press
    /// does nothing.
    /// </summary>
    private void ClearChangeSelectionOnMouseUpFlag()
    {
      fChangeSelectionOnMouseUp = false;
    }
    #endregion Selection
    #endregion Private and Internal Members
    
    #region Properties
    
    #region Appearance
    
    #region Focus
    
    #region Private and Internal Members
    
    #region Methods
    
    /// <summary>
    /// Overrides the Control.OnGotFocus method.
    /// </summary>
    protected override void OnGotFocus(EventArgs e)
    {
      // Selected items and the current cell are repainted when focus arrives, so their drawing
      // follows the focus change.
      InvalidateSelected();
      InvalidateCurrentCellOrRowIfNecessary();
      base.OnGotFocus(e);
    }
    
    /// <summary>
    /// Overrides the Control.OnLostFocus method.
    /// </summary>
    protected override void OnLostFocus(EventArgs e)
    {
      // Dispose destroys the handle (which takes the focus away) after the parts are released.
      if (!fDisposed)
      {
        InvalidateSelected();
        InvalidateCurrentCellOrRowIfNecessary();
      }
      // Dropping the Shift anchor here means the next Shift action builds a new anchor from the
      // current cell.
      fBeginSelectWithShiftCell = iGCellNavigator.Empty;
      base.OnLostFocus(e);
    }
    #endregion Methods
    #endregion Private and Internal Members
    #endregion Focus
    #endregion Appearance
  
    #region Data
  
    #region Current Cell
  
    #region Public Members
  
    #region Methods
    
    /// <summary>
    /// Sets the current cell by specifying the new column name, and the row index as the current row index.
    /// If the cell in the current row cannot be selected, the first cell to navigate to in the column is used.
    /// If the specified key does not exist then the ArgumentException is thrown.
    /// </summary>
    /// <param name="colKey">Column name.</param>
    public void SetCurCol(string colKey)
    {
      SetCurCol(ColKeyToIndex(colKey, true));
    }

    /// <summary>
    /// Sets the current cell by specifying the new column index, and the row index as the current row index.
    /// If the cell in the current row cannot be selected, the first cell to navigate to in the column is used,
    /// or the first row if there is no such cell.
    /// If the specified index is out of range, then the ArgumentOutOfRangeException is thrown.
    /// </summary>
    /// <param name="colIndex">Column index.</param>
    public void SetCurCol(int colIndex)
    {
      CheckColIndex(colIndex);
      
      // The public column index is shifted by one to the internal index that fCurCell holds.
      int internalColIndex = colIndex + 1;
      // Picking the column that is already current does nothing.
      if (fCurCell.ColIndex == internalColIndex)
        return;
      
      int rowIndex;
      // The current row is kept if its cell in the new column can be selected; otherwise the
      // column's first navigable row is used, or row 0 when there is none.
      if (!fCurCell.IsEmpty && CanSelectCell(fCurCell.RowIndex, GetColOrder(internalColIndex), false))
        rowIndex = fCurCell.RowIndex;
      else {
        rowIndex = GetRowIndexOfFirstCellToNavigateInCol(internalColIndex);
        if (rowIndex < 0)
          rowIndex = 0;
      }
      // initiatedFromCode true resets the Shift anchor and, in One mode, moves the selection to
      // the new cell.
      SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, internalColIndex), true);
    }

    /// <summary>
    /// Sets the current cell by specifying the new row name, and the column index as the current column index.
    /// If the cell in the current column cannot be selected, the first cell to navigate to in the row is used.
    /// If the specified key does not exist then the ArgumentException is thrown.
    /// </summary>
    /// <param name="rowKey">Row name.</param>
    public void SetCurRow(string rowKey)
    {
      // Row keys resolve straight to row indexes, which need no shift.
      SetCurRow(RowKeyToIndex(rowKey, true));
    }

    /// <summary>
    /// Sets the current cell by specifying the new row index, and the column index as the current column index.
    /// If the cell in the current column cannot be selected, the first cell to navigate to in the row is used,
    /// or the first column if there is no such cell.
    /// If the specified index is out of range, then the ArgumentOutOfRangeException is thrown.
    /// </summary>
    /// <param name="rowIndex">Row index.</param>
    public void SetCurRow(int rowIndex)
    {
      CheckRowIndex(rowIndex);
      
      if (fCurCell.RowIndex == rowIndex)
        return;
      
      int colIndex;
      if (!fCurCell.IsEmpty && CanSelectCell(rowIndex, GetColOrder(fCurCell.ColIndex), false))
        colIndex = fCurCell.ColIndex;
      else {
        // The helper returns a column order, mapped back to an index; when none is found internal
        // column index 0 is used.
        int colOrder = GetColOrderOfFirstCellToNavigateInRow(rowIndex);
        if (colOrder < 0)
          colIndex = 0;
        else
          colIndex = fColIdxFromOrd[colOrder];
      }
      SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), true);
    }

    /// <summary>
    /// Sets the current cell by specifying the new row and column indexes.
    /// If a specified index is out of range, then the ArgumentOutOfRangeException is thrown.
    /// </summary>
    /// <param name="rowIndex">Row index.</param>
    /// <param name="colIndex">Column index.</param>
    public void SetCurCell(int rowIndex, int colIndex)
    {
      int internalColIndex = colIndex + 1;
      CheckCellIndexes(rowIndex, internalColIndex);
      SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, internalColIndex), true);
    }
    
    /// <summary>
    /// Sets the current cell by specifying the new row and column keys.
    /// If a specified key does not exist, then the ArgumentException is thrown.
    /// </summary>
    /// <param name="rowKey">Row name.</param>
    /// <param name="colKey">Column name.</param>
    public void SetCurCell(string rowKey, string colKey)
    {
      int rowIndex = RowKeyToIndex(rowKey, true);
      int colIndex = ColKeyToIndex(colKey, true);
      SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex), true);
    }
    
    /// <summary>
    /// Sets the current cell by specifying the new row key and the new column index.
    /// If a specified key or index does not exist, then the ArgumentException or ArgumentOutOfRangeException is thrown.
    /// </summary>
    /// <param name="rowKey">Row name.</param>
    /// <param name="colIndex">Column index.</param>
    public void SetCurCell(string rowKey, int colIndex)
    {
      int rowIndex = RowKeyToIndex(rowKey, true);
      int internalColIndex = colIndex + 1;
      CheckColIndex(internalColIndex);
      SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, internalColIndex), true);
    }
    
    /// <summary>
    /// Sets the current cell by specifying the new row index and the new column key.
    /// If a specified key or index does not exist, then the ArgumentOutOfRangeException or ArgumentException is thrown.
    /// </summary>
    /// <param name="rowIndex">Row index.</param>
    /// <param name="colKey">Column name.</param>
    public void SetCurCell(int rowIndex, string colKey)
    {
      // The row index is not checked here; SetCurCellNoEvents validates it with CheckRowIndex
      // before the move.
      int internalRowIndex = rowIndex;
      int colIndex = ColKeyToIndex(colKey, true);
      SetCurCellWithEventsEnsureVisible(new iGCellNavigator(internalRowIndex, colIndex), true);
    }
    #endregion Methods

    #endregion Public Members
    #endregion Current Cell
    #endregion Data
  
    #region Functionality
  
    #region Selection
    
    #region Private and Internal Members
    
    /// <summary>
    /// Sets the current cell to an empty cell.
    /// </summary>
    private void SetCurCellToNone()
    {
      // When a cell was current, clearing it through the normal path in One mode also clears the
      // selection and raises the events.
      SetCurCellWithEventsEnsureVisible(iGCellNavigator.Empty, true);
    }
    
    internal void SetCurCellWithEventsEnsureVisible(iGCellNavigator newCurCell, bool initiatedFromCode)
    {
      SetCurCellWithEventsEnsureVisibleIfSpecified(newCurCell, initiatedFromCode, true);
    }
    
    internal void SetCurCellWithEventsEnsureVisibleIfSpecified(iGCellNavigator newCurCell, bool initiatedFromCode, bool ensureVisibleIfRedraw)
    {
      // A non-root cell of a merged region is replaced by the region's root, so this path stores
      // the root as the current cell.
      if (!newCurCell.IsEmpty && GetCellKindAsMerged(newCurCell) == iGCellKindAsMerged.MergedNonRoot)
      {
        int rowIdx = newCurCell.RowIndex;
        int colOrder = GetColOrder(newCurCell.ColIndex);
        IfMergedCellSetRowColToRoot(ref rowIdx, ref colOrder);
        newCurCell = new iGCellNavigator(rowIdx, fColIdxFromOrd[colOrder]);
      }

      bool selChanged = false;
      // The previous cell is recorded before the change for the current-cell events checked at the
      // end.
      fPrevCurCell = fCurCell;
      // If initiatedFromCode is true, reset the Shift selection anchor and update the selection; otherwise, leave them as they are.
      SetCurCellNoEvents(newCurCell, initiatedFromCode, initiatedFromCode, ensureVisibleIfRedraw, ref selChanged);
      // The selection event is raised before CheckRaiseCurChangedEvents.
      if (selChanged)
        DoSelectionChanged();
      CheckRaiseCurChangedEvents();
    }
    
    /// <summary>
    /// Cancels any edit first. Index checks and scrolling into view run even when the cell does not
    /// change, so asking for the current cell still scrolls it into view.
    /// </summary>
    private void SetCurCellNoEvents(iGCellNavigator newCurCell, bool resetBeginWithShift, bool changeSelection, bool ensureVisibleIfRedraw, ref bool raiseSelChanged)
    {
      CancelAnyEdit();
      
      // Search-as-type is cancelled when the row changes, unless it is filtering.
      if (!IsSearchAsTypeFilteringActive() && newCurCell.RowIndex != fCurCell.RowIndex)
        CancelSearchAsType();

      if (!newCurCell.IsEmpty)
      {
        CheckRowIndex(newCurCell.RowIndex);
        CheckColIndex(newCurCell.ColIndex);
        if (fRedraw && ensureVisibleIfRedraw)
          EnsureVisibleCell(newCurCell.RowIndex, newCurCell.ColIndex);
      }
      // For the same cell there is no repaint, and the anchor and selection stay as they are.
      if (newCurCell == fCurCell)
        return;
      
      // Repainting before and after SetCurCellCore covers both the old and the new position.
      InvalidateCurrentCellOrRowIfNecessary();
      SetCurCellCore(newCurCell);
      InvalidateCurrentCellOrRowIfNecessary();
      if (resetBeginWithShift)
      {
        fBeginSelectWithShiftCell = iGCellNavigator.Empty;
      }
      if (changeSelection)
        ChangeSelectionOnCurCellChanged(ref raiseSelChanged);
    }
    
    // No other modificatrions of fCurCell is allowed.
    private void SetCurCellCore(iGCellNavigator value)
    {
      // The new cell's row and column order are kept in fEnterMergedCellRowIndex and
      // fEnterMergedCellColOrder, both -1 when the cell is cleared.
      if (!value.IsEmpty)
      {
        fEnterMergedCellRowIndex = value.RowIndex;
        fEnterMergedCellColOrder = GetColOrder(value.ColIndex);
      }
      else
      {
        fEnterMergedCellRowIndex = -1;
        fEnterMergedCellColOrder = -1;
      }
      fCurCell = value;
    }
    
    /// <summary>
    /// Adjusts the current cell after count rows starting at rowIndex are removed. Example: current
    /// row 7 with 2 rows removed at 3 lies past rows 3 and 4, so it becomes row 5; had it been row
    /// 4, the current cell would be cleared and the events checked.
    /// </summary>
    private void CurCellOnRowRemoved(int rowIndex, int count)
    {
      // Check whether the current cell is no longer valid; and if so then set the current cell to none.
      if (fCurCell.RowIndex >= rowIndex)
      {
        if (fCurCell.RowIndex < rowIndex + count)
        {
          fPrevCurCell = fCurCell;
          SetCurCellCore(iGCellNavigator.Empty);
          CheckRaiseCurChangedEvents();
        }
        else
          SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex - count, fCurCell.ColIndex));
      }
      // The anchor may refer to a removed or shifted row, so it is dropped in every case.
      fBeginSelectWithShiftCell = iGCellNavigator.Empty;
    }
    
    /// <summary>
    /// A current row at or after the insertion point moves down by count. Example: current row 4
    /// with 3 rows added at 4 becomes row 7.
    /// </summary>
    private void CurCellOnRowAdded(int rowIndex, int count)
    {
      if (fCurCell.RowIndex >= rowIndex)
        SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex + count, fCurCell.ColIndex));
      fBeginSelectWithShiftCell = iGCellNavigator.Empty;
    }
    
    /// <summary>
    /// Column counterpart of CurCellOnRowRemoved, working on internal column indexes.
    /// </summary>
    private void CurCellOnColRemoved(int colIndex, int count)
    {
      // Check whether the current cell is no longer valid; and if so then set the current cell to none.
      if (fCurCell.ColIndex >= colIndex)
      {
        if (fCurCell.ColIndex < colIndex + count)
        {
          fPrevCurCell = fCurCell;
          SetCurCellCore(iGCellNavigator.Empty);
          CheckRaiseCurChangedEvents();
        }
        else
          SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex, fCurCell.ColIndex - count));
      }
      fBeginSelectWithShiftCell = iGCellNavigator.Empty;
    }
    
    private void CurCellOnColAdded(int colIndex, int count)
    {
      if (fCurCell.ColIndex >= colIndex)
        SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex, fCurCell.ColIndex + count));
      fBeginSelectWithShiftCell = iGCellNavigator.Empty;
    }
    
    /// <summary>
    /// Clears the current cell directly through SetCurCellCore, without CheckRaiseCurChangedEvents,
    /// and drops the anchor.
    /// </summary>
    private void CurCellOnRowsClear()
    {
      SetCurCellCore(iGCellNavigator.Empty);
      fBeginSelectWithShiftCell = iGCellNavigator.Empty;
    }
    #endregion Private and Internal Members
    #endregion Selection
  
    #endregion Functionality
    #endregion Properties
  }
  #endregion iGrid

}
