/*
 * Raises the grid's cell and column-header events and implements interactive column resizing plus
 * auto-scrolling while a header is dragged. Private Do* helpers build event arguments from the
 * shared fMouseData, pass each column index as the internal index minus one, and return DoDefault
 * for events a handler can veto. Resizing goes through ProcessHeaderMouseMoveColResize on every
 * mouse move. The first move runs BeginColResize, which stores an iGColResizeData in
 * fMouseData.Tag. Each move then either applies widths at once through SetColWidths or only
 * redraws a vertical line, depending on fImmediateColResizing. DoStopHeaderActionColResize ends
 * the resize, applying or dropping a previewed width, and fires ColWidthEndChange; after raising
 * start and changing events the code checks fMouseData.IsEmpty and stops if it is empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize, System.ComponentModel.ICustomTypeDescriptor
    {
        /// <summary>
        /// Each On* method raises its event only when a handler is attached; because most are
        /// virtual, a derived grid can override them to run code before or instead of the handlers.
        /// </summary>
        protected virtual void OnCellMouseLeave(iGCellMouseEnterLeaveEventArgs e)
        {
            if (CellMouseLeave != null)
                CellMouseLeave(this, e);
        }

        protected virtual void OnCellMouseMove(iGCellMouseMoveEventArgs e)
        {
            if (CellMouseMove != null)
                CellMouseMove(this, e);
        }

        protected virtual void OnCellClick(iGCellClickEventArgs e)
        {
            if (CellClick != null)
                CellClick(this, e);
        }

        protected virtual void OnCellEllipsisButtonClick(iGEllipsisButtonClickEventArgs e)
        {
            if (CellEllipsisButtonClick != null)
                CellEllipsisButtonClick(this, e);
        }

        protected virtual void OnStartDragCell(iGStartDragCellEventArgs e)
        {
            if (StartDragCell != null)
                StartDragCell(this, e);
        }

        protected virtual void OnColHdrMouseEnter(iGColHdrMouseEnterLeaveEventArgs e)
        {
            if (ColHdrMouseEnter != null)
                ColHdrMouseEnter(this, e);
        }

        protected virtual void OnColHdrMouseLeave(iGColHdrMouseEnterLeaveEventArgs e)
        {
            if (ColHdrMouseLeave != null)
                ColHdrMouseLeave(this, e);
        }

        protected virtual void OnColHdrMouseMove(iGColHdrMouseMoveEventArgs e)
        {
            if (ColHdrMouseMove != null)
                ColHdrMouseMove(this, e);
        }

        protected virtual void OnColHdrClick(iGColHdrClickEventArgs e)
        {
            if (ColHdrClick != null)
                ColHdrClick(this, e);
        }

        protected virtual void OnColHdrDoubleClick(iGColHdrDoubleClickEventArgs e)
        {
            if (ColHdrDoubleClick != null)
                ColHdrDoubleClick(this, e);
        }

        protected virtual void OnColDividerDoubleClick(iGColDividerDoubleClickEventArgs e)
        {
            if (ColDividerDoubleClick != null)
                ColDividerDoubleClick(this, e);
        }

        protected virtual void OnColHdrMouseDown(iGColHdrMouseDownEventArgs e)
        {
            if (ColHdrMouseDown != null)
                ColHdrMouseDown(this, e);
        }

        protected virtual void OnColHdrMouseUp(iGColHdrMouseUpEventArgs e)
        {
            if (ColHdrMouseUp != null)
                ColHdrMouseUp(this, e);
        }

        protected virtual void OnColWidthStartChange(iGColWidthEventArgs e)
        {
            if (ColWidthStartChange != null)
                ColWidthStartChange(this, e);
        }

        protected virtual void OnColWidthChanging(iGColWidthEventArgs e)
        {
            if (ColWidthChanging != null)
                ColWidthChanging(this, e);
        }

        protected virtual void OnColWidthEndChange(iGColWidthEventArgs e)
        {
            if (ColWidthEndChange != null)
                ColWidthEndChange(this, e);
        }

        protected virtual void OnColHdrEndDrag(iGColHdrEndDragEventArgs e)
        {
            if (ColHdrEndDrag != null)
                ColHdrEndDrag(this, e);
        }

        /// <summary>
        /// The Do* helper reads DoDefault back from these same arguments after this returns, so a
        /// handler can cancel the drag by clearing it.
        /// </summary>
        protected void OnColHdrStartDrag(iGColHdrStartDragEventArgs e)
        {
            if (ColHdrStartDrag != null)
                ColHdrStartDrag(this, e);
        }

        protected virtual void OnColHdrDragging(iGColHdrEndDragEventArgs e)
        {
            if (ColHdrDragging != null)
                ColHdrDragging(this, e);
        }

        protected virtual void OnColHdrXButtonClick(iGColHdrXButtonClickEventArgs e)
        {
            if (ColHdrXButtonClick != null)
                ColHdrXButtonClick(this, e);
        }

        /// <summary>
        /// Clears the hot header before raising the leave event, except while fColHdrDropDownActive
        /// is set, so the header keeps its hot state during a drop-down; the grid tooltip is
        /// cleared last.
        /// </summary>
        private void DoColHdrMouseLeaveWrapper()
        {
            if (!fColHdrDropDownActive)
                fColHdrDrawnHot = iGColHdrNavigator.Empty;

            DoColHdrMouseLeave();
            GridToolTipClear();
        }

        private void DoColHdrMouseLeave()
        {
            // Row index, header kind and bounds come from fMouseData as recorded for the header
            // being left; the column index is lowered by one before it is reported.
            OnColHdrMouseLeave(new iGColHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(), fMouseData.CellBounds));

            // The cursor is reset through SetCursor(null) before the cell is invalidated for the
            // change in hot state.
            SetCursor(null);
            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        private void DoColHdrMouseEnter()
        {
            OnColHdrMouseEnter(new iGColHdrMouseEnterLeaveEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(), fMouseData.CellBounds));

            InvalidateMouseDataCellOnHotChangedIfRequired();
        }

        private void DoColHdrMouseMove(System.Windows.Forms.MouseButtons button)
        {
            // Modifier keys are read from the live ModifierKeys at the moment the move is
            // reported.
            iGColHdrMouseMoveEventArgs ea = new iGColHdrMouseMoveEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(),
                button, fMouseData.CellBounds, fMouseData.MousePos, ModifierKeys, fMouseData.ElemControl);

            OnColHdrMouseMove(ea);
        }

        private void DoColWidthStartChange(int width)
        {
            // Width events resolve the column through GetColIndexOfMergedColHdrs with the row and
            // column order, not through the hovered-header lookup used by the mouse events.
            iGColWidthEventArgs ea = new iGColWidthEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedColHdrs(fMouseData.RowIndex, fMouseData.ColOrder) - 1, width);
            OnColWidthStartChange(ea);
        }

        private void DoColWidthEndChange(int width)
        {
            iGColWidthEventArgs ea = new iGColWidthEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedColHdrs(fMouseData.RowIndex, fMouseData.ColOrder) - 1, width);
            OnColWidthEndChange(ea);
        }

        private void DoColWidthChanging(int newWidth)
        {
            iGColWidthEventArgs ea = new iGColWidthEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedColHdrs(fMouseData.RowIndex, fMouseData.ColOrder) - 1, newWidth);
            OnColWidthChanging(ea);
        }

        /// <summary>
        /// Returns DoDefault after the handlers ran, so the caller can skip its default mouse-down
        /// handling when a handler cleared it.
        /// </summary>
        private bool DoColHdrMouseDown(System.Windows.Forms.MouseButtons button)
        {
            iGColHdrMouseDownEventArgs ea = new iGColHdrMouseDownEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(), button,
                fMouseData.CellBounds, fMouseData.MousePos, ModifierKeys, fMouseData.ElemControl);
            OnColHdrMouseDown(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// Uses the modifier keys passed in by the caller instead of reading ModifierKeys when the
        /// event is raised.
        /// </summary>
        private void DoColHdrMouseUp(Keys modifierKeys, System.Windows.Forms.MouseButtons button)
        {
            iGColHdrMouseUpEventArgs ea = new iGColHdrMouseUpEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(), button,
                fMouseData.CellBounds, fMouseData.MousePos, modifierKeys, fMouseData.ElemControl);
            OnColHdrMouseUp(ea);
        }

        /// <summary>
        /// The target order is lowered by one only for a drop among the headers; for a drop on the
        /// group box it is passed unchanged, so newOrder 3 is reported as 2 between headers but as
        /// 3 for the group box.
        /// </summary>
        private bool DoColHdrDragging(int newOrder, bool toGroupBox)
        {
            iGColHdrEndDragEventArgs ea = new iGColHdrEndDragEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedColHdrs(fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                toGroupBox ? newOrder : newOrder - 1, toGroupBox);
            OnColHdrDragging(ea);
            return ea.DoDefault;
        }

        private bool DoColHdrStartDrag()
        {
            iGColHdrStartDragEventArgs ea = new iGColHdrStartDragEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedColHdrs(fMouseData.RowIndex, fMouseData.ColOrder) - 1);
            OnColHdrStartDrag(ea);
            return ea.DoDefault;
        }

        private bool DoColHdrEndDrag(int newOrder, bool toGroupBox)
        {
            iGColHdrEndDragEventArgs ea = new iGColHdrEndDragEventArgs(fMouseData.RowIndex,
                GetColIndexOfMergedColHdrs(fMouseData.RowIndex, fMouseData.ColOrder) - 1,
                toGroupBox ? newOrder : newOrder - 1, toGroupBox);
            OnColHdrEndDrag(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// The column is found from the caller's column order through fColIdxFromOrd, and the row
        /// comes from the caller rather than from fMouseData.
        /// </summary>
        private bool DoColDividerDoubleClick(int rowIndex, int colOrder)
        {
            iGColDividerDoubleClickEventArgs ea = new iGColDividerDoubleClickEventArgs(
                rowIndex, fColIdxFromOrd[colOrder] - 1);
            OnColDividerDoubleClick(ea);
            return ea.DoDefault;
        }

        private void DoColHdrDoubleClick()
        {
            iGColHdrDoubleClickEventArgs ea = new iGColHdrDoubleClickEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(), fMouseData.CellBounds);
            OnColHdrDoubleClick(ea);
        }

        /// <summary>
        /// The element control under the mouse and the modifier keys come from the caller; the
        /// return value lets a handler cancel default click handling.
        /// </summary>
        private bool DoColHdrClick(Keys mofifierKeys, iGElemControl elemControl)
        {
            iGColHdrClickEventArgs ea = new iGColHdrClickEventArgs(fMouseData.RowIndex,
                GetColIndexOfColHdrFromMouseData() - 1, GetColHdrKindFromMouseData(),
                fMouseData.CellBounds, mofifierKeys, elemControl);
            OnColHdrClick(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// The X-button column is taken straight from fMouseData.ColOrder through fColIdxFromOrd,
        /// without the merged-header lookup.
        /// </summary>
        private bool DoColHdrXButtonClick()
        {
            iGColHdrXButtonClickEventArgs ea = new iGColHdrXButtonClickEventArgs(fMouseData.RowIndex,
                fColIdxFromOrd[fMouseData.ColOrder] - 1);
            OnColHdrXButtonClick(ea);
            return ea.DoDefault;
        }

        /// <summary>
        /// Handles one mouse move while a header divider is being dragged; x is the current mouse
        /// X, and fMouseData.MousePos.X holds the press position, so widths are always computed
        /// from the total offset since the press.
        /// </summary>
        private void ProcessHeaderMouseMoveColResize(int x)
        {
            // The first move starts the resize; BeginColResize raises ColWidthStartChange, and if
            // fMouseData is empty afterwards the resize never begins and fIsColResizing stays
            // false.
            if (!fIsColResizing)
            {
                BeginColResize();
                if (fMouseData.IsEmpty)
                    return;
                fIsColResizing = true;
            }

            bool rightToLeft = RightToLeft == System.Windows.Forms.RightToLeft.Yes;
            // The resize data is changed in a local variable and stored back into fMouseData.Tag
            // before the method returns along a normal path.
            iGColResizeData resizeData = (iGColResizeData)fMouseData.Tag;

            // horizontal scrollbar
            int delta = x - fMouseData.MousePos.X;
            int shownDelta = 0;
            // DeltaScrollPos builds up when immediate resizing made the horizontal scrollbar move
            // back; moves in the growing direction first use up that amount by shifting the press
            // position, so the width does not change. For example, with DeltaScrollPos 20 and a
            // move of 5 to the right in left-to-right layout, MousePos.X grows by 5 and
            // DeltaScrollPos drops to 15.
            if (resizeData.DeltaScrollPos > 0)
            {
                if (((x - resizeData.OldX) > 0 && !rightToLeft) ||
                    ((x - resizeData.OldX) < 0 && rightToLeft))
                {
                    delta = x - resizeData.OldX;
                    fMouseData.MousePos.X += delta;
                    delta = Math.Abs(delta);
                    resizeData.DeltaScrollPos -= delta;

                    // save values
                    resizeData.OldX = x;
                    fMouseData.Tag = resizeData;
                    return;
                }
            }

            // determine delta
            if (rightToLeft)
                delta = -delta;
            // AdjustDelta clamps the offset so the total width of the resized columns stays within
            // the min and max found in BeginColResize.
            shownDelta = AdjustDelta(delta, resizeData);
            int newWidth;
            // Immediate mode writes new widths on every move; SetColWidths starts again from the
            // widths saved at the press, so deltas do not pile up between moves.
            if (fImmediateColResizing)
            {
                // set new width
                int oldHScrollBarValue = fHScrollBar.Value;
                shownDelta = SetColWidths(fMouseData.ColOrder, resizeData.OldWidths,
                    resizeData.VisibleAllowedCount, shownDelta);
                // With fAutoResizeCols set, the auto-resize of the columns is run again after
                // every width change, before header and footer auto-heights are updated.
                if (fAutoResizeCols)
                    DoAutoResizeCols(0, fMouseData.ColOrder + fMouseData.ColCount, false, false, false);
                AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                AutoHeightFooterOnEvent(iGAutoHeightEvents.OnResizeCol, false);

                // redraw
                if (shownDelta != 0)
                    InvalidateGridAndAdjustScrollBarsIfRedraw();

                // get new width
                newWidth = GetWidthFromWidths(fMouseData.ColOrder, fMouseData.ColCount);

                // horizontal scrollbar
                int hScrollDValue = oldHScrollBarValue - fHScrollBar.Value;
                // Only a scroll-back that happens while resizing a column at or past
                // fFrozenColCount is added to DeltaScrollPos; frozen columns are left out.
                if ((hScrollDValue > 0) && (fMouseData.ColOrder >= fFrozenColCount))
                    resizeData.DeltaScrollPos += hScrollDValue;
            }
            else
            {
                // draw resize line
                // erase the old one
                DrawVResizeLine(resizeData.LastRight);

                // draw the new one
                if (rightToLeft)
                    resizeData.LastRight = fMouseData.CellBounds.Left - shownDelta;
                else
                    resizeData.LastRight = fMouseData.CellBounds.Right + shownDelta - 1;

                DrawVResizeLine(resizeData.LastRight);

                // In preview mode no column width changes yet; the reported width is the header's
                // width plus the clamped offset, and the widths are applied only in
                // DoStopHeaderActionColResize.
                newWidth = fMouseData.CellBounds.Width + shownDelta;
            }

            // Column width changing event
            if (shownDelta != 0)
            {
                // ColWidthChanging is raised only when the width really moved; if fMouseData is
                // empty afterwards the method returns without saving OldX.
                DoColWidthChanging(newWidth);
                if (fMouseData.IsEmpty)
                    return;
            }

            // save values
            resizeData.OldX = x;
            fMouseData.Tag = resizeData;
        }

        /// <summary>
        /// Prepares a resize: saves the current widths of the header's columns, raises
        /// ColWidthStartChange, works out where the divider line starts and the allowed width
        /// range, and stores it all in fMouseData.Tag.
        /// </summary>
        private void BeginColResize()
        {
            // get widths
            int[] oldWidths;
            int visibleAllowedCount;
            // The total width returned by this overload is not used here; only the saved widths
            // and the count of visible sizable columns are kept.
            GetDataForSetColWidths(fMouseData.ColOrder, fMouseData.ColCount,
                out visibleAllowedCount, out oldWidths);
            // fire the CW-start-change event
            DoColWidthStartChange(GetWidthFromWidths(fMouseData.ColOrder, fMouseData.ColCount));
            // If fMouseData is empty after the start event, nothing is stored in Tag and no line
            // is drawn.
            if (fMouseData.IsEmpty)
                return;

            // the position of the resize line
            int lineX;
            bool rightToLeft = RightToLeft == System.Windows.Forms.RightToLeft.Yes;
            if (rightToLeft)
                lineX = fMouseData.CellBounds.Left;
            else
                lineX = fMouseData.CellBounds.Right - 1;

            // bounds to determine min and max widths
            int left, width;
            // The first visible column's bounds include the extra width of the group levels, which
            // is taken out of the width used for limits; in left-to-right layout that area lies on
            // the left, so left moves right. With X 0, Width 120 and extra 30, left-to-right gives
            // left 30 and width 90, while right-to-left gives left 0 and width 90.
            if (IsFirstVisibleCol(fMouseData.ColOrder))
            {
                int extraWidth = GetGroupLevelsExtraWidth();
                left = fMouseData.CellBounds.X;
                width = fMouseData.CellBounds.Width - extraWidth;
                if (!rightToLeft)
                    left += extraWidth;
            }
            else
            {
                left = fMouseData.CellBounds.X;
                width = fMouseData.CellBounds.Width;
            }

            // min and max widths
            int min, max;
            // The limits count only visible columns and treat columns that do not allow sizing as
            // fixed at their current width.
            GetColsMinMaxWidth(fMouseData.ColOrder, fMouseData.ColCount, left, left + width,
                true, true, out min, out max);

            // save the mouse down info
            fMouseData.Tag = new iGColResizeData(oldWidths, 0, fMouseData.MousePos.X,
                lineX, visibleAllowedCount, min, max, left, width);

            // In preview mode the line is drawn at once at the current edge, so the first move's
            // erase call has a line to remove.
            if (!fImmediateColResizing)
                DrawVResizeLine(lineX);
        }

        /// <summary>
        /// Overload with an empty no-decrease range: the test colOrder &gt;= 0 &amp;&amp; colOrder
        /// &lt; 0 never holds, so the decrease count always equals the resize count.
        /// </summary>
        private int GetDataForSetColWidths(int colOrder, int colCount, out int visibleAllowResizeCount,
            out int[] oldWidths)
        {
            int unused;
            return GetDataForSetColWidths(colOrder, colCount, 0, 0, out visibleAllowResizeCount,
                out unused, out oldWidths);
        }

        private int GetDataForSetColWidths(int colOrder, int colCount, int prohibitDecreaseColOrder,
            int prohibitDecreaseColCount, out int visibleAllowResizeCount,
            out int visibleAllowDecreaseCount, out int[] oldWidths)
        {
            // oldWidths is indexed by position within the range; hidden columns keep 0 in their
            // slot. The return value is the summed width of the visible columns.
            oldWidths = new int[colCount];
            int i = 0;
            visibleAllowResizeCount = 0;
            visibleAllowDecreaseCount = 0;
            int originalWidth = 0;
            while (i < colCount)
            {
                int colIdx = fColIdxFromOrd[colOrder];
                iGColData rrCol = fColDatas[colIdx];
                if (IsColVisible(rrCol.Visible, rrCol.ShowWhenGrouped, colIdx))
                {
                    oldWidths[i] = rrCol.Width;
                    originalWidth += rrCol.Width;
                    if (rrCol.AllowSizing)
                    {
                        visibleAllowResizeCount++;
                        // A sizable column inside the no-decrease range still counts as resizable
                        // but not as decreasable.
                        if (!(colOrder >= prohibitDecreaseColOrder && colOrder < prohibitDecreaseColOrder + prohibitDecreaseColCount))
                            visibleAllowDecreaseCount++;
                    }
                }
                i++;
                colOrder++;
            }
            return originalWidth;
        }

        /// <summary>
        /// Adds one column's minimum and maximum width to the running totals. A hidden column adds
        /// nothing when checkVisible is set, and a column that does not allow sizing adds its
        /// current width to both totals when checkAllowSizing is set.
        /// </summary>
        private void GetSimpleNormalColMinMaxWidth(int colOrder, bool checkVisible, bool checkAllowSizing,
            ref int min, ref int max)
        {
            int minWidth, maxWidth;
            int colIdx = fColIdxFromOrd[colOrder];
            iGColData rrCol = fColDatas[colIdx];
            if (checkVisible && !IsColVisible(rrCol.Visible, rrCol.ShowWhenGrouped, colIdx))
                return;
            // A negative MinWidth is treated as 0.
            if (checkAllowSizing && !rrCol.AllowSizing)
                minWidth = rrCol.Width;
            else if (rrCol.MinWidth < 0)
                minWidth = 0;
            else
                minWidth = rrCol.MinWidth;
            min += minWidth;
            // A negative MaxWidth means no limit: it adds int.MaxValue minus the running total, so
            // the total becomes exactly int.MaxValue. For example, with a total of 300 it adds
            // int.MaxValue - 300. Once the total is int.MaxValue, nothing more is added, which
            // keeps the sum from overflowing.
            if (max < int.MaxValue)
            {
                if (checkAllowSizing && !rrCol.AllowSizing)
                    maxWidth = rrCol.Width;
                else if (rrCol.MaxWidth < 0)
                    maxWidth = int.MaxValue - max;
                else
                    maxWidth = rrCol.MaxWidth;
                max += maxWidth;
            }
        }

        private void GetSimpleNormalColsMinMaxWidth(int colOrder, int colCount, bool checkVisible,
            bool checkAllowSizing, ref int min, ref int max)
        {
            for (int lastColOrder = colOrder + colCount - 1; colOrder <= lastColOrder; colOrder++)
                GetSimpleNormalColMinMaxWidth(colOrder, checkVisible, checkAllowSizing, ref min, ref max);
        }

        /// <summary>
        /// Works out the allowed total width for a header's columns. An auxiliary column gets 0..0.
        /// A row-text header is widened to the whole row-text span and always checks visibility.
        /// With fAutoResizeCols set, the range is narrowed further so the columns to the right can
        /// still fit.
        /// </summary>
        private void GetColsMinMaxWidth(int colOrder, int colCount, int colLeft, int colRight,
            bool checkVisible, bool checkAllowSizing, out int min, out int max)
        {
            min = 0;
            max = 0;

            // let's see if the first col related to colorder is auxiliary or RowText
            iGColDisposition dis = GetColDisposition(colOrder);
            if (dis == iGColDisposition.Auxiliary)
                return;
            else if (dis == iGColDisposition.RowText)
            {
                // colOrder and colCount are replaced here, so the auto-resize loop below also
                // starts after the end of the row-text span.
                colOrder = fRowTextStartColNear;
                colCount = GetRowTextEndColOrder() - fRowTextStartColNear + 1;
                GetSimpleNormalColsMinMaxWidth(colOrder, colCount, true, checkAllowSizing, ref min, ref max);
            }
            else
                GetSimpleNormalColsMinMaxWidth(colOrder, colCount, checkVisible, checkAllowSizing, ref min, ref max);

            if (fAutoResizeCols)
            {
                // get min, max of right cols
                int minRight = 0;
                int maxRight = 0;
                // Sums the min and max widths of the visible columns to the right. A non-sizable
                // column adds its width to both sums; a sizable column with no positive MaxWidth
                // makes maxRight int.MaxValue.
                for (int i = colOrder + colCount; i < fColCount; i++)
                {
                    int colIdx = fColIdxFromOrd[i];
                    iGColData rrCol = fColDatas[colIdx];
                    if (!IsColVisible(rrCol.Visible, rrCol.ShowWhenGrouped, colIdx))
                        continue;
                    if (rrCol.AllowSizing)
                    {
                        if (rrCol.MinWidth > 0)
                            minRight += rrCol.MinWidth;
                        if (rrCol.MaxWidth > 0 && maxRight < int.MaxValue)
                            maxRight += rrCol.MaxWidth;
                        else
                            maxRight = int.MaxValue;
                    }
                    else
                    {
                        minRight += rrCol.Width;
                        if (maxRight < int.MaxValue)
                            maxRight += rrCol.Width;
                    }
                }

                // What max range do the right columns offer?
                int colsRight;
                // colsRight is the space from the column's left edge to the inner right edge, less
                // the border and the vertical scrollbar; in right-to-left layout it is measured
                // from colRight instead.
                if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    colsRight = colRight - GetEffectiveBorderWidth() - GetVScrollBarWidth();
                else
                    colsRight = Width - GetEffectiveBorderWidth() - GetVScrollBarWidth() - colLeft;

                // If the right columns take their maximum, this range needs at least downMax; if
                // they shrink to their minimum, it can have at most downMin. For example, with
                // colsRight 681, minRight 200 and maxRight 400, the limits become 281..481.
                int downMax = colsRight - maxRight;
                int downMin = colsRight - minRight;

                // check the sign of the downMax and downMin
                if (downMin < 0)
                    downMin = 0;
                // Negative values are set to 0; an unlimited maxRight always leads to downMax 0
                // this way.
                if (downMax < 0)
                    downMax = 0;

                // advice the limits
                if (downMax > min)
                    min = downMax;
                if (downMin < max)
                    max = downMin;
            }

            // Keeps min at or below max, so a fixed range becomes a single allowed width.
            if (min > max)
                max = min;
        }

        /// <summary>
        /// Overload with no no-decrease range: growing and shrinking use the same column count.
        /// </summary>
        private int SetColWidths(int colOrder, int[] oldWidths, int visibleAllowResizeCount, int delta)
        {
            return SetColWidths(colOrder, oldWidths, 0, 0, visibleAllowResizeCount,
                visibleAllowResizeCount, delta);
        }

        /// <summary>
        /// Spreads delta over the visible sizable columns starting at colOrder and returns the
        /// width change actually applied. The first pass starts from oldWidths; later passes pass
        /// any leftover that clamping pushed past a column's MinWidth or MaxWidth on to the other
        /// columns.
        /// </summary>
        private int SetColWidths(int colOrder, int[] oldWidths, int prohibitDecreaseColOrder, int prohibitDecreaseColCount,
            int visibleAllowResizeCount, int visibleAllowDecreaseCount, int delta)
        {
            int decreaseCoeff;
            if (delta < 0)
                decreaseCoeff = visibleAllowDecreaseCount;
            else
                decreaseCoeff = visibleAllowResizeCount;
            // With no column able to change in the requested direction, nothing is resized and 0
            // is returned.
            if (decreaseCoeff == 0)
                return 0;
            // temp is rounded down and remain is never negative. For example, delta 7 over 3
            // columns gives temp 2 and remain 1, so widths change by +3, +2, +2. Delta -7 gives
            // temp -3 and remain 2, so widths change by -1, -3, -3.
            int temp = (int)Math.Floor((double)delta / (double)decreaseCoeff);
            int remain;
            if (delta > 0)
                remain = delta % decreaseCoeff;
            else
                remain = -temp * decreaseCoeff + delta;

            int shownDelta = 0;
            bool firstRun = true;
            // At least one pass always runs. Another pass runs only while some clamping leftover
            // is still unassigned.
            while (remain != 0 || firstRun)
            {
                int colLeft = decreaseCoeff;
                // vi counts only the columns that take part, so the pass stops after decreaseCoeff
                // of them or at the last column.
                for (int i = colOrder, vi = 0; vi < decreaseCoeff && i < fColCount; i++)
                {
                    int colIdx = fColIdxFromOrd[i];
                    iGColData rrCol = fColDatas[colIdx];
                    bool allowSizing = rrCol.AllowSizing;
                    // When shrinking, columns inside the no-decrease range are skipped.
                    if (delta < 0)
                        allowSizing &= (i < prohibitDecreaseColOrder || !(i < prohibitDecreaseColOrder + prohibitDecreaseColCount));
                    if (allowSizing && IsColVisible(rrCol.Visible, rrCol.ShowWhenGrouped, colIdx))
                    {
                        int oldWidth = rrCol.Width;
                        int newWidth;
                        if (firstRun)
                            newWidth = oldWidths[i - colOrder] + temp + remain;
                        else
                            newWidth = oldWidth + remain;
                        int min = rrCol.MinWidth;
                        int max = rrCol.MaxWidth;
                        if (min < 0)
                            min = 0;
                        // Clamping keeps the excess beyond the limit in remain, so the next column
                        // takes it; a column that lands at or past a limit is not counted as
                        // having absorbed anything.
                        if (newWidth <= min)
                        {
                            remain = newWidth - min;
                            newWidth = min;
                        }
                        else if (max > 0 && newWidth >= max)
                        {
                            remain = newWidth - max;
                            newWidth = max;
                        }
                        else
                        {
                            remain = 0;
                            colLeft--;
                        }
                        // shownDelta is measured against the width the column had before this
                        // call, so it reports the real visible change and not the change from
                        // oldWidths.
                        shownDelta += (newWidth - oldWidth);
                        fColDatas[colIdx].Width = newWidth;
                        vi++;
                    }
                }
                firstRun = false;
                // If no column absorbed any change in this pass, every column is at a limit and
                // the leftover is dropped.
                if (colLeft == decreaseCoeff)
                    break;
            }
            UpdateDisplayCellValuesInGroupsVars();
            // fVisibleColsWidth is kept in step with the column widths that were changed.
            if (shownDelta != 0)
                fVisibleColsWidth += shownDelta;

            return shownDelta;
        }

        /// <summary>
        /// Sums the stored widths of the visible columns in the range; hidden columns count as
        /// zero.
        /// </summary>
        private int GetWidthFromWidths(int colOrder, int colCount)
        {
            int width = 0;
            for (int lastColOrder = colOrder + colCount - 1; lastColOrder >= colOrder; lastColOrder--)
            {
                int colIdx = fColIdxFromOrd[lastColOrder];
                iGColData colData = fColDatas[colIdx];
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIdx))
                    width += colData.Width;
            }
            return width;
        }

        /// <summary>
        /// Ends a column resize. Immediate mode has already applied the widths, so apply has no
        /// effect there. Preview mode erases the line and applies the width only when apply is
        /// true. In both modes the header bounds are refreshed and ColWidthEndChange is raised.
        /// </summary>
        private void DoStopHeaderActionColResize(bool apply)
        {
            fMouseData.State = iGControlState.Normal;
            fMouseData.MouseButton = System.Windows.Forms.MouseButtons.None;
            if (!fImmediateColResizing)
            {
                iGColResizeData rData = (iGColResizeData)fMouseData.Tag;
                // earse the resize line
                DrawVResizeLine(rData.LastRight);
                // resize (if still allowed)
                if (apply)
                {
                    // OldX is the last processed mouse X and MousePos.X is still the press
                    // position, so this is the same offset the preview used; it is clamped and
                    // applied from the saved widths.
                    int delta = rData.OldX - fMouseData.MousePos.X;
                    if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                        delta = -delta;
                    delta = AdjustDelta(delta, rData);
                    int visibleDelta = SetColWidths(fMouseData.ColOrder, rData.OldWidths,
                        rData.VisibleAllowedCount, delta);
                    // The auto-resize, header and footer auto-heights and the redraw run only when
                    // some width actually changed.
                    if (visibleDelta != 0)
                    {
                        if (fAutoResizeCols)
                            DoAutoResizeCols(0, fMouseData.ColOrder + fMouseData.ColCount, false, false, false);

                        AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnResizeCol, false);
                        AutoHeightFooterOnEvent(iGAutoHeightEvents.OnResizeCol, false);

                        InvalidateGridAndAdjustScrollBarsIfRedraw();
                    }
                }
            }

            // update cell bounds
            fMouseData.CellBounds = GetColHdrBounds(fMouseData.RowIndex, fMouseData.ColOrder);
            // The hot header's stored bounds are updated too, so they match the header's new size.
            fColHdrDrawnHot.Bounds = fMouseData.CellBounds;

            int finalWidth = GetWidthFromWidths(fMouseData.ColOrder, fMouseData.ColCount);
            // final width changing
            DoColWidthEndChange(finalWidth);

            fIsColResizing = false;
            // fIsColResizing is cleared before the saved widths are released, so the next move
            // starts a new resize.
            NullOldColWidths();
        }

        /// <summary>
        /// Clamps an offset so ColsWidth plus the offset stays within MinWidth..MaxWidth; a
        /// negative MaxWidth means no upper limit. For example, ColsWidth 100, MinWidth 40 and
        /// delta -80 give -60.
        /// </summary>
        private int AdjustDelta(int delta, iGColResizeData resizeData)
        {
            if (resizeData.ColsWidth + delta < resizeData.MinWidth)
                return resizeData.MinWidth - resizeData.ColsWidth;
            else if (resizeData.MaxWidth >= 0 && resizeData.ColsWidth + delta > resizeData.MaxWidth)
                return resizeData.MaxWidth - resizeData.ColsWidth;
            return delta;
        }

        /// <summary>
        /// Returns true when at least one visible column in the range allows sizing. With
        /// fAutoResizeCols set, it also requires that the limits from GetColsMinMaxWidth leave
        /// room, meaning min is below max.
        /// </summary>
        private bool CanResizeAtLeastOneCol(int colOrder, int colCount)
        {
            bool result = false;
            int width = 0;
            for (int lastColOrder = colOrder + colCount - 1; lastColOrder >= colOrder; lastColOrder--)
            {
                int colIdx = fColIdxFromOrd[lastColOrder];
                iGColData colData = fColDatas[colIdx];
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIdx))
                {
                    if (colData.AllowSizing)
                        result = true;
                    width += colData.Width;
                }
            }

            if ((fAutoResizeCols) & result)
            {
                result = false;
                int min, max;
                bool auxiliary;
                int colOrder2 = colOrder;
                // In right-to-left layout the left edge is taken from the last column of the
                // range.
                if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    colOrder2 += colCount - 1;
                int left = ColToX(colOrder2, false, out auxiliary);
                GetColsMinMaxWidth(colOrder, colCount, left, left + width, true, true, out min, out max);
                if (min < max)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// On each drag move it draws the dragged header at its drop position and decides whether
        /// to auto-scroll sideways. Scrolling is considered only when the mouse is outside the cell
        /// area and the dragged bitmap is not over the group box.
        /// </summary>
        private void ProcessHeaderMouseMoveColMove(int x, int y)
        {
            if (StartColMove(x, y))
            {
                // determine the allowed drop zones and draw the col move
                int newOrder, newBorderPos;
                DrawColMoveHdr(x, y, out newOrder, out newBorderPos);

                // start auto scrolling?
                iGColMoveData moveData = fMouseData.Tag as iGColMoveData;
                Rectangle cellAreaBounds = GetCellsAreaBoundsNoRowHdr();
                Rectangle rectGroupBox = GetGroupBoxBounds(RightToLeft == System.Windows.Forms.RightToLeft.Yes);
                // newBorderPos plus the height of the dragged header bitmap must reach the group
                // box bottom; only above that point is the drop treated as a group-box drop with
                // no scrolling.
                bool isAboveTheHandle = fGroupBoxVisible && newBorderPos + moveData.ColHdrBitmap.Height < rectGroupBox.Bottom;
                if (!cellAreaBounds.Contains(fMouseData.MousePos) && !isAboveTheHandle)
                {
                    int autoScrollMoveDy;
                    // A timer is started only for a left or right direction and only when none is
                    // running; the vertical amount is ignored. AutoScrollDX is updated on every
                    // move, so the running timer picks up the new speed.
                    if ((GetAutoScrollMoveDirection(x, y, cellAreaBounds, GetAutoScrollDirections(),
                        out moveData.AutoScrollDX, out autoScrollMoveDy) &
                        (iGAutoScrollMoveDirection.Left | iGAutoScrollMoveDirection.Right)) != 0
                        && fAutoScrollTimer == null)
                        StartColMoveAutoScroll();
                }
                else
                    moveData.AutoScrollDX = 0;
            }
        }

        private void StartColMoveAutoScroll()
        {
            StartAutoScrollTimer(AutoScrollTimerColMove_Tick);
        }

        /// <summary>
        /// Each tick stops the timer once the column move has ended; otherwise it scrolls sideways
        /// by the AutoScrollDX stored on the last mouse move.
        /// </summary>
        private void AutoScrollTimerColMove_Tick(object sender, EventArgs e)
        {
            if (!IsColMoving())
            {
                StopAutoScrollTimer();
                return;
            }

            iGColMoveData moveData = fMouseData.Tag as iGColMoveData;
            AutoScrollScrollBars(moveData.AutoScrollDX, 0);
        }

        /// <summary>
        /// After a scroll during a column move, it rebuilds the header bitmaps and their vertical
        /// offset and stores them in the move data held in fMouseData.Tag, so later drawing uses
        /// the new images.
        /// </summary>
        private void MouseColMoveOnScroll()
        {
            Bitmap bitmapWithBG;
            Bitmap header;
            int colHdrBitmapYDelta;
            GetColMoveDataHeaderBitmaps(out bitmapWithBG, out header, out colHdrBitmapYDelta);
            iGColMoveData moveData = (iGColMoveData)fMouseData.Tag;
            moveData.ColHdrBitmap = header;
            moveData.HeaderBitmap = bitmapWithBG;
            moveData.ColHdrBitmapYDelta = colHdrBitmapYDelta;
        }
    }
}
