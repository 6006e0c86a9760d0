/*
 * Handles the mouse in the grid's cell area. Hovering raises cell enter, leave and move events and
 * keeps the tooltip in step. Press, release, click and double-click select cells, toggle tree rows
 * and start editing. Holding the left button and dragging builds a rectangular selection from the
 * pressed cell and auto-scrolls when the pointer leaves the cells area. fMouseData is the shared
 * state: it holds the current cell, pointer position and pressed state, and during a drag its Tag
 * holds an iGSelectCellsData. A drag runs in this order: ProcessCellsMouseMovePressed starts it,
 * ProcessSelectionMouseMovePressed runs on each move or scroll, and StopMousePressedSelection ends
 * it. After each raised event the code checks fMouseData.IsEmpty and returns, because a handler
 * may have reset the mouse state.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

#endregion // Using directives

namespace EvteRio.Windows.iGridLib {
    #region iGrid Class
    public partial class iGrid :
      Control,
      System.ComponentModel.ISupportInitialize,
      ICustomTypeDescriptor {
        /// <summary>
        /// Moves the end of the drag selection to the cell nearest the pointer, clipped to the
        /// frozen area. It turns auto-scroll on when the pointer is outside the cells area in a
        /// direction that can scroll. When the end cell changes, it repaints the affected region
        /// and raises DragSelectRangeChange.
        /// </summary>
        private void ProcessSelectionMouseMovePressed(
          int x,
          int y) {
            int endRowIndex;
            int endColOrder;
            Rectangle endBounds;
            // The returned "complete" flag is ignored here. The out values are still usable when
            // the pointer is off every cell, because they are clamped to a visible row and column.
            GetCellAtPointForMousePressedSelection(x, y,
              fMouseData.RowIndex, fMouseData.ColOrder,
              out endRowIndex, out endColOrder, out endBounds);
            endBounds = ClipFrozenArea(endBounds, endRowIndex, endColOrder);
            fMouseData.MousePos = new Point(x, y);
            iGSelectCellsData mdt = (iGSelectCellsData) fMouseData.Tag;
            Rectangle selAreaBounds = mdt.CellsAreaBounds;
            // Inside the cells area the deltas are zeroed rather than stopping the timer, so
            // AutoScrollTimerSelection_Tick keeps running but scrolls by nothing.
            if (!selAreaBounds.Contains(fMouseData.MousePos)) {
                iGAutoScrollMoveDirection arrowScroll = GetAutoScrollMoveDirection(x, y, selAreaBounds, GetAutoScrollDirections(),
                  out mdt.AutoScrollDX, out mdt.AutoScrollDY);
                if (arrowScroll != iGAutoScrollMoveDirection.None) {
                    // The timer starts only once per drag. Later moves only change
                    // mdt.AutoScrollDX and AutoScrollDY, which each tick reads.
                    if (fAutoScrollTimer == null)
                        StartPressedSelectionAutoScroll();
                }
            }
            else {
                mdt.AutoScrollDX = 0;
                mdt.AutoScrollDY = 0;
            }

            if (mdt.EndRowIndex != endRowIndex || mdt.EndColOrder != endColOrder) {
                mdt.EndRowIndex = endRowIndex;
                mdt.EndColOrder = endColOrder;
                // Without merged cells, the union of the start and end rectangles covers
                // everything that changed. Merged cells can reach past those rectangles, so the
                // whole control is invalidated.
                if (fMergedCellCountAll == 0) {
                    // The old mdt.EndBounds is the baseline for the delta, which is why EndBounds
                    // is overwritten only after this call.
                    MousePressed_InvalidateSelectionDelta(mdt.EndBounds, endBounds);
                }
                else
                    Invalidate();
                DoDragSelectRangeChange();
                // If a DragSelectRangeChange handler emptied fMouseData, the method returns
                // without storing the new end bounds.
                if (fMouseData.IsEmpty)
                    return;
            }
            // This is stored even when the end cell is the same, because the cell's on-screen
            // bounds change after scrolling; MousePressedSelectionOnScroll calls this method for
            // that case.
            mdt.EndBounds = endBounds;
        }

        /// <summary>
        /// Ends a drag selection. The range from the pressed cell to mdt's end cell is committed
        /// only if the caller passes apply and the DragSelectEnd handler leaves DoDefault true. In
        /// MultiExtended mode without Ctrl the existing selection is cleared first, so Ctrl adds
        /// the range to it. The dragged region is then repainted and fMouseData is reset.
        /// </summary>
        private void StopMousePressedSelection(
          bool apply) {
            // This is cleared first, so it is reset even when a handler later empties fMouseData
            // and the method returns early.
            fBeginSelectWithShiftCell = iGCellNavigator.Empty;
            iGSelectCellsData mdt = (iGSelectCellsData) fMouseData.Tag;
            // DoDragSelectEnd is always called, so DragSelectEnd is raised even when apply is
            // already false; &= keeps false if either side is false.
            apply &= DoDragSelectEnd();
            if (fMouseData.IsEmpty)
                return;
            if (apply) {
                if (SelectionMode == iGSelectionMode.MultiExtended) {
                    if ((ModifierKeys & Keys.Control) != Keys.Control) {
                        DeselectAll(true, false, false);
                    }
                }
                // The stored positions are column orders, so fColIdxFromOrd converts both corners
                // to column indexes before SelectRange.
                SelectRange(
                  new iGCellNavigator((int) fMouseData.RowIndex, fColIdxFromOrd[(int) fMouseData.ColOrder]),
                  new iGCellNavigator((int) mdt.EndRowIndex, fColIdxFromOrd[(int) mdt.EndColOrder]), true);
                DoSelectionChanged();
                if (fMouseData.IsEmpty)
                    return;
            }
            // The region is repainted whether or not the range was applied, so cells drawn during
            // the drag show the final selection state.
            if (fMergedCellCountAll == 0)
                MousePressed_InvalidateSelection();
            else
                Invalidate();
            // Resetting fMouseData drops the iGSelectCellsData held in its Tag, so
            // IsMousePressedSelection no longer sees a drag.
            fMouseData = iGMouseEventsData.Empty;
        }

        /// <summary>
        /// Picks the first or the last visible scrollable row, depending on which side of the last
        /// row's top y lies. A y above the cells area (for example negative) gives the first row; a
        /// y at or below endRowY gives the last row.
        /// </summary>
        private void GetStartOrEndVisibleScrollableRow(
          int y, // can be negative
          out int rowIndex, out int rowY, out int rowHeight) {
            int startRowIndex, startRowY, startRowHeight;
            int endRowIndex, endRowY, endRowHeight;
            GetStartEndVisibleScrollableRow(out startRowIndex, out startRowY, out startRowHeight,
              out endRowIndex, out endRowY, out endRowHeight);
            // When y equals endRowY exactly, this is false and the end row is chosen.
            if (y < endRowY) { // not greater
              rowIndex = startRowIndex;
              rowY = startRowY;
              rowHeight = startRowHeight;
            }
            else {
              rowIndex = endRowIndex;
              rowY = endRowY;
              rowHeight = endRowHeight;
            }
        }

        /// <summary>
        /// The column version of the row lookup above. In left-to-right layout an x left of the
        /// last column's X picks the first column. In right-to-left layout the test is mirrored, so
        /// an x right of endColX picks the first column. An x equal to endColX picks the end column
        /// in both layouts.
        /// </summary>
        private void GetStartOrEndVisibleScrollableCol(
          int x, // can be negative
          out int colOrder, out int colX, out int colWidth) {
            int startColOrder, startColX, startColWidth;
            int endColOrder, endColX, endColWidth;
            GetStartEndVisibleScrollableCol(out startColOrder, out startColX, out startColWidth,
              out endColOrder, out endColX, out endColWidth);
            if (x < endColX && RightToLeft == RightToLeft.No // not greater
              || x > endColX && RightToLeft == RightToLeft.Yes) {
                colOrder = startColOrder;
                colX = startColX;
                colWidth = startColWidth;
            }
            else {
                colOrder = endColOrder;
                colX = endColX;
                colWidth = endColWidth;
            }
        }


        /// <summary>
        /// Scans from row 0 for the first row that is visible, counting frozen rows. Its Y is set
        /// to the top of the rows area (border plus header), without accounting for scrolling. If
        /// no row is visible, all three outputs stay 0.
        /// </summary>
        private void GetFirstVisibleRowIncludingFrozen(
          int borderSize, int headerSize,
          out int rowIndex, out int rowY, out int rowHeight) {
            rowIndex = 0;
            rowY = 0;
            rowHeight = 0;
            for (int i = 0; i < fRowCount; i++) {
                iGRowData rdt = GetRowDataInternal(i);
                if (IsRowVisibleInternal(rdt.Visible, rdt.VisibleParentExpanded, rdt.VisibleFiltered)) {
                    rowIndex = i;
                    rowHeight = rdt.Height;
                    rowY = borderSize + headerSize;
                    return;
                }
            }
        }

        /// <summary>
        /// Scans columns in display order for the first visible one, frozen columns included. The
        /// width includes GetGroupLevelsExtraWidth. In right-to-left layout X is measured from the
        /// right edge: with Width 500, border 1, row header 20 and width 100, colX = 500 - 1 - 20 -
        /// 100 = 379.
        /// </summary>
        private void GetFirstVisibleColIncludingFrozen(
          bool rightToLeft,
          int borderSize, int rowHdrWidth,
          out int colOrder, out int colX, out int colWidth) {
            colOrder = 0;
            colX = 0;
            colWidth = 0;
            for (int i = 0; i < fColCount; i++) {
                int c = fColIdxFromOrd[i];
                iGColData cdt = fColDatas[c];
                if (IsColVisible(cdt.Visible, cdt.ShowWhenGrouped, c)) {
                    colOrder = i;
                    colWidth = cdt.Width + GetGroupLevelsExtraWidth();
                    if (rightToLeft) {
                        colX = Width - borderSize - rowHdrWidth - colWidth;
                        return;
                    }
                    colX = borderSize + rowHdrWidth;
                    return;
                }
            }
        }

        /// <summary>
        /// Maps a point to the row and column where a drag selection ends. If the point is over no
        /// cell, it substitutes the nearest suitable visible row or column and returns false. Each
        /// axis has three cases: the drag started in a frozen row or column; it started in a
        /// scrollable one but the pointer is over the frozen band; or neither.
        /// </summary>
        private bool GetCellAtPointForMousePressedSelection(
          int x, int y,
          int startSelRowIndex, int startSelColOrder,
          out int rowIndex, out int colOrder,
          out Rectangle bounds) {
            bool complete = true;
            int rowY, rowHeight, colX, colWidth;

            int borderW = GetEffectiveBorderWidth();
            int headerH = GetHeaderAreaHeight();
            // True when y is above the bottom of the frozen rows band, that is, above border +
            // header + fFrozenRowsHeight.
            bool isInFrozenRowsArea = y < borderW + headerH + fFrozenRowsHeight;
            // A drag that starts in a frozen row may hit any row. Off a row, the fallback is the
            // first visible row if the pointer is in the frozen band, otherwise the first or last
            // scrollable row.
            if (startSelRowIndex < fFrozenRowCount) {
                if (!GetRowFromY(y, out rowIndex, out rowY, out rowHeight)) {
                    if (isInFrozenRowsArea)
                        GetFirstVisibleRowIncludingFrozen(borderW, headerH, out rowIndex, out rowY, out rowHeight);
                    else
                        GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    complete = false;
                }
            }
            else if (fFrozenRowCount > 0 && startSelRowIndex >= fFrozenRowCount && isInFrozenRowsArea) {
                if (fVScrollBar.Value == 0) {
                    if (!GetRowFromY(y, out rowIndex, out rowY, out rowHeight)) {
                        GetFirstVisibleRowIncludingFrozen(borderW, headerH, out rowIndex, out rowY, out rowHeight);
                        complete = false;
                    }
                }
                else {
                    GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    complete = false;
                }
            }
            else {
                // The ordinary case: hit-test, and if the pointer is over no row, clamp to the
                // first or last visible scrollable row.
                if (!GetRowFromY(y, out rowIndex, out rowY, out rowHeight)) {
                    GetStartOrEndVisibleScrollableRow(y, out rowIndex, out rowY, out rowHeight);
                    complete = false;
                }
            }

            int rowHdrW = fRowHeader.EffectiveWidth();

            // In row mode the column part covers the whole control width from X 0, so only the row
            // decides the end cell.
            if (fRowMode) {
                colOrder = 0;
                colX = 0;
                colWidth = Width;
            }
            else {
                bool rightToLeft = RightToLeft == RightToLeft.Yes;
                // In right-to-left layout the frozen columns sit at the right, so the band is
                // measured back from Width.
                bool isInFrozenColsArea = !rightToLeft && x < borderW + rowHdrW + fFrozenColsWidth
                    || rightToLeft && x >= Width - borderW - rowHdrW - fFrozenColsWidth;
                if (startSelColOrder < fFrozenColCount) {
                    if (!GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth)) {
                        if (isInFrozenColsArea)
                            GetFirstVisibleColIncludingFrozen(rightToLeft, borderW, rowHdrW, out colOrder, out colX, out colWidth);
                        else
                            GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        complete = false;
                    }
                }
                else if (fFrozenColCount > 1 && isInFrozenColsArea) {
                    if (fHScrollBar.Value == 0) {
                        if (!GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth)) {
                            GetFirstVisibleColIncludingFrozen(rightToLeft, borderW, rowHdrW, out colOrder, out colX, out colWidth);
                            complete = false;
                        }
                    }
                    else {
                        GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        complete = false;
                    }
                }
                else {
                    if (!GetColFromXInternal(x, 0, true, out colOrder, out colX, out colWidth)) {
                        GetStartOrEndVisibleScrollableCol(x, out colOrder, out colX, out colWidth);
                        complete = false;
                    }
                }
            }

            // Combines the chosen column's X and width with the chosen row's Y and height. When a
            // fallback was used, this is the clamped cell's rectangle, not one under the pointer.
            bounds = new Rectangle(colX, rowY, colWidth, rowHeight);
            return complete;
        }

        /// <summary>
        /// For a pressed cell in a RowText column, stretches the bounds to the full row height and
        /// moves them up by NormalCellHeight, so they cover the normal cells above. Example: Height
        /// 40, NormalCellHeight 18, bounds Y 100 gives Y 82, height 40. AboveRowText cells only
        /// take the full row height, keeping their top.
        /// </summary>
        private Rectangle MousePressedSelection_AdjustBoundsForRowTextCell(Rectangle bounds) {
            iGColDisposition colDisp = GetColDisposition(fMouseData.ColOrder);
            iGRowData rdt;
            Rectangle modBounds = bounds;
            if (colDisp == iGColDisposition.RowText) {
                rdt = GetRowDataInternal(fMouseData.RowIndex);
                modBounds.Height = rdt.Height;
                modBounds.Y -= rdt.NormalCellHeight;
            }
            else if (colDisp == iGColDisposition.AboveRowText) {
                rdt = GetRowDataInternal(fMouseData.RowIndex);
                modBounds.Height = rdt.Height;
            }
            return modBounds;
        }

        /// <summary>
        /// Returns the start cell's rectangle used for repainting during a drag. For a child row
        /// (Level &gt; 0) in the tree column, only when frozen rows exist and the row is not
        /// frozen, the width grows by fLevelIndent * Level; for example, indent 16 at level 2 adds
        /// 32. In left-to-right layout X also moves left by the group-level extra width.
        /// </summary>
        private Rectangle MousePressed_GetStartBounds() {
            if (fRowMode)
                return fMouseData.CellBounds;
            Rectangle startBounds = fMouseData.CellBounds;
            iGRowData rdt = GetRowDataInternal(fMouseData.RowIndex);
            bool isTreeCol;
            if (IsTreeColSpecified())
                isTreeCol = IsTreeCol(GetColIndex(fMouseData.ColOrder));
            else
                isTreeCol = IsFirstVisibleCol(fMouseData.ColOrder);
            if (rdt.Level > 0 && fMouseData.RowIndex >= fFrozenRowCount && fFrozenRowCount > 0 && isTreeCol) {
                if (RightToLeft == RightToLeft.Yes)
                    startBounds.Width += fLevelIndent * rdt.Level;
                else {
                    startBounds.X -= GetGroupLevelsExtraWidth();
                    startBounds.Width += fLevelIndent * rdt.Level;
                }
            }
            return startBounds;
        }

        /// <summary>
        /// Repaints the whole rectangle spanning the start cell and the current end cell.
        /// </summary>
        private void MousePressed_InvalidateSelection() {
            Rectangle invalBounds = Rectangle.Union(MousePressed_GetStartBounds(), ((iGSelectCellsData) fMouseData.Tag).EndBounds);
            Invalidate(invalBounds);
        }

        /// <summary>
        /// Repaints only the strip that differs between the old and new start-to-end rectangles.
        /// Because both share the start cell, RectanglesDifference usually returns a thin band. If
        /// nothing differs, nothing is invalidated.
        /// </summary>
        private void MousePressed_InvalidateSelectionDelta(Rectangle oldEndSelectionBounds, Rectangle newEndSelectionBounds) {
            Rectangle startBounds = MousePressed_GetStartBounds();
            Rectangle oldBounds = Rectangle.Union(startBounds, oldEndSelectionBounds);
            Rectangle newBounds = Rectangle.Union(startBounds, newEndSelectionBounds);
            Rectangle deltaBounds = RectanglesDifference(oldBounds, newBounds);
            if (!deltaBounds.IsEmpty)
                Invalidate(deltaBounds);
        }

        /// <summary>
        /// Returns the reference to the rectangle passed.
        /// Modifies the rectangle if it partially covers the frozen area.
        /// </summary>
        private Rectangle ClipFrozenArea(Rectangle cellBounds, int rowIndex, int colOrder) {
            // A row counts as scrollable at index fFrozenRowCount or above. A column counts as
            // scrollable only outside row mode, because row-mode bounds span the full width.
            return ClipFrozenArea(cellBounds, rowIndex >= fFrozenRowCount, colOrder >= fFrozenColCount && !fRowMode);
        }

        /// <summary>
        /// Calculates the difference between 2 rectangle coordinates.
        /// </summary>
        /// <returns>True if there is is difference or false otherwise.</returns>
        private bool CoordinatesDifference(
          int nearCoord1, int nearCoord2,
          int farCoord1, int farCoord2,
          out int coord, out int size) {
            // Near edges differ: the strip starts at the smaller near edge, with size equal to the
            // gap. If the far edges also differ, the size stretches to the larger far edge.
            // Example: near 10 vs 20, far 50 vs 60 gives coord 10, size 60 - 10 = 50.
            int diff = nearCoord1 - nearCoord2;
            if (diff != 0) { // X1 != X2
                if (diff > 0) { // X1 > X2
                    coord = nearCoord2;
                    size = diff;
                }
                else { // X1 < X2
                    coord = nearCoord1;
                    size = -diff;
                }
                diff = farCoord1 - farCoord2;
                if (diff != 0) { // R1 != R2
                    if (diff > 0) // R1 > R2
                        size = farCoord1 - coord;
                    else // R1 < R2
                        size = farCoord2 - coord;
                }
            }
            else {
                // Near edges are equal: the strip lies between the two far edges. Example: far 50
                // vs 70 gives coord 50, size 20. If both edges are equal, it returns false with
                // zeros.
                diff = farCoord1 - farCoord2;
                if (diff != 0) { // R1 != R2
                    if (diff > 0) { // R1 > R2
                        coord = farCoord2;
                        size = diff;
                    }
                    else { // R1 < R2
                        coord = farCoord1;
                        size = -diff;
                    }
                }
                else {
                    coord = 0;
                    size = 0;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the difference between 2 rectangles as a rectangle.
        /// </summary>
        private Rectangle RectanglesDifference(Rectangle rect1, Rectangle rect2) {
            int x, width;
            bool xChanged;
            if (!CoordinatesDifference(rect1.X, rect2.X, rect1.Right, rect2.Right,
              out x, out width)) {
                x = rect1.X;
                width = rect1.Width;
                xChanged = false;
            }
            else
                xChanged = true;
            int y, height;
            // Example: rect1 (0,0,100,50) and rect2 (0,0,100,80) match on X. Y has equal near
            // edges and far edges 50 vs 80, so the result is (0,50,100,30).
            if (!CoordinatesDifference(rect1.Y, rect2.Y, rect1.Bottom, rect2.Bottom,
              out y, out height)) {
                if (!xChanged)
                    return Rectangle.Empty;
                y = rect1.Y;
                height = rect1.Height;
            }
            else if (xChanged)
                return Rectangle.Union(rect1, rect2);
            return new Rectangle(x, y, width, height);
        }

        private void StartPressedSelectionAutoScroll() {
            StartAutoScrollTimer(new EventHandler(AutoScrollTimerSelection_Tick));
        }

        /// <summary>
        /// Stops the shared auto-scroll timer once no drag selection is in progress. Otherwise it
        /// scrolls by the deltas that ProcessSelectionMouseMovePressed last stored.
        /// </summary>
        private void AutoScrollTimerSelection_Tick(object sender, EventArgs e) {
            if (!IsMousePressedSelection()) {
                StopAutoScrollTimer();
                return;
            }
            iGSelectCellsData mdt = (iGSelectCellsData) fMouseData.Tag;
            AutoScrollScrollBars(mdt.AutoScrollDX, mdt.AutoScrollDY);
        }

        /// <summary>
        /// After a scroll, moves the stored start cell bounds by the scroll change so they still
        /// sit over the same cell. Frozen rows and frozen columns (and the horizontal axis in row
        /// mode) are not moved. Example: the vertical value going from 100 to 140 moves a
        /// scrollable start cell up by 40. Horizontal movement is reversed in right-to-left layout.
        /// </summary>
        private void MousePressedSelectionOnScroll() {
            iGSelectCellsData mdt = (iGSelectCellsData) fMouseData.Tag;
            Rectangle newCellBounds = fMouseData.CellBounds;
            if (RightToLeft == RightToLeft.Yes) {
                newCellBounds.Offset(
                  fMouseData.ColOrder >= fFrozenColCount && !fRowMode ? fHScrollBar.Value - mdt.OldHScrollValue : 0,
                  fMouseData.RowIndex >= fFrozenRowCount ? mdt.OldVScrollValue - fVScrollBar.Value : 0);
            }
            else {
                newCellBounds.Offset(
                  fMouseData.ColOrder >= fFrozenColCount && !fRowMode ? mdt.OldHScrollValue - fHScrollBar.Value : 0,
                  fMouseData.RowIndex >= fFrozenRowCount ? mdt.OldVScrollValue - fVScrollBar.Value : 0);
            }
            fMouseData.CellBounds = newCellBounds;
            // The new scroll values become the baseline for the next call, so each offset reflects
            // only the latest scroll.
            mdt.OldHScrollValue = fHScrollBar.Value;
            mdt.OldVScrollValue = fVScrollBar.Value;
            // The last known mouse position is re-processed, so the end cell and its bounds follow
            // the content that scrolled under the pointer.
            ProcessSelectionMouseMovePressed(fMouseData.MousePos.X, fMouseData.MousePos.Y);
        }

        /// <summary>
        /// Converts both corners from column order to column index with fColIdxFromOrd, subtracts
        /// one, and returns the handler's DoDefault.
        /// </summary>
        private bool DoDragSelectStart(
          int startRowIndex, int startColOrder,
          int endRowIndex, int endColOrder) {
            iGDragSelectStartEndEventArgs ea = new
              iGDragSelectStartEndEventArgs(startRowIndex,
              fColIdxFromOrd[startColOrder] - 1,
              endRowIndex,
              fColIdxFromOrd[endColOrder] - 1);
            OnDragSelectStart(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// Reports the pressed cell as the start and mdt's end cell as the end, using the same
        /// order-to-index conversion minus one as DoDragSelectStart.
        /// </summary>
        private void DoDragSelectRangeChange() {
            iGSelectCellsData mdt = fMouseData.Tag as iGSelectCellsData;
            iGDragSelectRangeChangeEventArgs ea = new iGDragSelectRangeChangeEventArgs(
              fMouseData.RowIndex, fColIdxFromOrd[fMouseData.ColOrder] - 1,
              mdt.EndRowIndex, fColIdxFromOrd[mdt.EndColOrder] - 1
              );
            OnDragSelectRangeChange(ea);
        }

        /// <summary>
        /// Its return value is ANDed into apply in StopMousePressedSelection, so a handler setting
        /// DoDefault to false stops the range from being committed.
        /// </summary>
        private bool DoDragSelectEnd() {
            iGSelectCellsData mdt = fMouseData.Tag as iGSelectCellsData;
            iGDragSelectStartEndEventArgs ea = new iGDragSelectStartEndEventArgs(
              fMouseData.RowIndex, fColIdxFromOrd[fMouseData.ColOrder] - 1,
              mdt.EndRowIndex, fColIdxFromOrd[mdt.EndColOrder] - 1
              );
            OnDragSelectEnd(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// Raises cell leave, then clears the grid tooltip so it does not linger after the pointer
        /// leaves the cell.
        /// </summary>
        private void DoCellMouseLeaveWrapper() {
            DoCellMouseLeave();
            GridToolTipClear();
        }

        /// <summary>
        /// Uses the cell still in fMouseData, so it must be called before fMouseData is replaced
        /// with the new cell.
        /// </summary>
        private void DoCellMouseLeave() {
            iGCellMouseEnterLeaveEventArgs ea = new iGCellMouseEnterLeaveEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1, fMouseData.CellBounds);
            OnCellMouseLeave(ea);
            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        /// <summary>
        /// Called after fMouseData already holds the new cell, and then repaints that cell if its
        /// hot state needs it.
        /// </summary>
        private void DoCellMouseEnter() {
            iGCellMouseEnterLeaveEventArgs ea = new iGCellMouseEnterLeaveEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1, fMouseData.CellBounds);
            OnCellMouseEnter(ea);
            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        private void DoCellMouseMove(
          MouseButtons button) {
            iGCellMouseMoveEventArgs ea = new iGCellMouseMoveEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1, button,
              fMouseData.CellBounds, fMouseData.MousePos, fMouseData.ElemControl
              );
            OnCellMouseMove(ea);
        }

        /// <summary>
        /// The returned DoDefault decides in ProcessCellsMouseDown whether selection, tree toggling
        /// and editing run at all.
        /// </summary>
        private bool DoCellMouseDown(
          MouseButtons buttons,
          Keys modifierKeys) {
            iGCellMouseDownEventArgs ea = new iGCellMouseDownEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1, buttons, fMouseData.CellBounds,
              fMouseData.MousePos,
              modifierKeys, fMouseData.ElemControl
              );
            OnCellMouseDown(ea);
            return ea.DoDefault;
        }

        private bool DoCellMouseUp(
          MouseButtons button,
          Keys modifierKeys) {
            iGCellMouseUpEventArgs ea = new iGCellMouseUpEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1, button, fMouseData.CellBounds,
              fMouseData.MousePos,
              modifierKeys, fMouseData.ElemControl
              );
            OnCellMouseUp(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// elemControl is passed separately because ProcessCellsMouseUp changes it to None when the
        /// release element differs from the pressed one.
        /// </summary>
        private bool DoCellClick(
          Keys modifierKeys, iGElemControl elemControl) {
            iGCellClickEventArgs ea = new iGCellClickEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1,
              fMouseData.CellBounds, modifierKeys, elemControl);
            OnCellClick(ea);
            return ea.DoDefault;
        }

        private bool DoCellDoubleClick() {
            iGCellDoubleClickEventArgs ea = new iGCellDoubleClickEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1,
              fMouseData.CellBounds, fMouseData.ElemControl);
            OnCellDoubleClick(ea);
            return ea.DoDefault;
        }

        private void DoCellEllipsisButtonClick() {
            OnCellEllipsisButtonClick(new iGEllipsisButtonClickEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1));
        }

        private void DoStartDragCell(
          Keys modifierKeys) {
            iGStartDragCellEventArgs ea = new iGStartDragCellEventArgs(fMouseData.RowIndex,
              fColIdxFromOrd[fMouseData.ColOrder] - 1, fMouseData.MouseButton,
              fMouseData.MousePos, modifierKeys);
            OnStartDragCell(ea);
        }

        /// <summary>
        /// Determines whether the specified coordinates are over the iGridCells area.
        /// </summary>
        /// <param name="x">The x-coordinate of the location to test.</param>
        /// <param name="y">The y-coordinate of the location to test.</param>
        /// <returns>True if the location is within the iGCellsArea and false otherwise.</returns>
        public bool IsPointOverCellsArea(int x, int y) {
            return GetCellsAreaBoundsNoRowHdr().Contains(x, y);
        }

        /// <summary>
        /// Tracks hovering over cells. On entering a new cell it raises leave for the old cell and
        /// enter for the new one and sets up the tooltip. Within the same cell it only reacts when
        /// the element under the pointer changes. Each move replaces fMouseData and raises
        /// CellMouseMove.
        /// </summary>
        private void ProcessCellsMouseMove(int x, int y, MouseButtons button) {
            if (!RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea.Cells))
                return;
            int rowIndex, colOrder;
            Rectangle bounds;
            if (GetCellFromPointInternal(x, y, false, out rowIndex, out colOrder, out bounds)) {
                int colIndex = GetColIndex(colOrder);
                int elemX = bounds.X;
                int elemY = bounds.Y;
                int elemW = bounds.Width;
                int elemH = bounds.Height;
                bool rightToLeft = RightToLeft == RightToLeft.Yes;
                // Grid lines are taken out of the width and height before the element hit test;
                // elemY is not passed by reference.
                ExcludeGridLinesFromCellBounds(rowIndex, colOrder, rightToLeft, ref elemX, ref elemW, ref elemH);
                Rectangle elemBounds;
                iGElemControl elemControl = GetElemControlUnderMouse(iGGridSection.Cells, rowIndex, colIndex,
                    x, y, elemX, elemY, elemW, elemH, rightToLeft, false, out elemBounds);
                // The new data is marked Hot unless a drop-down is active, in which case it is
                // Normal.
                iGMouseEventsData mouseData = new iGMouseEventsData(x, y, button, iGMouseArea.Cells,
                  rowIndex, 1, colOrder, 1, (IsAnyDropDownActive() ? iGControlState.Normal : iGControlState.Hot),
                  bounds, false, -1, elemControl, elemBounds, null);
                // The cell counts as changed when there was no mouse data, the previous area was
                // not the cells area, or the row or column differs.
                if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.Cells
                  || fMouseData.RowIndex != rowIndex || fMouseData.ColOrder != colOrder) {
                    if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells) {
                        DoCellMouseLeaveWrapper();
                        if (fMouseData.IsEmpty)
                            return;
                    }
                    fMouseData = mouseData;
                    DoCellMouseEnter();
                    if (fMouseData.IsEmpty) return;
                    GridToolTipInitFromMouseData();
                    if (elemControl != iGElemControl.None) {
                        GridToolTipAdjustForElemControl(rowIndex, colIndex, false, elemControl);
                        // The cell is repainted so the element under the pointer can be drawn in
                        // its hot state.
                        Invalidate(bounds);
                    }
                }
                else {
                    // Same cell, different element: switch the tooltip to the element's text. When
                    // leaving an element, go back to the cell tooltip if it was different.
                    if (elemControl != fMouseData.ElemControl) {
                        if (elemControl != iGElemControl.None)
                            GridToolTipAdjustForElemControl(rowIndex, colIndex, false, elemControl);
                        else if (fToolTipForCellControlDiffers)
                            GridToolTipSetTo(fToolTipTextForCell, fToolTipAutoPopDelay);
                        Invalidate(bounds);
                    }
                    fMouseData = mouseData;
                }
                DoCellMouseMove(button);
                if (fMouseData.IsEmpty) return;
            }
            else {
                // The pointer is over the cells area but on no cell, so any cell it was on gets a
                // leave event before the mouse data is cleared.
                if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells) {
                    DoCellMouseLeaveWrapper();
                    if (fMouseData.IsEmpty)
                        return;
                }
                fMouseData = iGMouseEventsData.Empty;
            }
        }

        /// <summary>
        /// Works on the cell that fMouseData holds from the preceding hover move. It records the
        /// press position and whether the press hit the current cell, which ProcessCellsMouseUp
        /// later uses to allow editing and ellipsis clicks.
        /// </summary>
        private void ProcessCellsMouseDown(int x, int y, MouseButtons button) {
            fMouseData.MousePos = new Point(x, y);
            fMouseData.MouseDownMousePos = fMouseData.MousePos;
            fMouseData.MouseDownOnTheCurCell = fCurCell.RowIndex == fMouseData.RowIndex
              && fCurCell.ColIndex == fColIdxFromOrd[fMouseData.ColOrder];
            fMouseData.State = iGControlState.Pressed;
            fMouseData.MouseButton = button;
            // Cleared on every press, so StartDragCell fires at most once per press in
            // ProcessCellsMouseMovePressed.
            fStartDragCellWasRaised = false;
            InvalidateMouseDataCellOnPressChangedIfRequired();
            Keys modifKeys = ModifierKeys;
            // A CellMouseDown handler that sets DoDefault to false stops all built-in press
            // handling.
            if (!DoCellMouseDown(button, modifKeys)) return;
            if (fMouseData.IsEmpty) return;
            if (button == MouseButtons.Left) {
                iGRowData rdt = GetRowDataInternal(fMouseData.RowIndex);
                bool overTreeButt = false;
                // The tree-button hit test runs only when the row's button is visible; otherwise
                // the press goes straight to selection.
                if (rdt.TreeButton == iGTreeButtonState.Visible) {
                    Rectangle treeButtonRect;
                    overTreeButt = IsPointOverTreeButton(x, y, fMouseData.RowIndex, fMouseData.ColOrder,
                      rdt.Type, rdt.Level,
                      fMouseData.CellBounds.X, fMouseData.CellBounds.Y,
                      fMouseData.CellBounds.Width, fMouseData.CellBounds.Height, out treeButtonRect);
                }
                if (overTreeButt) {
                    int rowIndex = fMouseData.RowIndex;
                    // DoBeforeRowStateChanged can veto the toggle. The row index is copied first
                    // and checked against fRowCount, in case a handler removed rows.
                    if (DoBeforeRowStateChanged(fMouseData.RowIndex, rdt.Expanded)) {
                        if (rowIndex >= fRowCount) return;
                        ExpandCollapseRow(rowIndex, rdt, !rdt.Expanded);
                        DoAfterRowStateChanged(rowIndex, !rdt.Expanded);
                    }
                }
                else if (ChangeSelectionAndCurCellOnMouseDownInCell(modifKeys)) {
                    if (fMouseData.IsEmpty) return;
                    if (fMouseData.ElemControl == iGElemControl.ComboButton) {
                        StartEditCellOnMouseDown(ModifierKeys, GetRequestEditDoDefault(rdt.Type));
                        if (fMouseData.IsEmpty) return;
                    }
                }
            }
        }

        /// <summary>
        /// For the left button, any running mouse action (such as a drag selection) is stopped
        /// first; if one was stopped, the release is fully handled.
        /// </summary>
        private void ProcessCellsMouseUp(int x, int y, MouseButtons button) {
            if (button == MouseButtons.Left) {
                if (StopAnyMouseAction(true)) return;
            }
            Keys modifKeys = ModifierKeys;
            int colIndex = GetColIndex(fMouseData.ColOrder);
            bool doDefault = DoCellMouseUp(button, modifKeys);
            if (fMouseData.IsEmpty) return;
            // Worked out before ChangeSelectionOnCellMouseUp can change the selection. It is true
            // only when this cell is selected and it is the only selected row (row mode) or the
            // only selected cell.
            bool isOnlySelCell = true;
            if (!GetItemSelectedInternal(fMouseData.RowIndex, colIndex))
                isOnlySelCell = false;
            else if (fRowMode) {
                if (fSelectedRows.Count != 1)
                    isOnlySelCell = false;
            }
            else {
                if (fSelectedCells.Count != 1)
                    isOnlySelCell = false;
            }

            if (doDefault)
                ChangeSelectionOnCellMouseUp();
            if (fMouseData.IsEmpty) return;

            // A click needs the left button both pressed and released, with the release still
            // inside the pressed cell's bounds.
            if (fMouseData.State == iGControlState.Pressed && button == MouseButtons.Left
              && fMouseData.MouseButton == MouseButtons.Left
              && fMouseData.CellBounds.Contains(x, y)) {
                Rectangle elemBounds;
                iGElemControl elemControl = GetElemControlUnderMouse(iGGridSection.Cells, fMouseData.RowIndex,
                  fColIdxFromOrd[fMouseData.ColOrder],
                  x, y, fMouseData.CellBounds.X, fMouseData.CellBounds.Y,
                  fMouseData.CellBounds.Width, fMouseData.CellBounds.Height,
                  RightToLeft == RightToLeft.Yes, false, out elemBounds);
                // An element only receives the click if the same element was under both the press
                // and the release; otherwise the click goes to the cell with None.
                if (elemControl != fMouseData.ElemControl)
                    elemControl = iGElemControl.None;
                if (DoCellClick(modifKeys, elemControl)) {
                    if (fMouseData.IsEmpty) return;
                    iGRowData rdt = GetRowDataInternal(fMouseData.RowIndex);
                    iGCellStyle cellStyle = GetCellDataInternal(fMouseData.RowIndex, colIndex).Style;
                    iGCellStyle rowCellStyle = rdt.CellStyle;
                    iGCellStyle colCellStyle = fColDatas[colIndex].CellStyle;
                    bool singleClickEdit = GetPropFromStyles_SingleClickEdit(cellStyle, rowCellStyle, colCellStyle);
                    // Read-only or disabled cells never start editing or raise the ellipsis click.
                    if (!IsCellReadOnlyOrDisabled(cellStyle, rowCellStyle, colCellStyle)) {
                        if (elemControl == iGElemControl.EllipsisButton) {
                            // The ellipsis click is raised when single-click editing is on, when
                            // the press began on the current cell, or when controls are shown in
                            // all cells.
                            if (singleClickEdit || fMouseData.MouseDownOnTheCurCell || fShowControlsInAllCells)
                                DoCellEllipsisButtonClick();
                        }
                        else {
                            // Editing is only requested on the current cell and not when the click
                            // serves selection. Because && binds tighter than ||, the excluded
                            // cases are all of MultiSimple, and MultiExtended when a modifier is
                            // held or this cell is not the only one selected.
                            if (!fCurCell.IsEmpty && fCurCell.RowIndex == fMouseData.RowIndex
                              && fCurCell.ColIndex == colIndex
                              && !(fSelectionMode == iGSelectionMode.MultiSimple
                              || fSelectionMode == iGSelectionMode.MultiExtended
                              && (modifKeys != Keys.None || !isOnlySelCell))) {
                                iGCellDrawType cellBackCheck = GetPropFromStyles_DrawType(cellStyle, rowCellStyle, colCellStyle);
                                // Editing also needs single-click editing or a press that began on
                                // the current cell, and the pressed element must be the checkbox
                                // of a Check cell or no element at all.
                                if ((singleClickEdit || fMouseData.MouseDownOnTheCurCell)
                                  && (cellBackCheck == iGCellDrawType.Check && fMouseData.ElemControl == iGElemControl.CheckBox
                                  || fMouseData.ElemControl == iGElemControl.None))
                                    RequestEditCellInternal(fMouseData.RowIndex, colIndex, '\0',
                                      fMouseData.ElemControl == iGElemControl.ComboButton,
                                      GetRequestEditDoDefault(rdt.Type));
                            }
                        }
                    }
                    if (fMouseData.IsEmpty) return;
                }
            }

            // Clears the pressed state and reruns hover processing, so the hot state and tooltip
            // match where the pointer now is.
            fMouseData.State = iGControlState.Normal;
            fMouseData.MouseButton = MouseButtons.None;
            InvalidateMouseDataCellOnPressChangedIfRequired();
            ProcessMouseMove();
        }

        /// <summary>
        /// With the left button held in Selection mode, a multi-select mode and a selectable start
        /// cell, a drag selection starts once the end cell differs from the pressed one or lies
        /// off-cell. In row mode only a row change counts. If StartMousePressedSelection returns
        /// true nothing else runs; otherwise drag detection and CellMouseMove follow.
        /// </summary>
        private void ProcessCellsMouseMovePressed(int x, int y, MouseButtons button) {
            bool selMode = fSelectionMode == iGSelectionMode.MultiExtended
              || fSelectionMode == iGSelectionMode.MultiSimple;
            bool selectable;
            if (fRowMode)
                selectable = CanSelectRow(fMouseData.RowIndex, false);
            else
                selectable = CanSelectCell(fMouseData.RowIndex, fMouseData.ColOrder, false);
            if (fMouseData.MouseButton == MouseButtons.Left
              && fPressedMouseMoveMode == iGPressedMouseMoveMode.Selection
              && selMode && selectable) {
                int endRowIndex;
                int endColOrder;
                Rectangle endBounds;
                bool complete = GetCellAtPointForMousePressedSelection(x, y,
                  fMouseData.RowIndex, fMouseData.ColOrder,
                  out endRowIndex, out endColOrder, out endBounds);
                if (!complete || endRowIndex != fMouseData.RowIndex
                  || !fRowMode && endColOrder != fMouseData.ColOrder) {
                    if (StartMousePressedSelection(x, y, fMouseData.RowIndex,
                      fMouseData.ColOrder,
                      MousePressedSelection_AdjustBoundsForRowTextCell(fMouseData.CellBounds),
                      endRowIndex, endColOrder, endBounds, button))
                        return;
                }
            }
            if (fMouseData.IsEmpty) return;
            // StartDragCell fires once per press, when either axis has moved at least
            // fStartDragCellDelta. Example: delta 4, press at (10,10), pointer at (13,14): the Y
            // difference is 4, so it fires.
            if (!fStartDragCellWasRaised
              && (Math.Abs(fMouseData.MouseDownMousePos.X - x) >= fStartDragCellDelta
              || Math.Abs(fMouseData.MouseDownMousePos.Y - y) >= fStartDragCellDelta)) {
                fStartDragCellWasRaised = true;
                DoStartDragCell(ModifierKeys);
            }
            if (fMouseData.IsEmpty) return;
            fMouseData.MousePos = new Point(x, y);
            DoCellMouseMove(button);
        }

        /// <summary>
        /// When the handler allows, a double-click on a row with a visible tree button toggles the
        /// row, unless the pointer is over the button itself; a press on the button is already
        /// handled in ProcessCellsMouseDown. DoBeforeRowStateChanged can still veto.
        /// </summary>
        private void ProcessCellsDoubleClick() {
            if (DoCellDoubleClick()) {
                if (fMouseData.IsEmpty) return;
                iGRowData rdt = GetRowDataInternal(fMouseData.RowIndex);
                Rectangle treeButtonRect;
                if (rdt.TreeButton == iGTreeButtonState.Visible
                  && !IsPointOverTreeButton(fMouseData.MousePos.X, fMouseData.MousePos.Y, fMouseData.RowIndex,
                    fMouseData.ColOrder, rdt.Type, rdt.Level, fMouseData.CellBounds.X, fMouseData.CellBounds.Y,
                    fMouseData.CellBounds.Width, fMouseData.CellBounds.Height, out treeButtonRect)
                  && DoBeforeRowStateChanged(fMouseData.RowIndex, rdt.Expanded)
                  ) {
                    if (fMouseData.IsEmpty) return;
                    int rowIndex = fMouseData.RowIndex;
                    ExpandCollapseRow(rowIndex, rdt, !rdt.Expanded);
                    DoAfterRowStateChanged(rowIndex, !rdt.Expanded);
                }
            }
        }

        #region Mouse Events

        /// <summary>
        /// <para>Raises the <see cref="DragSelectStart"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGDragSelectStartEndEventArgs"/> that contains the event data.</param>
        protected virtual void OnDragSelectStart(iGDragSelectStartEndEventArgs e) {
            // DoDragSelectStart returns e.DoDefault after this call, so a handler's change to it
            // reaches the caller.
            if (DragSelectStart != null) DragSelectStart(this, e);
        }

        /// <summary>
        /// <para>Raises the <see cref="DragSelectRangeChange"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGDragSelectRangeChangeEventArgs"/> that contains the event data.</param>
        protected virtual void OnDragSelectRangeChange(iGDragSelectRangeChangeEventArgs e) {
            if (DragSelectRangeChange != null) DragSelectRangeChange(this, e);
        }

        /// <summary>
        /// <para>Raises the <see cref="DragSelectEnd"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGDragSelectStartEndEventArgs"/> that contains the event data.</param>
        protected virtual void OnDragSelectEnd(iGDragSelectStartEndEventArgs e) {
            // The DoDefault value a handler leaves here becomes part of apply in
            // StopMousePressedSelection.
            if (DragSelectEnd != null) DragSelectEnd(this, e);
        }

        /// <summary>
        /// <para>Raises the <see cref="CellDoubleClick"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGCellDoubleClickEventArgs"/> that contains the event data.</param>
        protected virtual void OnCellDoubleClick(iGCellDoubleClickEventArgs e) {
            // If a handler sets DoDefault to false, ProcessCellsDoubleClick skips the expand or
            // collapse.
            if (CellDoubleClick != null) CellDoubleClick(this, e);
        }

        /// <summary>
        /// <para>Raises the <see cref="CellMouseDown"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGCellMouseDownEventArgs"/> that contains the event data.</param>
        protected virtual void OnCellMouseDown(iGCellMouseDownEventArgs e) {
            // If a handler sets DoDefault to false, ProcessCellsMouseDown stops before tree
            // toggling, selection and editing.
            if (CellMouseDown != null) CellMouseDown(this, e);
        }

        /// <summary>
        /// <para>Raises the <see cref="CellMouseUp"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGCellMouseUpEventArgs"/> that contains the event data.</param>
        protected virtual void OnCellMouseUp(iGCellMouseUpEventArgs e) {
            // If a handler sets DoDefault to false, ProcessCellsMouseUp skips
            // ChangeSelectionOnCellMouseUp but still checks for a click.
            if (CellMouseUp != null) CellMouseUp(this, e);
        }

        /// <summary>
        /// <para>Raises the <see cref="CellMouseEnter"/> event.</para>
        /// </summary>
        /// <param name="e">A <see cref="iGCellMouseEnterLeaveEventArgs"/> that contains the event data.</param>
        protected virtual void OnCellMouseEnter(iGCellMouseEnterLeaveEventArgs e) {
            // Raised from DoCellMouseEnter each time hovering moves into a different cell, after
            // fMouseData holds that cell.
            if (CellMouseEnter != null) CellMouseEnter(this, e);
        }

        #endregion
    }
    #endregion // iGrid Class
}
