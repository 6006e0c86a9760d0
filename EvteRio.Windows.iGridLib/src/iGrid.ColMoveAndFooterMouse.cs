/*
 * Runs column drag-and-drop in the header and group box, and tracks the mouse over footer cells.
 * StartColMove waits until the pointer has moved far enough, then stores an iGColMoveData in
 * fMouseData.Tag. That object holds a snapshot of the header area and a bitmap of the grabbed
 * header. On each move, DrawColMoveHdr redraws the snapshot with the floating header and a drop
 * arrow, and records the chosen target in the move data. DoStopHeaderActionColMove reads that
 * target to group, move or ungroup the columns, then disposes both bitmaps. The footer handlers
 * keep fMouseData in step with the footer element under the pointer and return early whenever an
 * event handler empties it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        //------------------------------------------------------------------------------

        private void DrawColMoveHdr(int x, int y,
                                    out int moveColHdrDrawX, out int moveColHdrDrawY)
        {
            bool rightToLeft = (RightToLeft == RightToLeft.Yes);
            // j stays 0 unless the drop point falls after the last column order, where it becomes
            // 1; later it shifts the target one order past topOrder and moves the arrow to the
            // column's far edge.
            int mouseDownOnColOrder, i, j = 0;
            // Despite its name, this first receives the width of the column found under the
            // pointer, and it is reused as a width while stepping over columns; it holds the arrow
            // icon's Y only just before drawing.
            int moveColArrowsIconY = 0;
            int topOrder = 0;
            int borderWidth;
            iGColMoveData colMoveData;
            bool canPlace;
            iGColData colData;
            bool separateCols;
            // color_deltaX holds the X of the drop boundary, which is where the arrow is centered.
            int color_deltaX = 0;
            Rectangle groupBoxBounds;
            int beginY, moveColHdrMaxY;
            int groupIndex;
            int groupColOrder;

            // The cast relies on StartColMove having stored an iGColMoveData in Tag before any
            // drag frame is drawn.
            colMoveData = (iGColMoveData)fMouseData.Tag;

            using Graphics baseGraph1 = CreateGraphics();
#pragma warning disable CA1416
            // Each frame is composed off-screen in a bitmap the size of the header snapshot, then
            // copied to the control in a single draw.
            using (
                Bitmap dstBitmap = new Bitmap(colMoveData.HeaderBitmap.Width, colMoveData.HeaderBitmap.Height, baseGraph1))
            {
                using (Graphics dstGraph = Graphics.FromImage(dstBitmap))
                {
                    borderWidth = GetEffectiveBorderWidth();
                    // The clip keeps the final copy inside the control's border, since the
                    // composed bitmap is drawn at 0,0 over the whole header width.
                    baseGraph1.SetClip(new Rectangle(borderWidth, borderWidth, Width - 2 * borderWidth, Height - 2 * borderWidth));
                    // Starting every frame from the static snapshot erases the floating header and
                    // arrows left by the previous frame.
                    dstGraph.DrawImageUnscaled(colMoveData.HeaderBitmap, 0, 0);

                    // This keeps the floating header at the same offset from the pointer as when
                    // it was grabbed: with the cell at X 100, the press at X 130 and the pointer
                    // now at 200, the header is drawn at 170.
                    moveColHdrDrawX = fMouseData.CellBounds.X + x - fMouseData.MousePos.X;

                    // If the column can be grouped and the group box is visible - draw the column header 
                    // under the mouse pointer at all times
                    if (fGroupBoxVisible && colMoveData.CanBeGrouped)
                    {
                        // Only when the column may be dropped on the group box does the header
                        // follow the pointer vertically; otherwise it stays on its row.
                        moveColHdrDrawY = fMouseData.CellBounds.Y + y - fMouseData.MousePos.Y;

                        // Can draw over header area - but not below it
                        moveColHdrMaxY = GetHeaderAreaHeight();
                        // beginY is how far the floating header's bottom would extend past the
                        // header area plus border. For example, area height 60, border 1, bitmap
                        // height 20 and Y 50 give 9, so the header moves up to 41 and ends exactly
                        // at 61.
                        beginY = moveColHdrDrawY + colMoveData.ColHdrBitmap.Height - moveColHdrMaxY - borderWidth;
                        if (beginY > 0)
                            moveColHdrDrawY -= beginY;

                        // After being pushed up, the header is clamped so its top never goes above
                        // the border.
                        if (moveColHdrDrawY < borderWidth)
                            moveColHdrDrawY = borderWidth;
                    }
                    else
                        moveColHdrDrawY = fMouseData.CellBounds.Y + colMoveData.ColHdrBitmapYDelta;

                    // The floating copy is drawn through fColMoveImageAttributes, so it can look
                    // different from the static header under it.
                    dstGraph.DrawImage(colMoveData.ColHdrBitmap,
                        new Rectangle(moveColHdrDrawX, moveColHdrDrawY,
                        colMoveData.ColHdrBitmap.Width, colMoveData.ColHdrBitmap.Height),
                        0, 0, colMoveData.ColHdrBitmap.Width, colMoveData.ColHdrBitmap.Height,
                        GraphicsUnit.Pixel, fColMoveImageAttributes);

                    // Draw hints (arrows up or arrows left/right) where you can drop the moving header

                    canPlace = false;

                    // The group box bounds are computed only when the box is visible, and the
                    // pointer counts as inside the box whenever it is above the box's bottom edge.
                    if (fGroupBoxVisible && y < (groupBoxBounds = GetGroupBoxBounds(rightToLeft)).Bottom)
                    {
                        // Drag inside group box area

                        // Get source column to compare with.
                        mouseDownOnColOrder = fColIdxFromOrd[fMouseData.ColOrder];

                        // Calculate the exact header X and group index to place the moved header.
                        // Return the group index where the header is going to be moved
                        groupIndex = GetGroupIndexToInsert(baseGraph1, x,
                            rightToLeft,
                            out color_deltaX);

                        // The decision below sets whether an arrow and a new target are computed
                        // at all; when it is false, the target is cleared.
                        if (!colMoveData.CanBeGrouped)
                        {
                            // Columns that cannot be grouped are never dropped on the group box
                            separateCols = false;
                        }
                        else if (fMouseData.ColCount > 1)
                            // Several merged columns can always be dropped
                            separateCols = true;
                        else
                        {
                            // Dropping a grouped column next to its own position changes nothing
                            if ((fLastGroupObject != null) && (fLastGroupObject.fParams[mouseDownOnColOrder].SortType != iGSortType.None) &&
                                ((fLastGroupObject.fParams[mouseDownOnColOrder].SortIndex == (groupIndex - 1)) ||
                                (fLastGroupObject.fParams[mouseDownOnColOrder].SortIndex == groupIndex)))
                            {
                                // For example, a column grouped at SortIndex 2 sits between
                                // insertion slots 2 and 3, so dropping it at either slot would
                                // leave the grouping unchanged.
                                separateCols = false;
                            }
                            else
                                separateCols = true;
                        }

                        // GetGroupIndexToInsert has already set color_deltaX to the X where the
                        // arrow should be centered for this group slot.
                        if (separateCols)
                        {
                            int groupColHdrY;

                            // Past the last group the arrow is placed under the last group column header
                            if ((fLastGroupObject != null) && (fLastGroupObject.Count > 0) && (groupIndex == fLastGroupObject.Count))
                                groupColOrder = groupIndex - 1;
                            else
                                groupColOrder = groupIndex;

                            // Vertical position of the arrow below the group column header
                            groupColHdrY = GetGroupBoxColHdrY(groupColOrder, borderWidth) +
                                           GetGroupBoxColHdrHeight();

                            // Check if dragging a header behind its old position
                            if (((fLastGroupObject != null) &&
                                (fLastGroupObject.fParams[mouseDownOnColOrder].SortType != iGSortType.None)) &&
                                ((groupIndex > fLastGroupObject.fParams[mouseDownOnColOrder].SortIndex)))
                            {
                                // Slots after the column's own group position shrink by one once
                                // it is removed: a column at SortIndex 1 dropped at slot 3 ends up
                                // at index 2.
                                groupIndex--;
                            }

                            // Same target as before - reuse the previous result
                            if ((colMoveData.MoveToGroupBox) && (colMoveData.MoveToOrderOrGroupIndex == groupIndex))
                            {
                                // Reusing the stored answer means DoColHdrDragging is raised only
                                // when the target slot changes, not on every mouse move over the
                                // same slot.
                                canPlace = colMoveData.CanPlaceTo;
                            }
                            else
                            {
                                // DoColHdrDragging reports whether the drop is allowed. Its
                                // handler may empty fMouseData, which ends the drag, and the
                                // method then returns without copying the frame to the screen.
                                canPlace = DoColHdrDragging(groupIndex, true);
                                if (fMouseData.IsEmpty)
                                    return;
                            }

                            if (canPlace)
                            {
                                // GetDpiScaledIcon loads the embedded icon and keeps the scaled
                                // copy and its DPI in the ref fields, so the icon is only rescaled
                                // when the DPI changes.
                                GetDpiScaledIcon(dstGraph, "Runtime.MoveColArrowUp.ico",
                                                 ref fMoveColArrowUpIcon, ref fMoveColArrowUpIconScaled, ref fMoveColArrowUpIconScaledDpi, 16);
                                // The up arrow is centered horizontally on color_deltaX and placed
                                // just below the group column header computed above.
                                dstGraph.DrawIconUnstretched(fMoveColArrowUpIconScaled,
                                    new Rectangle(color_deltaX -
                                      fMoveColArrowUpIconScaled.Width / 2,
                                      groupColHdrY - 1, 0, 0));
                            }

                            // The recorded target is used both by the reuse check on the next move
                            // and by DoStopHeaderActionColMove on release.
                            colMoveData.MoveToOrderOrGroupIndex = groupIndex;
                            colMoveData.MoveToGroupBox = true;
                            colMoveData.CanPlaceTo = canPlace;
                        }
                        else
                        {
                            // CanPlaceTo false with target -1 makes a release here do nothing, and
                            // it also prevents a stale target from being reused.
                            colMoveData.CanPlaceTo = false;
                            colMoveData.MoveToOrderOrGroupIndex = -1;
                        }
                    }

                    else
                    {
                        // Drag outside group box area
                        // Drag inside column header area

                        bool colFound;

                        // With no visible columns, the only target is the block's own order, and
                        // the arrow goes at the row header's inner edge: left in left-to-right
                        // layout, right in right-to-left.
                        if (fVisibleColsCount == 0)
                        {
                            // There are no visible columns

                            colFound = true;
                            topOrder = colMoveData.RealColOrder;
                            if (rightToLeft)
                                color_deltaX = Width - borderWidth - fRowHeader.EffectiveWidth();
                            else
                                color_deltaX = borderWidth + fRowHeader.EffectiveWidth();
                            // A zero width means nothing is added to color_deltaX when the arrow
                            // is positioned.
                            moveColArrowsIconY = 0;
                        }
                        else if (GetColFromXInternal(x, 0, true,
                                                      out topOrder, out color_deltaX, out moveColArrowsIconY,
                                                      1073741823, rightToLeft, out _))
                        {
                            // On success, topOrder is the order of the column under x,
                            // color_deltaX is that column's edge and moveColArrowsIconY is its
                            // width.
                            colFound = true;

                            if (rightToLeft)
                            {
                                // In right-to-left layout the column's trailing half is its left
                                // half. For a column spanning X 100 to 180 (width 80), x below 140
                                // means the drop goes after this column.
                                if (x < color_deltaX + moveColArrowsIconY / 2)
                                {
                                    // Past the last column there is no next order to step to, so j
                                    // marks the drop as after the end.
                                    if (topOrder == fColCount - 1)
                                        j = 1;
                                    else
                                        do
                                        {
                                            // Steps forward to the next visible column, whose
                                            // leading edge becomes the boundary. The loop stops at
                                            // the dragged block's first order so it never walks
                                            // into the columns being moved; hidden columns
                                            // contribute no width.
                                            topOrder++;
                                            i = fColIdxFromOrd[topOrder];
                                            colData = fColDatas[i];
                                            if (IsColVisible(
                                                colData.Visible,
                                                colData.ShowWhenGrouped,
                                                i))
                                            {
                                                moveColArrowsIconY = colData.Width;
                                                // Right-to-left columns grow leftward, so the next
                                                // column's edge lies one column width further left.
                                                color_deltaX -= moveColArrowsIconY;
                                                break;
                                            }

                                            // Don't include invisible columns
                                            moveColArrowsIconY = 0;
                                        }
                                        while (topOrder < colMoveData.RealColOrder);
                                }
                                else
                                    while (topOrder > colMoveData.RealColOrder + colMoveData.RealColCount)
                                    {
                                        // The pointer is in the leading half, so the drop goes
                                        // before topOrder. Hidden columns just before it are
                                        // skipped backward, but never into the dragged block,
                                        // which ends at RealColOrder + RealColCount.
                                        i = fColIdxFromOrd[topOrder - 1];
                                        colData = fColDatas[i];
                                        if (IsColVisible(
                                            colData.Visible,
                                            colData.ShowWhenGrouped,
                                            i))
                                            break;

                                        // Don't include invisible columns

                                        topOrder--;
                                        // Only the first backward step adds a width, because the
                                        // width is zeroed right after; hidden columns have no
                                        // on-screen width.
                                        color_deltaX += moveColArrowsIconY;
                                        moveColArrowsIconY = 0;
                                    }
                            }

                            else
                            {
                                // Left-to-right: a pointer in the column's right half means the
                                // drop goes after it, so the boundary moves to the next visible
                                // column.
                                if (x > color_deltaX + moveColArrowsIconY / 2)
                                {
                                    if (topOrder == fColCount - 1)
                                        j = 1;
                                    else
                                        do
                                        {
                                            topOrder++;
                                            // The boundary moves right by the width of the column
                                            // just passed, which is zero for hidden columns.
                                            color_deltaX += moveColArrowsIconY;
                                            i = fColIdxFromOrd[topOrder];
                                            colData = fColDatas[i];
                                            if (IsColVisible(
                                                colData.Visible,
                                                colData.ShowWhenGrouped,
                                                i))
                                            {
                                                moveColArrowsIconY = colData.Width;
                                                break;
                                            }

                                            // Don't include invisible columns
                                            moveColArrowsIconY = 0;
                                        }
                                        while (topOrder < colMoveData.RealColOrder);
                                }
                                else
                                    while (topOrder > colMoveData.RealColOrder + colMoveData.RealColCount)
                                    {
                                        // This mirrors the right-to-left backward walk, skipping
                                        // hidden columns before the target but stopping at the end
                                        // of the dragged block.
                                        i = fColIdxFromOrd[topOrder - 1];
                                        colData = fColDatas[i];
                                        if (IsColVisible(
                                            colData.Visible,
                                            colData.ShowWhenGrouped,
                                            i))
                                            break;

                                        // Don't include invisible columns

                                        topOrder--;
                                        // In left-to-right layout, stepping back over hidden
                                        // columns leaves the found column's left edge unchanged,
                                        // so only the width is cleared.
                                        moveColArrowsIconY = 0;
                                    }
                            }

                            // Skip hidden columns that cannot be separated from the target column

                            if ((topOrder > colMoveData.RealColOrder + colMoveData.RealColCount) && (j == 0))
                            {
                                // When the target lies after the dragged block, hidden columns
                                // that cannot be separated from the previous column are skipped
                                // forward, so a drop never splits merged columns. Reaching the
                                // last order sets j to mean after the end.
                                while (true)
                                {
                                    i = fColIdxFromOrd[topOrder];
                                    colData = fColDatas[i];
                                    if (IsColVisible(
                                        colData.Visible,
                                        colData.ShowWhenGrouped,
                                        i) ||
                                        CanSeparateCols(fColIdxFromOrd[topOrder - 1], i, colMoveData.Rows))
                                        break;

                                    if (topOrder == fColCount - 1)
                                    {
                                        j = 1;
                                        break;
                                    }

                                    topOrder++;
                                }
                            }

                            else if (topOrder < colMoveData.RealColOrder)
                            {
                                // When the target lies before the block, the walk moves back over
                                // hidden columns that cannot be separated from the following one;
                                // it stops at order 1.
                                for (; topOrder > 1; topOrder--)
                                {
                                    i = fColIdxFromOrd[topOrder - 1];
                                    colData = fColDatas[i];
                                    if (IsColVisible(
                                        colData.Visible,
                                        colData.ShowWhenGrouped,
                                        i) ||
                                        CanSeparateCols(i, fColIdxFromOrd[topOrder], colMoveData.Rows))
                                        break;
                                }
                            }
                        }
                        else
                            colFound = false;

                        if (colFound)
                        {
                            bool visibleColBetween;

                            // A header dragged from the group box is always treated as a real
                            // move, since returning it to the header changes grouping even at its
                            // current position.
                            if (fMouseData.HeaderGroupBox)
                                visibleColBetween = true;
                            else if ((topOrder < colMoveData.RealColOrder) ||
                                (topOrder + j > colMoveData.RealColOrder + colMoveData.RealColCount))
                                visibleColBetween = AreThereVisibleColBetween(
                                    colMoveData.RealColOrder, colMoveData.RealColCount, topOrder + j);
                            else
                                visibleColBetween = false;

                            // This converts the target into an order counted after the dragged
                            // block is removed. With block 2 to 3 (count 2), topOrder 6 and j 0,
                            // the result is 4: the block lands before the column that was at 6 and
                            // is now at 4.
                            if (topOrder >= colMoveData.RealColOrder + colMoveData.RealColCount)
                                topOrder += j - colMoveData.RealColCount;

                            // StartOrder and EndOrder come from CanMoveCols and bound the orders
                            // the block may be moved to.
                            if (visibleColBetween &&
                                (colMoveData.StartOrder <= topOrder) && (colMoveData.EndOrder >= topOrder))
                            {
                                // Same target as before - reuse the previous result
                                if ((!colMoveData.MoveToGroupBox) &&
                                    (colMoveData.MoveToOrderOrGroupIndex == topOrder))
                                {
                                    canPlace = colMoveData.CanPlaceTo;
                                }
                                else
                                {
                                    // CanPlaceColsTo is checked first, so DoColHdrDragging is
                                    // raised only for positions the grid itself allows.
                                    canPlace = CanPlaceColsTo(colMoveData.RealColOrder, topOrder, colMoveData.RealColCount, colMoveData.Rows, out _);
                                    if (canPlace)
                                    {
                                        canPlace = DoColHdrDragging(topOrder, false);
                                        if (fMouseData.IsEmpty)
                                            return;
                                    }
                                }

                                if (canPlace)
                                {
                                    GetDpiScaledIcon(dstGraph, "Runtime.MoveColArrows.ico",
                                                     ref fMoveColArrowsIcon, ref fMoveColArrowsIconScaled, ref fMoveColArrowsIconScaledDpi, 16);

                                    // The arrow moves to the correct edge of the found column.
                                    // Left-to-right adds the width only when j is 1 (its right
                                    // edge). Right-to-left adds width + 1 when j is 0, and just 1
                                    // when j is 1.
                                    if (rightToLeft)
                                        color_deltaX += (1 - j) * moveColArrowsIconY + 1;
                                    else
                                        color_deltaX += j * moveColArrowsIconY;

                                    // color_deltaX becomes the icon's left X, so the arrow is
                                    // centered on the boundary.
                                    color_deltaX -= fMoveColArrowsIconScaled.Width / 2;

                                    // For a drag from the group box, the arrow is centered half a
                                    // row-0 height above the bottom of the snapshot; otherwise it
                                    // is centered on the grabbed cell's vertical middle.
                                    if (fMouseData.HeaderGroupBox)
                                        moveColArrowsIconY = colMoveData.HeaderBitmap.Height - fHeaderRows[0].Height / 2 -
                                                              fMoveColArrowsIconScaled.Height / 2;
                                    else
                                        moveColArrowsIconY = fMouseData.CellBounds.Y + fMouseData.CellBounds.Height / 2 -
                                                              fMoveColArrowsIconScaled.Height / 2;

                                    dstGraph.DrawIcon(fMoveColArrowsIconScaled,
                                        new Rectangle(color_deltaX, moveColArrowsIconY, fMoveColArrowsIconScaled.Width, fMoveColArrowsIconScaled.Height));
                                }
                            }

                            // The target is recorded even when it cannot be used, so the reuse
                            // check skips repeating the same refusal on the next move.
                            colMoveData.CanPlaceTo = canPlace;
                            colMoveData.MoveToOrderOrGroupIndex = topOrder;
                            colMoveData.MoveToGroupBox = false;
                        }
                        else
                        {
                            colMoveData.CanPlaceTo = false;
                            colMoveData.MoveToOrderOrGroupIndex = -1;
                        }
                    }

                    // Transfer image to display
                    baseGraph1.DrawImageUnscaled(dstBitmap, 0, 0);
                }  // dstGraph
            }  // dstBitmap
#pragma warning restore CA1416
        }

        /// <summary>
        /// Returns false while no drag has started yet or when starting is refused. It returns true
        /// once fMouseData.Tag holds move data, including on later calls after the drag has begun.
        /// </summary>
        private bool StartColMove(int x, int y)
        {
            // Don't start col drag immediately. Do it if you move
            // mouse at least 5 pixels
            if (fMouseData.Tag == null)
            {
                int modX;
                int colOrder;
                int colCount;
                bool[] rows;
                string reason;

                // Only a press on a column header can start a move.
                if (!fMouseData.MouseDownOnAColHdr)
                    return false;

                // Horizontal movement must reach 5 pixels. Vertical movement of 5 pixels is also
                // enough, but only when the group box is visible, since only then can a header be
                // dragged upward.
                modX = x - fMouseData.MouseDownMousePos.X;
                if (Math.Abs(modX) < 5)
                    // Mouse offset is too small
                    if ((!fGroupBoxVisible) || (Math.Abs(y - fMouseData.MouseDownMousePos.Y) < 5))
                        return false;

                // CanMoveCols supplies the range of orders the grabbed columns may move to and the
                // rows passed on to placement checks; the move data keeps these.
                if (!CanMoveCols(fMouseData.ColOrder, fMouseData.ColCount,
                                 out int colMoveStartIndex, out int colMoveEndIndex, out bool[] colMoveRows,
                                 out _))
                    return false;

                // The DoColHdrStartDrag handler can cancel the drag.
                if (DoColHdrStartDrag() == false)
                    return false;

                // A handler may have emptied fMouseData during the start-drag event, in which case
                // there is nothing left to drag.
                if (fMouseData.IsEmpty)
                    return false;

                // This finds the whole block of merged columns around the grabbed one.
                GetMergedColHdrLeftAndRightOrder(fMouseData.ColOrder, out colOrder, out colCount);

                // Try to move all merged columns when only one of them is visible
                if (colCount > 1)
                {
                    int visibleColCount = GetVisibleColCount(colOrder, colCount);
                    // If only one column of a merged block is visible in the header, or none is
                    // when the drag comes from the group box, the whole block is moved. This
                    // happens only when CanMoveCols allows the block.
                    if ( (fMouseData.HeaderGroupBox && visibleColCount == 0) ||
                        (!fMouseData.HeaderGroupBox && visibleColCount == 1) )
                    {
                        if (CanMoveCols(colOrder,
                                        colCount,
                                        out int startIndex,
                                        out int endIndex,
                                        out rows,
                                        out reason))
                        {
                            // The block's own order and count become RealColOrder and
                            // RealColCount, which may differ from the grabbed ColOrder and
                            // ColCount.
                            fMouseData.Tag = GetColMoveData(startIndex, endIndex,
                                                              rows, colOrder, colCount);
                            return true;
                        }
                    }
                }

                // Falls back to moving just the grabbed columns with the range computed earlier.
                fMouseData.Tag = GetColMoveData(colMoveStartIndex, colMoveEndIndex,
                                                  colMoveRows, fMouseData.ColOrder, fMouseData.ColCount);
            }

            return true;
        }

        /// <summary>
        /// Checks the orders strictly between a block and a target: after the block when the target
        /// is to the right, otherwise from the target up to the block's start. For block 2 to 3,
        /// target 6 checks 4 and 5, and target 0 checks 0 and 1. An empty range returns false.
        /// </summary>
        private bool AreThereVisibleColBetween(int colOrder1, int colCount1, int colOrder2)
        {
            int index1, index2, m;

            if (colOrder2 > colOrder1)
            {
                index1 = colOrder1 + colCount1;
                index2 = colOrder2 - 1;
            }
            else
            {
                index1 = colOrder2;
                index2 = colOrder1 - 1;
            }

            for (m = index1; m <= index2; m++)
            {
                int colIndex = fColIdxFromOrd[m];
                if (IsColVisible(colIndex))
                    return true;
            }

            return false;
        }

        //------------------------------------------------------------------------------

        private bool IsColMoving()
        {
            // A column move is in progress only while the left button is pressed in the header and
            // Tag holds move data created by StartColMove.
            return ((!fMouseData.IsEmpty) && (fMouseData.State == iGControlState.Pressed) &&
                (fMouseData.MouseButton == MouseButtons.Left) &&
                (fMouseData.Area == iGMouseArea.Header) && (fMouseData.Tag is iGColMoveData));
        }

        private void DoStopHeaderActionColMove(bool apply)
        {
            // The pressed state is cleared before applying the move, so IsColMoving reports false
            // from here on.
            fMouseData.State = iGControlState.Normal;
            fMouseData.MouseButton = MouseButtons.None;
            iGColMoveData colMoveData = (iGColMoveData)fMouseData.Tag;

            // Nothing is applied if the drag was canceled or the last recorded target was not
            // placeable; the bitmaps are still disposed below.
            if (apply && colMoveData.CanPlaceTo)
            {
                // These values are read before DoColHdrEndDrag runs and are used after it returns.
                bool hdrGroupBox = fMouseData.HeaderGroupBox;
                int colOrder = fMouseData.ColOrder;
                int colCount = fMouseData.ColCount;

                // The DoColHdrEndDrag handler can reject the drop, in which case the columns stay
                // where they are.
                if (DoColHdrEndDrag(colMoveData.MoveToOrderOrGroupIndex, colMoveData.MoveToGroupBox))
                {
                    if (colMoveData.MoveToGroupBox)
                    {
                        // Grouping proceeds only if CheckUnmergeCellsSortGroup allows it for the
                        // grouping reason.
                        if (CheckUnmergeCellsSortGroup(iGUnmergeCellsRequiredReason.Grouping,
                                                       fColIdxFromOrd[colOrder] - 1))
                        {
                            // A header taken from the group box and dropped back in it only
                            // changes its position among the grouped columns.
                            if (hdrGroupBox)
                            {
                                // Dragging from group box area
                                SetGroupObjPropsFromLastGroupObj();
                                GroupObject.MoveGroupCol(fColIdxFromOrd[colOrder], colMoveData.MoveToOrderOrGroupIndex);
                            }
                            else
                            {
                                // Count the visible columns among the dragged ones
                                int visibleColCount = 0;
                                int visibleColIndex = 0;
                                // This counts the visible columns in the dragged block and
                                // remembers the first visible one's index.
                                for (int i = colOrder; i < colOrder + colCount; ++i)
                                {
                                    int colIndex = fColIdxFromOrd[i];
                                    if (IsColVisible(colIndex))
                                    {
                                        if (visibleColCount == 0 )
                                            visibleColIndex = colIndex;
                                        ++visibleColCount;
                                    }
                                }

                                SetGroupObjPropsFromLastGroupObj();
                                // If the block has one visible column that is already grouped, it
                                // is moved within the group; otherwise its visible columns are
                                // inserted as new group columns at the target index.
                                if ((visibleColCount == 1) && (fLastGroupObject != null) &&
                                    (fLastGroupObject.fParams[visibleColIndex].SortType != iGSortType.None))
                                {
                                    GroupObject.MoveGroupCol(visibleColIndex, colMoveData.MoveToOrderOrGroupIndex);
                                }
                                else
                                {
                                    GroupObject.InsertVisibleCols(colMoveData.MoveToOrderOrGroupIndex, colOrder, colCount);
                                }
                            }

                            // Regrouping applies the changed group object to the rows.
                            Group();
                        }
                    }

                    else
                    {
                        if (hdrGroupBox)
                        {
                            // Dropping a group-box header into the column header removes it from
                            // grouping and places it at the target order.
                            RemoveColFromGroupBox(colOrder, colMoveData.RealColOrder,
                                colMoveData.MoveToOrderOrGroupIndex, colMoveData.RealColCount);
                        }
                        else
                        {
                            // A plain header-to-header drag only reorders columns; the target
                            // order was already adjusted for the removed block.
                            MoveColsInternal(colMoveData.RealColOrder,
                                             colMoveData.MoveToOrderOrGroupIndex,
                                             colMoveData.RealColCount);
                        }
                    }
                }
            }

            // Both bitmaps are disposed on every exit, applied or not, so this move data cannot be
            // drawn again afterwards.
            colMoveData.ColHdrBitmap.Dispose();
            colMoveData.HeaderBitmap.Dispose();
            // Invalidate repaints the real header over the last composed drag frame.
            Invalidate();
        }

        //------------------------------------------------------------------------------

        private void RemoveColFromGroupBox(int colOrder, int srcOrder, int dstOrder, int colCount)
        {
            // The column is ungrouped by clearing the sort order at its SortIndex, then moved,
            // then the grid is regrouped. All of this is skipped if CheckUnmergeCellsSortGroup
            // refuses.
            if (CheckUnmergeCellsSortGroup(iGUnmergeCellsRequiredReason.Grouping,
                                           fColIdxFromOrd[colOrder] - 1))
            {
                SetGroupObjPropsFromLastGroupObj();
                GroupObject.SetSortOrder(GroupObject.fParams[fColIdxFromOrd[colOrder]].SortIndex, iGSortOrder.None);
                MoveColsInternal(srcOrder, dstOrder, colCount);
                Group();
            }
        }

        //------------------------------------------------------------------------------

        private void GetColMoveDataHeaderBitmaps(out Bitmap headerBitmap, out Bitmap colHdrBitmap, out int colHdrBitmapYDelta)
        {
            // Builds the two bitmaps a drag needs: a snapshot of the whole header area and the
            // grabbed header cell drawn alone. colHdrBitmapYDelta tells DrawColMoveHdr how far to
            // shift the cell bitmap vertically.
            int originalWidth, originalHeight;
            int borderWidth, hdrAreaHeight, hGridLineWidth;
            Rectangle clipRectangle;
            bool horzLinesVisible, lastFooterRow;
            IiGControlPaint edgeStyle, headerEdgeStyle;
            iGIndent indent;
            int colIndex;
            iGControlState cellState;
            int colSpan;

            colHdrBitmapYDelta = 0;

#pragma warning disable CA1416
            using (Graphics baseGraph = CreateGraphics())
            {
                borderWidth = GetEffectiveBorderWidth();
                hdrAreaHeight = GetHeaderAreaHeight();

                // The snapshot spans the full control width and the header area plus one border
                // width, matching what DrawColMoveHdr redraws each frame.
                headerBitmap = new Bitmap(Width, hdrAreaHeight + borderWidth, baseGraph);
                using (Graphics dstGraph = Graphics.FromImage(headerBitmap))
                {
                    dstGraph.Clear(BackColor);

                    // Draw the empty grid control with only header part
                    var pe = new PaintEventArgs(dstGraph, new Rectangle(0, 0, headerBitmap.Width, headerBitmap.Height));
                    // The background, header and scroll bars are drawn into the bitmap rather than
                    // on screen, giving the static backdrop that each drag frame is composed on.
                    OnPaintBackground(pe);

                    DrawHeader(dstGraph, borderWidth, borderWidth,
                               headerBitmap.Width - 2 * borderWidth,
                               new Rectangle(0, 0, headerBitmap.Width, headerBitmap.Height));
                    DrawScrollBars(dstGraph);
                } // dstGraph

                // Only the header's edge styles, indent and grid-line visibility are used below.
                GetHeaderDrawParams(true, out edgeStyle, out headerEdgeStyle, out indent, out horzLinesVisible, out lastFooterRow);

                originalWidth = fMouseData.CellBounds.Width;
                originalHeight = fMouseData.CellBounds.Height;
                clipRectangle = new Rectangle(0, 0, fMouseData.CellBounds.Width, fMouseData.CellBounds.Height);

                // The clip rectangle is where the cell is drawn inside its own bitmap, and it
                // starts as the cell's full size. When horizontal lines are hidden, it is adjusted
                // so the cell keeps a frame.
                if (!horzLinesVisible)
                {
                    if (fMouseData.HeaderGroupBox)
                    {
                        // A group-box header is drawn one pixel inside each edge, leaving room for
                        // the border drawn later.
                        clipRectangle.Inflate(-1, -1);
                    }
                    else
                    {
                        hGridLineWidth = GetHeaderHGridLineWidth(fMouseData.RowIndex, horzLinesVisible);
                        clipRectangle.Width -= GetHeaderVGridLineWidth(
                            fMouseData.ColOrder + fMouseData.ColCount - 1, horzLinesVisible);
                        clipRectangle.Height -= hGridLineWidth;
                        // The bitmap widens by one pixel and the cell shifts one pixel right,
                        // leaving a left border column.
                        originalWidth += 1;
                        clipRectangle.X += 1;

                        // When another row or the group box lies above, space for a grid line is
                        // added on top. The negative delta draws the bitmap that much higher, so
                        // the cell itself stays aligned with its row.
                        if (fGroupBoxVisible || fMouseData.RowIndex < GetHeaderLastVisibleRowIndex())
                        {
                            colHdrBitmapYDelta = -hGridLineWidth;
                            originalHeight += hGridLineWidth;
                            clipRectangle.Y += hGridLineWidth;
                        }
                    }
                }

                // Sorted hdr could be of different size!
                colHdrBitmap = new Bitmap(originalWidth, originalHeight, baseGraph);
                using (Graphics dstGraph = Graphics.FromImage(colHdrBitmap))
                {
                    colIndex = fColIdxFromOrd[fMouseData.ColOrder];
                    cellState = GetColHdrState(fMouseData.RowIndex, colIndex);
                    // fHeaderSpanMap is stored row by row, fColCount entries per header row, and
                    // indexed by column index.
                    colSpan = fHeaderSpanMap[fMouseData.RowIndex * fColCount + colIndex];

                    // The cell is drawn with no sort order, so a sorted header appears in the drag
                    // image without its sort mark.
                    DoDrawColHdr(dstGraph, edgeStyle, headerEdgeStyle,
                                 cellState,
                                 colSpan,
                                 fMouseData.RowIndex, colIndex, clipRectangle.X, clipRectangle.Y, clipRectangle.Width, clipRectangle.Height,
                                 iGSortOrder.None, -1,
                                 false, false, true, true, false, false, false);

                    // A one-pixel frame in the group-box header border color outlines the whole
                    // bitmap.
                    using (var pen = new Pen(fGroupBoxColHdrBorderColor, 1))
                    {
                        dstGraph.DrawRectangle(pen, 0, 0, originalWidth - 1, originalHeight - 1);
                    }
                } // dstGraph
            }
#pragma warning restore CA1416
        }

        //------------------------------------------------------------------------------

        private iGColMoveData GetColMoveData(int startIndex, int endIndex,
            bool[] rows, int realColOrder, int realColCount)
        {
            // Both bitmaps are created now, at drag start, from the header as it looks at that
            // moment.
            GetColMoveDataHeaderBitmaps(out Bitmap headerBitmap, out Bitmap colHdrBitmap, out int colHdrBitmapYDelta);

            // Grouping is allowed only when every grabbed column can be grouped and fStaySorted is
            // off.
            bool canBeGrouped = !ColRangeContainsNonGroupableCols(fMouseData.ColOrder, fMouseData.ColCount) && !fStaySorted;

            return new iGColMoveData(headerBitmap, colHdrBitmap, colHdrBitmapYDelta, startIndex, endIndex,
                                       rows, canBeGrouped, realColOrder, realColCount, 0);
        }

        //------------------------------------------------------------------------------

        private void GetMergedColHdrLeftAndRightOrder(int colOrder, out int boundColOrder, out int boundColCount)
        {
            // Determine mouse down top and end columns
            boundColOrder = colOrder;

            // Walks left while each column cannot be separated from its left neighbour; the walk
            // never goes below order 1.
            while (true)
            {
                if (boundColOrder <= 1)
                    break;
                if (CanSeparateCols(fColIdxFromOrd[boundColOrder], fColIdxFromOrd[boundColOrder - 1], null))
                    break;

                boundColOrder--;
            }

            int lastColOrder = colOrder;
            // Walks right while the next column cannot be separated from the current one, stopping
            // at the last order.
            for (; lastColOrder < fColCount - 1; lastColOrder++)
            {
                if (CanSeparateCols(fColIdxFromOrd[lastColOrder], fColIdxFromOrd[lastColOrder + 1], null))
                    break;
            }

            // For example, bounds found at orders 3 and 5 give a count of 3.
            boundColCount = lastColOrder - boundColOrder + 1;
        }

        private int GetVisibleColCount(int colOrder, int colCount)
        {
            int visibleColCount = 0;
            // This counts visible columns in the order range [colOrder, colOrder + colCount).
            for (int index = colOrder + colCount - 1; index >= colOrder; index--)
            {
                int colIndex = fColIdxFromOrd[index];
                if (IsColVisible(colIndex))
                    ++visibleColCount;
            }
            return visibleColCount;
        }

        //------------------------------------------------------------------------------

        private void RaiseMouseLeaveEvent()
        {
            // The leave event is chosen by the area recorded in fMouseData; any other area raises
            // nothing.
            switch (fMouseData.Area)
            {
                case iGMouseArea.Cells:
                    DoCellMouseLeaveWrapper();
                    break;

                case iGMouseArea.Header:
                    DoColHdrMouseLeaveWrapper();
                    break;

                case iGMouseArea.RowHdr:
                    DoRowHdrMouseLeave();
                    break;

                case iGMouseArea.RowResize:
                    DoRowResizeAreaMouseLeave();
                    break;

                case iGMouseArea.Footer:
                    DoFooterCellMouseLeaveWrapper();
                    break;
            }
        }

        /// <summary>
        /// Returns false when a leave handler emptied fMouseData, which tells the caller to stop
        /// processing this move.
        /// </summary>
        private bool RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea currentMouseArea)
        {
            if (!fMouseData.IsEmpty)
            {
                // A leave event is raised only when the pointer has changed area, so moves within
                // the footer do not leave and re-enter.
                if (currentMouseArea != fMouseData.Area)
                    RaiseMouseLeaveEvent();
                if (fMouseData.IsEmpty)
                    return false;
            }
            return true;
        }

        //------------------------------------------------------------------------------

        private void ProcessFooterMouseMovePressed(int x, int y, MouseButtons button)
        {
            // While a button is held, only the pointer position is updated, so the pressed footer
            // cell keeps receiving moves even outside its bounds.
            fMouseData.MousePos = new Point(x, y);

            DoFooterCellMouseMove(button);
        }

        private void ProcessFooterMouseMove(int x, int y, MouseButtons button)
        {
            if (!RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea.Footer))
                return;

            int rowIndex, colOrder, rowSpan1, colSpan1;
            Rectangle cellBounds;
            iGMouseEventsData mouseData;

            // A real footer cell under the pointer gets new mouse data with its row, column, spans
            // and bounds.
            if (GetFooterCellFromPointInternal(x, y, out rowIndex, out rowSpan1, out colOrder, out colSpan1, out cellBounds))
            {
                mouseData = new iGMouseEventsData(x, y, button, iGMouseArea.Footer,
                    rowIndex, rowSpan1, colOrder, colSpan1, iGControlState.Normal, cellBounds, false, -1, iGElemControl.None, Rectangle.Empty, null);

                // Enter and leave events are raised only when the cell changes, judged by area,
                // row and column order.
                if (fMouseData.IsEmpty ||
                    fMouseData.Area != iGMouseArea.Footer ||
                    fMouseData.RowIndex != rowIndex ||
                    fMouseData.ColOrder != colOrder)
                {
                    // The footer element left behind gets its leave event before the new cell's
                    // enter event.
                    if (!fMouseData.IsEmpty &&
                        fMouseData.Area == iGMouseArea.Footer)
                    {
                        DoFooterCellMouseLeaveWrapper();
                        if (fMouseData.IsEmpty)
                            return;
                    }

                    // fMouseData must already refer to the new cell when the enter event is
                    // raised, and the tooltip is set up from it afterwards.
                    fMouseData = mouseData;
                    DoFooterCellMouseEnter();
                    if (fMouseData.IsEmpty)
                        return;

                    GridToolTipInitFromMouseData();
                }
                else fMouseData = mouseData;
            }
            else
            {
                // Outside the cells, the pointer is either on the footer row header or, failing
                // that, on the footer extra cell.
                Rectangle rHdrBounds = GetFooterRowHdrBounds();
                if (rHdrBounds.Contains(x, y))

                {
                    // Leave fires only when moving from a different footer element into the row
                    // header.
                    if (!fMouseData.IsEmpty &&
                        fMouseData.Area == iGMouseArea.Footer &&
                        !fMouseData.IsFooterRowHdr)
                    {
                        DoFooterCellMouseLeaveWrapper();
                        if (fMouseData.IsEmpty)
                            return;
                    }

                    iGMouseEventsData fMouseData1 = iGMouseEventsData.CreateFooterRowHdrData(
                        fFooterRowCount, rHdrBounds, new Point(x, y));
                    if (fMouseData.IsEmpty ||
                        !fMouseData.IsFooterRowHdr)
                    {
                        fMouseData = fMouseData1;
                        DoFooterCellMouseEnter();
                        if (fMouseData.IsEmpty)
                            return;
                        GridToolTipInitFromMouseData();
                    }
                    // The row header data is stored again even after a successful enter, so
                    // fMouseData ends up with the data created here for this move.
                    fMouseData = fMouseData1;
                }
                else
                {
                    // The same pattern applies for the extra cell: leave the other footer element,
                    // enter once, then keep the fresh data.
                    if (!fMouseData.IsEmpty &&
                        fMouseData.Area == iGMouseArea.Footer &&
                        !fMouseData.IsFooterExtraCell)
                    {
                        DoFooterCellMouseLeaveWrapper();
                        if (fMouseData.IsEmpty)
                            return;
                    }

                    iGMouseEventsData fMouseData1 = iGMouseEventsData.CreateFooterExtraCellData(
                        fFooterRowCount, GetFooterExtraCellBounds(), new Point(x, y));
                    if (fMouseData.IsEmpty ||
                        !fMouseData.IsFooterExtraCell)
                    {
                        fMouseData = fMouseData1;
                        DoFooterCellMouseEnter();
                        if (fMouseData.IsEmpty)
                            return;
                        GridToolTipInitFromMouseData();
                    }
                    fMouseData = fMouseData1;
                }
            }
            // Every path that reaches here, with fMouseData still set, ends with a move event for
            // the current footer element.
            DoFooterCellMouseMove(button);
        }

        private void ProcessFooterMouseDown(int x, int y, MouseButtons button)
        {
            // Recording the press position and the pressed state lets mouse-up recognise a click
            // and lets pressed moves be handled without re-hit-testing.
            fMouseData.MousePos = new Point(x, y);
            fMouseData.MouseDownMousePos = fMouseData.MousePos;
            fMouseData.State = iGControlState.Pressed;
            fMouseData.MouseButton = button;
            DoFooterCellMouseDown();
        }

        private void ProcessFooterMouseUp(int x, int y, MouseButtons button)
        {
            // The mouse-up event is raised first; a handler that empties fMouseData stops
            // everything after it.
            DoFooterCellMouseUp();
            if (fMouseData.IsEmpty)
                return;

            // A click is raised only when a left press is released with the left button inside the
            // same cell's bounds.
            if (fMouseData.State == iGControlState.Pressed &&
                button == MouseButtons.Left && fMouseData.MouseButton == MouseButtons.Left &&
                fMouseData.CellBounds.Contains(x, y))
            {
                DoFooterCellClick(Control.ModifierKeys);
                if (fMouseData.IsEmpty)
                    return;
            }

            // The state returns to normal, ending the press for later moves.
            fMouseData.State = iGControlState.Normal;
            fMouseData.MouseButton = button;
        }

        private void ProcessFooterDoubleClick()
        {
            DoFooterCellDoubleClick();
        }
    }
}
