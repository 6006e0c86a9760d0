/*
 * Computes the pixel geometry behind the grid's painting and hit testing outside the plain cell
 * grid. It finds the scrollable columns and rows currently in view, and locates group box column
 * headers and the insertion point for a column dropped among them. It also gives header and footer
 * row positions and cell bounds, their text areas, grid line widths and pens, and the cells area
 * rectangle. For right-to-left layout, positions are mirrored against Width. Point lookups resolve
 * a row from y, then a column from x, then widen the result to any merged span. Bounds lookups
 * take the column's x, add group-level extra width to the first visible column, take the row's y
 * and then apply the merge. Text areas start from those bounds and subtract grid lines, border,
 * indent, buttons, sort indicator and image.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    // we use partial classes for better organization of the iGrid's code.
    // The partial classes contain methods and properties of the object's private or
    // internal members.

    /// <summary>
    /// Represents the iGrid grid control. Allows you to display and edit tabular data.
    /// </summary> 
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        /// <summary>
        /// Finds the first and last visible non-frozen columns that overlap the scrollable
        /// viewport, as display orders with their x and width. It starts at the inner edge of the
        /// frozen area, shifted by scrolling, and walks columns in display order from
        /// fFrozenColCount, adding each visible width. The start column is the first whose far edge
        /// passes that inner edge. The walk stops at the first column whose far edge reaches the
        /// viewport's opposite limit. If no such column exists, orders and widths stay 0 and all x
        /// outputs equal the scrolled start.
        /// </summary>
        internal void GetStartEndVisibleScrollableCol(
            out int startColOrder,
            out int startX, out int startWidth,
            out int endColOrder,
            out int endX, out int endWidth)
        {

            #region startColOrder get

            startColOrder = 0;
            endColOrder = 0;
            startWidth = 0;
            endWidth = 0;
            // In right-to-left layout columns grow leftward from GetFirstColX, so the frozen width
            // is subtracted rather than added to reach the first scrollable position.
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            int trueMinX = GetFirstColX(rightToLeft);
            if (rightToLeft) {
                trueMinX -= fFrozenColsWidth;
            }
            else {
                trueMinX += fFrozenColsWidth;
            }
            // x, startX and endX all start at the scrolled position of trueMinX, which lies before
            // trueMinX when columns are scrolled out of view.
            int x = endX = startX = GetScrolledX(trueMinX, rightToLeft);
            // With fewer columns than the frozen count there is nothing scrollable; when the
            // counts are equal the loops below do not run, so the same defaults come back.
            if (fColCount < fFrozenColCount)
                return;
            int c = fFrozenColCount;
            bool startColFound = false;
            iGColData colData = new iGColData();
            int endColFoundColOrder = -1;

            int scrolledMaxX;

            if (rightToLeft) {

                // In right-to-left layout the scrollable area ends at the left side, just past the
                // border and the vertical scroll bar.
                scrolledMaxX =
                    GetEffectiveBorderWidth() +
                    GetVScrollBarWidth();

                for (; c < fColCount; c++) {
                    int colIndex = fColIdxFromOrd[c];
                    colData = fColDatas[colIndex];
                    if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex)) {
                        // x becomes the left edge of this column. A column starts being visible
                        // once that edge falls below trueMinX. For example, with trueMinX 300, a
                        // start x of 340 and widths 30 then 50: x 310 is not yet below 300, so the
                        // first column is hidden; x 260 is, so the second column starts at 260
                        // with width 50.
                        x -= colData.Width;
                        endColFoundColOrder = c;
                        if (!startColFound && x < trueMinX) {
                            startColFound = true;
                            startColOrder = c;
                            // "+GroupLevelsExtraWidth" in the end in startX and startWidth are not needed
                            // when first not frozen col is actually tree group col, because
                            // first not frozen col in this case is allways scrollable col.
                            if (fFrozenVisibleColCount == 0)
                                x -= GetGroupLevelsExtraWidth();
                            // Here x is already this column's left edge, moved further left by the
                            // group extra width when no frozen column is visible.
                            startX = x;
                            startWidth = colData.Width;
                        }
                        // The column crossing the left limit is kept as the end column because
                        // endColFoundColOrder was set before this test.
                        if (x <= scrolledMaxX)
                            break;
                    }
                }
            }
            else {

                // In left-to-right layout the limit is the control's right edge less the border
                // and the vertical scroll bar.
                scrolledMaxX =
                    Width -
                    GetEffectiveBorderWidth() -
                    GetVScrollBarWidth();

                for (; c < fColCount; c++) {
                    int colIndex = fColIdxFromOrd[c];
                    colData = fColDatas[colIndex];
                    if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex)) {
                        x += colData.Width;
                        endColFoundColOrder = c;
                        // x is this column's right edge. For example, with trueMinX 100, a start x
                        // of 40 and widths 50 then 80: x 90 is not past 100, so the first column
                        // stays hidden; x 170 is, so the second column starts at 90, 10 px of it
                        // under the frozen area.
                        if (!startColFound && x > trueMinX) {
                            startColFound = true;
                            startColOrder = c;
                            // "+GroupLevelsExtraWidth" in the end in startX and startWidth are not needed
                            // when first not frozen col is actually tree group col, because
                            // first not frozen col in this case is allways scrollable col.
                            if (fFrozenVisibleColCount == 0)
                                x += GetGroupLevelsExtraWidth();
                            startX = x - colData.Width;
                            startWidth = colData.Width;
                        }
                        // The walk stops at the first column whose right edge reaches the limit,
                        // so the column cut off by the scroll bar is still counted as the end
                        // column.
                        if (x >= scrolledMaxX)
                            break;
                    }
                }
            }

            #endregion

            #region endColOrder get

            // colData is set to the last visible column looked at, so it gives the width of the
            // end column.
            if (startColFound) {
                // Invisible columns do not update endColFoundColOrder, so the end is the last
                // visible column examined.
                endColOrder = endColFoundColOrder;
                // The column data is reloaded by order because the loop may have finished on an
                // invisible column.
                colData = fColDatas[fColIdxFromOrd[endColOrder]];
                // After the loop x is the end column's far edge: its left edge in right-to-left
                // layout, its right edge otherwise, hence the subtraction only in left-to-right
                // layout.
                endX = x;
                if (!rightToLeft) endX = endX - colData.Width;
                endWidth = colData.Width;
            }

            #endregion

        }

        /// <summary>
        /// Finds the visible rows that span the scrollable viewport. It walks rows from
        /// fViewportFirstRowIndex, adding the heights of visible rows, until y reaches the area
        /// above the footer and horizontal scroll bar. startRow is always fViewportFirstRowIndex,
        /// while startHeight is the height of the first visible row met. endRow is the last visible
        /// row added before the limit.
        /// </summary>
        internal void GetStartEndVisibleScrollableRow(
            out int startRow,
            out int startY, out int startHeight,
            out int endRow,
            out int endY, out int endHeight)
        {

            #region startRowIndex get

            endRow = startRow = fViewportFirstRowIndex;
            startHeight = 0;
            endHeight = 0;
            int borderSize = GetEffectiveBorderWidth();
            // Start y is just below the header area and frozen rows, raised by the hidden part of
            // the first row. For example, border 1, header area 24, frozen rows 40 and 5 hidden
            // pixels give y 60.
            int y = startY = endY =
                borderSize +
                GetHeaderAreaHeight() +
                fFrozenRowsHeight -
                fViewportFirstRowHiddenHeight;
            // maxY is the bottom limit of the scrollable rows: above the footer area, the border
            // and the horizontal scroll bar.
            int maxY = Height - borderSize - GetFooterAreaHeight();
            maxY -= GetHScrollBarHeight();
            bool found = false;
            iGRowData rowData = new iGRowData();
            for (int i = fViewportFirstRowIndex; i < fRowCount; i++) {
                rowData = GetRowDataInternal(i);
                if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered)) {
                    y += rowData.Height;
                    if (!found) {
                        startHeight = rowData.Height;
                        found = true;
                    }
                    endRow = i;
                }
                // The limit is also tested after invisible rows, but their height is not added, so
                // they cannot end the walk on their own.
                if (y >= maxY)
                    break;
            }
            // With no visible row, rows stay at fViewportFirstRowIndex, y values stay at the start
            // y, and heights stay 0.
            if (!found)
                return;

            #endregion

            #region endRowIndex get

            rowData = GetRowDataInternal(endRow);
            // y is the bottom of the last row added, so subtracting its height gives that row's
            // top.
            endY = y - rowData.Height;
            endHeight = rowData.Height;

            #endregion

        }

        /// <summary>
        /// Gives the top of a group box column header. Headers start below the border and padding;
        /// in Steps layout each group level drops a further fGroupBoxDrawColHdrDY. For example,
        /// border 1, padding 4, step 8 and index 2 give 21. Other layouts put all headers at the
        /// same y.
        /// </summary>
        private int GetGroupBoxColHdrY(int groupIndex, int borderSize)
        {
            int colHdrY = borderSize + fGroupBoxDrawPadding;
            if (fGroupBoxLayout == iGGroupBoxLayout.Steps) {
                colHdrY += groupIndex * fGroupBoxDrawColHdrDY;
            }
            return colHdrY;
        }

        /// <summary>
        /// Hit-tests the group box column headers, which are laid out as fGroupBoxColHdrWidths
        /// entries separated by fGroupBoxDrawColHdrDX gaps. The point is made relative to the
        /// padded start, mirrored in right-to-left layout. The header whose horizontal span holds
        /// it is found, then ptY is checked against that header's own vertical band. Points in a
        /// gap, past the last header or outside the band return false with -1 indexes and zero
        /// bounds.
        /// </summary>
        internal bool GetGroupBoxColHdrFromPointInternal(
            Graphics g,
            int ptX, int ptY, bool rightToLeft,
            out int groupIndex,
            out int colIndex,
            out int x, out int y, out int width, out int height)
        {

            #region groupIndex-related

            groupIndex = -1;
            colIndex = -1;
            x = 0; y = 0;
            width = 0; height = 0;
            // AdjustGroupBoxColHdrWidths is called before fGroupBoxColHdrWidths is read below.
            AdjustGroupBoxColHdrWidths(g, true);
            if (!fGroupBoxVisible || fLastGroupObject == null)
                return false;
            int borderSize = GetEffectiveBorderWidth();

            // Mirrors x so the rightmost pixel (Width - 1) maps to 0 and the left-to-right walk
            // below also works for right-to-left layout.
            if (rightToLeft) ptX = Width - ptX - 1;
            ptX -= borderSize + fGroupBoxDrawPadding;
            if (ptX < 0)
                return false;
            int totalWidth = 0;
            int i = 0;
            for (; i < fLastGroupObject.Count; i++) {
                int curWidth = fGroupBoxColHdrWidths[i];
                totalWidth += curWidth;
                // For example, widths 60 and 80, gap 10, border 1, padding 4: a relative ptX of 75
                // passes 60 and the gap end 70, then falls below 150, giving header 1 at x
                // 150-80+5 = 75. A ptX of 65 falls in the gap and returns false.
                if (ptX < totalWidth) {
                    colIndex = fLastGroupObject.GetColIndexFromSortIndex(i);
                    x = totalWidth - curWidth + borderSize + fGroupBoxDrawPadding;
                    // Converts the rectangle's left edge back to client coordinates for
                    // right-to-left layout.
                    if (rightToLeft) x = Width - x - curWidth;
                    width = curWidth;
                    break;
                }
                totalWidth += fGroupBoxDrawColHdrDX;
                if (ptX < totalWidth)
                    return false;
            }
            // colIndex stays negative when the point lies past the last header.
            if (colIndex < 0)
                return false;

            #endregion

            #region colIndex-related

            int curColHdrHeight = GetGroupBoxColHdrHeight();
            int curColHdrY = GetGroupBoxColHdrY(i, borderSize);
            // The band depends on i, so in Steps layout a point at the right x but at another
            // level's height misses.
            if (ptY >= curColHdrY && ptY < curColHdrY + curColHdrHeight) {
                groupIndex = i;
                y = curColHdrY;
                height = curColHdrHeight;
                return true;
            }
            return false;

            #endregion

        }

        /// <summary>
        /// Returns the position among grouped columns where a column dropped at x would be
        /// inserted, and boundX, the marker x in the middle of the gap before that position.
        /// Position i is chosen when x is left of header i's midpoint. For example, widths 60 and
        /// 80, gap 10, border 1, padding 4: a relative x of 50 passes the first midpoint 30 but not
        /// 70+40, giving position 1 and boundX 70. When x is past every midpoint, the position
        /// equals the group count.
        /// </summary>
        private int GetGroupIndexToInsert(Graphics g, int x, bool rightToLeft, out int boundX)
        {

            if (rightToLeft)
                x = Width - x - 1;
            int borderSize = GetEffectiveBorderWidth();
            x -= borderSize + fGroupBoxDrawPadding;

            AdjustGroupBoxColHdrWidths(g, true);
            // With no grouped columns the position is 0 and the marker sits half a gap before the
            // first header slot.
            if (GetGroupObjectColCount() == 0) {
                boundX = borderSize + fGroupBoxDrawPadding - fGroupBoxDrawColHdrDX / 2;
                if (rightToLeft)
                    boundX = Width - boundX - 1;
                return 0;
            }

            int totalWidth = 0;
            int i = 0;
            for (; i < fLastGroupObject.Count; i++) {
                int curWidth = fGroupBoxColHdrWidths[i];
                if (x < totalWidth + curWidth / 2)
                    break;
                totalWidth += fGroupBoxDrawColHdrDX + curWidth;
            }

            boundX = totalWidth - fGroupBoxDrawColHdrDX / 2 + borderSize + fGroupBoxDrawPadding;
            if (rightToLeft)
                boundX = Width - boundX - 1;

            return i;

        }

        /// <summary>
        /// Returns the text area of a column header cell with the image area removed.
        /// </summary>
        internal Rectangle GetColHdrTextAreaBounds(int rowIndex, int colIndex, bool colHdrInGroupBox)
        {
            return GetColHdrImageAndTextAreaBounds(rowIndex, colIndex, true, colHdrInGroupBox);
        }

        /// <summary>
        /// Builds a header cell's content area from its full bounds, merged span included. It
        /// removes grid lines, theme border thickness, content indent, any X and combo button areas
        /// and the sort indicator, and optionally the image area. Style values are looked up in the
        /// header cell's style and then the column's header style. A Graphics is created on every
        /// call to measure the sort indicator.
        /// </summary>
        private Rectangle GetColHdrImageAndTextAreaBounds(int rowIndex, int colIndex, bool excludeImageArea, bool colHdrInGroupBox)
        {

            CheckColHdrIndexes(rowIndex, colIndex);

            bool rightToLeft = RightToLeft == RightToLeft.Yes;

            int colOrder = GetColOrder(colIndex);
            iGColHdrData colHdrData = GetColHdrDataInternal(rowIndex, colIndex);
            iGColHdrStyle colHdrDataStyle = colHdrData.Style;
            iGColHdrStyle colDataStyle = GetColData(colIndex).ColHdrStyle;
            iGCellDrawType cellDrawType = GetPropFromStyles_DrawType(
                colHdrDataStyle, null, colDataStyle);
            iGCellDrawTypeFlags cellDrawTypeFlags = GetPropFromStyles_DrawTypeFlags(
                colHdrDataStyle, null, colDataStyle);
            iGCellDrawFlags cellDrawFlags = GetPropFromStyles_DrawFlags(
                colHdrDataStyle, null, colDataStyle);
            IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(
                colHdrDataStyle, null, colDataStyle);

            iGIndent textIndent = GetPropFromStyles_ContentIndent(
                colHdrDataStyle, null, colDataStyle);
            // In right-to-left layout the indent goes through iGAligner.RtlTranslateIndent before
            // it is applied.
            if (rightToLeft)
                textIndent = iGAligner.RtlTranslateIndent(textIndent);

            #region Cream restrictije

            Rectangle cellBounds = GetColHdrBounds(rowIndex, colOrder);
            int x = cellBounds.X;
            int y = cellBounds.Y;
            int width = cellBounds.Width;
            int height = cellBounds.Height;

            IiGControlPaint doesNotMatter;
            IiGControlPaint controlCustomTheme;
            iGIndent borderThickness;
            bool headerHasBorder;
            bool isTheme;
            GetHeaderDrawParams(true,
                out doesNotMatter, out controlCustomTheme, out borderThickness,
                out headerHasBorder, out isTheme);

            // Each exclusion shrinks the rectangle in turn. For example, width 100 with a 1 px
            // grid line, border 2 on both sides and indent 3 on both sides leaves 100-1-4-6 = 89.
            ExcludeGridLinesFromColHdrBounds(rowIndex, colOrder, headerHasBorder, rightToLeft,
                ref x, ref width, ref height);

            x += borderThickness.fLeft;
            width -= borderThickness.fLeft + borderThickness.fRight;
            y += borderThickness.fTop;
            height -= borderThickness.fTop + borderThickness.fBottom;

            x += textIndent.fLeft;
            y += textIndent.fTop;
            width -= textIndent.fLeft + textIndent.fRight;
            height -= textIndent.fTop + textIndent.fBottom;

            #endregion Cream restrictije

            #region Sort

            // Buttons are removed only when header cells may show them; each shown button is
            // excluded separately, so two buttons shrink the area twice.
            if (ShowButtonsInCell(iGGridSection.Header, false, false, false)) {
                if (ShouldDrawXButton(iGGridSection.Header, colHdrInGroupBox)) {
                    ExcludeCellButtonFromCellBounds(rightToLeft, ref x, ref width, ref height);
                }
                if (ShouldDrawComboButton(cellDrawType, cellDrawTypeFlags, dropDownControl)) {
                    ExcludeCellButtonFromCellBounds(rightToLeft, ref x, ref width, ref height);
                }
            }

            // The sort indicator is measured with the Normal-state header font; the Graphics is
            // disposed when the block ends.
            using (Graphics g = CreateGraphics()) {
                int colHdrIndex = GetColHdrSortIndexForDrawing(rowIndex, colIndex, false);
                Font font = GetUniCellFont(
                    iGGridSection.Header, rowIndex, colIndex,
                    colHdrDataStyle, null, colDataStyle,
                    iGControlState.Normal, false, false, false, false);
                SortInfoParams p = GetSortInfoParams(
                    g, colHdrIndex, controlCustomTheme, font,
                    colHdrDataStyle, colDataStyle, false, false);
                // The sort indicator's whole width, margins included, is cut from the leading side
                // in right-to-left layout (x moves as well) and from the trailing side otherwise.
                if (rightToLeft)
                    x += p.WholeSize.Width; // Size.Width includes margins
                width -= p.WholeSize.Width; // Size.Width includes margins
            }

            #endregion Sort

            Rectangle textRect = new Rectangle(x, y, width, height);

            if (excludeImageArea) {
                Size imageSize = Size.Empty;
                // Check cells skip the image lookup, so no image area is subtracted for them.
                if (cellDrawType != iGCellDrawType.Check) {
                    bool hasImage;
                    ImageList imageList;
                    int curImageListIndex;
                    GetUniCellImageParamsInternal(
                        iGGridSection.Header, rowIndex, colIndex,
                        colHdrData.Value,
                        null, colHdrData.ImageIndex,
                        colHdrDataStyle, null, colDataStyle,
                        cellDrawType, cellDrawTypeFlags, cellDrawFlags, dropDownControl,
                        out hasImage, out curImageListIndex, out imageList);
                    // The image size counts only for an index inside the ImageList; otherwise
                    // imageSize stays empty and no image area is removed.
                    if (hasImage && imageList != null && curImageListIndex >= 0 && curImageListIndex < imageList.Images.Count) {
                        imageSize = imageList.ImageSize;
                    }
                }
                ContentAlignment niw = GetPropFromStyles_ImageAlign(
                    colHdrDataStyle, null, colDataStyle);
                textRect = GetCellTextRect(textRect, imageSize, niw,
                    colHdrDataStyle, null, colDataStyle,
                    rightToLeft);
            }

            return textRect;
        }

        /// <summary>
        /// Removes a header cell's grid lines from its bounds: the vertical line from the right
        /// side in left-to-right layout and from the left side in right-to-left layout, and the
        /// horizontal line from the bottom. Both widths are 0 when the header has a border.
        /// </summary>
        internal void ExcludeGridLinesFromColHdrBounds(int rowIndex, int colOrder, bool headerHasBorder, bool rightToLeft,
            ref int x, ref int width, ref int height)
        {
            int vGridLinew = GetHeaderVGridLineWidth(colOrder, headerHasBorder);
            int hGridLinew = GetHeaderHGridLineWidth(rowIndex, headerHasBorder);
            if (rightToLeft) {
                x += vGridLinew;
            }
            width -= vGridLinew;
            height -= hGridLinew;
        }

        internal int HeaderRowToY(int rowIndex)
        {
            // Starts at the bottom of the header area and subtracts the heights of visible header
            // rows 0 through rowIndex, so row 0 is the lowest header row. For example, border 1,
            // header area 60 and three 20 px rows put row 0 at 41 and row 2 at 1.
            int y = GetEffectiveBorderWidth() + GetHeaderAreaHeight();
            iGHdrRowData headerRow;
            for (int iTmp = 0; iTmp <= rowIndex; iTmp++) {
                headerRow = fHeaderRows[iTmp];
                if (headerRow.Visible) y -= headerRow.Height;
            }
            return y;
        }

        /// <summary>
        /// Finds the header row under y. It walks from the top, just below the group box, through
        /// rows in descending index order, matching the stacking HeaderRowToY uses. For example,
        /// border 1, group box 30 and 20 px rows give row 2 at 31 and row 1 at 51, so y 55 hits row
        /// 1. A y above the header or below the last row returns false with zero outputs.
        /// </summary>
        internal bool GetHeaderRowFromY(int y, out int rowIndex, out int rowY, out int rowHeight)
        {
            int headerBeginY = GetEffectiveBorderWidth() + GetGroupBoxHeight();
            if (y >= headerBeginY) {
                for (int i = fHeaderRowCount - 1; i >= 0; i--) {
                    iGHdrRowData headerRow = fHeaderRows[i];
                    if (headerRow.Visible) {
                        headerBeginY += headerRow.Height;
                        if (headerBeginY > y) {
                            rowIndex = i;
                            rowHeight = headerRow.Height;
                            rowY = headerBeginY - rowHeight;
                            return true;
                        }
                    }
                }
            }
            rowIndex = rowY = rowHeight = 0;
            return false;
        }

        /// <summary>
        /// Hit-tests a header cell without merging: the row comes from y, then the column from x
        /// through GetColFromXInternal.
        /// </summary>
        private bool GetColHdrFromPointNoMerge(int ptX, int ptY, out int rowIndex, out int colOrder,
            out int x, out int y, out int width, out int height,
            int lastOffset, bool rightToLeft, out bool isLastVisibleCol)
        {

            isLastVisibleCol = false;

            if (!GetHeaderRowFromY(ptY, out rowIndex,
                out y, out height)) {
                colOrder = width = x = 0;
                return false;
            }
            return GetColFromXInternal(ptX, 0, true, out colOrder, out x, out width,
                lastOffset, rightToLeft, out isLastVisibleCol);
        }

        /// <summary>
        /// Maps the hit display order to a column index through the header's merge data; on a miss
        /// colIndex is 0, copied from colOrder.
        /// </summary>
        internal bool GetColHdrFromPoint(int ptX, int ptY,
            out int rowIndex, out int rowCount,
            out int colIndex, out int colCount, out Rectangle bounds)
        {
            int colOrder;
            bool ret = GetColHdrFromPointInternal(ptX, ptY, out rowIndex, out rowCount,
                out colOrder, out colCount, out bounds);
            if (ret)
                colIndex = GetColIndexOfColHdr(false, false, rowIndex, colOrder);
            else
                colIndex = colOrder;
            return ret;
        }

        /// <summary>
        /// After the unmerged hit, Span__GetMergedCellBounds widens the row, column and rectangle
        /// to the merged span and reports the row and column counts.
        /// </summary>
        private bool GetColHdrFromPointInternal(int ptX, int ptY,
            out int rowIndex, out int rowCount,
            out int colOrder, out int colCount, out Rectangle bounds)
        {
            int colOrderX, y, colOrderWidth, height;
            bool doesNotMatter;
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            if (!GetColHdrFromPointNoMerge(ptX, ptY, out rowIndex, out colOrder,
                out colOrderX, out y, out colOrderWidth, out height,
                0, rightToLeft, out doesNotMatter)) {
                rowCount = colCount = 0;
                bounds = Rectangle.Empty;
                return false;
            }

            Span__GetMergedCellBounds(iGGridSection.Header,
                ref rowIndex, out rowCount,
                ref colOrder, out colCount,
                ref colOrderX, ref y, ref colOrderWidth, ref height, rightToLeft);

            bounds = new Rectangle(colOrderX, y, colOrderWidth, height);

            return true;
        }

        /// <summary>
        /// Builds a header cell's bounds. x comes from ColToX, and width is 0 for a hidden column.
        /// The first visible column also gets the group levels extra width, and in right-to-left
        /// layout its x moves left by that width unless ColToX's out flag is set. y comes from
        /// HeaderRowToY, height is 0 for a hidden row, and the result is widened to the merged
        /// span.
        /// </summary>
        internal Rectangle GetColHdrBounds(int rowIndex, int colOrder)
        {

            CheckColHdrIndexes(rowIndex, colOrder);

            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            bool doesNotMatter;
            int firstScrolledColOrderX = ColToX(colOrder, rightToLeft, true, out doesNotMatter);
            int curColIndex = fColIdxFromOrd[colOrder];
            iGColData data = fColDatas[curColIndex];
            int firstColOrderWidth;
            if (IsColVisible(data.Visible, data.ShowWhenGrouped, curColIndex))
                firstColOrderWidth = data.Width;
            else
                firstColOrderWidth = 0;

            // adjust col x and width if it is first frozen/not-frozen col
            // for the purpose of group title col
            if (Span__IsCellInFirstVisibleCol(iGGridSection.Header, rowIndex, colOrder)) {
                int expandedWidth = GetGroupLevelsExtraWidth();
                firstColOrderWidth += expandedWidth;
                if (rightToLeft && !doesNotMatter)
                    firstScrolledColOrderX -= expandedWidth;
            }

            int y = HeaderRowToY(rowIndex);
            iGHdrRowData headerRow = fHeaderRows[rowIndex];
            int firstRowOrderHeight;
            if (headerRow.Visible)
                firstRowOrderHeight = headerRow.Height;
            else
                firstRowOrderHeight = 0;

            int cMerger, rMerger;
            Span__GetMergedCellBounds(iGGridSection.Header,
                ref rowIndex, out rMerger,
                ref colOrder, out cMerger,
                ref firstScrolledColOrderX, ref y, ref firstColOrderWidth, ref firstRowOrderHeight,
                rightToLeft);

            return new Rectangle(
                firstScrolledColOrderX,
                y,
                firstColOrderWidth,
                firstRowOrderHeight);

        }

        /// <summary>
        /// Row header bounds use the row header area's left, the row's y and the effective row
        /// header width; a hidden row gets height 0.
        /// </summary>
        internal Rectangle GetRowHdrBounds(int rowIndex)
        {
            CheckRowIndex(rowIndex);
            int height;
            iGRowData rowData = GetRowDataInternal(rowIndex);
            if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
                height = rowData.Height;
            else
                height = 0;
            return new Rectangle(GetRowHeaderAreaLeft(), RowToY(rowIndex), fRowHeader.EffectiveWidth(), height);
        }

        /// <summary>
        /// Returns the text area of a footer cell with the image area removed.
        /// </summary>
        internal Rectangle GetFooterCellTextAreaBounds(int rowIndex, int colIndex)
        {
            return GetFooterCellImageAndTextAreaBounds(rowIndex, colIndex, true);
        }

        /// <summary>
        /// Builds a footer cell's content area from its bounds, less grid lines and content indent
        /// and optionally the image area. Unlike header cells, no border thickness, buttons or sort
        /// indicator are subtracted. Styles are looked up in the footer cell's style and then the
        /// column's cell style.
        /// </summary>
        private Rectangle GetFooterCellImageAndTextAreaBounds(int rowIndex, int colIndex, bool excludeImageArea)
        {

            bool rightToLeft = RightToLeft == RightToLeft.Yes;

            int colOrder = GetColOrder(colIndex);
            iGFooterCellData cellData = GetFooterCellDataInternal(rowIndex, colIndex);
            iGCellStyle curColCellStyle = GetColData(colIndex).CellStyle;

            iGCellDrawType cellDrawType = GetPropFromStyles_DrawType(
                cellData.Style, null, curColCellStyle);
            iGCellDrawTypeFlags cellDrawTypeFlags = GetPropFromStyles_DrawTypeFlags(
                cellData.Style, null, curColCellStyle);
            iGCellDrawFlags cellDrawFlags = GetPropFromStyles_DrawFlags(
                cellData.Style, null, curColCellStyle);
            IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(
                cellData.Style, null, curColCellStyle);

            iGIndent textIndent = GetPropFromStyles_ContentIndent(
                cellData.Style, null, curColCellStyle);
            if (rightToLeft)
                textIndent = iGAligner.RtlTranslateIndent(textIndent);

            #region Cream restrictije
            Rectangle cellBounds = GetFooterCellBounds(rowIndex, colOrder);
            int x = cellBounds.X;
            int y = cellBounds.Y;
            int width = cellBounds.Width;
            int height = cellBounds.Height;

            ExcludeGridLinesFromFooterCellBounds(
                rowIndex, colOrder, rightToLeft, ref x, ref y, ref width, ref height);

            x += textIndent.fLeft;
            y += textIndent.fTop;
            width -= textIndent.fLeft + textIndent.fRight;
            height -= textIndent.fTop + textIndent.fBottom;
            #endregion Cream restrictije

            Rectangle textRect = new Rectangle(x, y, width, height);

            if (excludeImageArea) {
                Size imageSize = Size.Empty;
                if (cellDrawType != iGCellDrawType.Check) {
                    bool hasImage;
                    ImageList imageList;
                    int curImageListIndex;
                    GetUniCellImageParamsInternal(
                        iGGridSection.Footer, rowIndex, colIndex,
                        cellData.Value, cellData.AuxValue,
                        cellData.ImageIndex, cellData.Style, null, curColCellStyle,
                        cellDrawType, cellDrawTypeFlags, cellDrawFlags, dropDownControl,
                        out hasImage, out curImageListIndex, out imageList);
                    if (hasImage && imageList != null && curImageListIndex >= 0 && curImageListIndex < imageList.Images.Count) {
                        imageSize = imageList.ImageSize;
                    }
                }
                ContentAlignment niw = GetPropFromStyles_ImageAlign(
                    cellData.Style, null, curColCellStyle);
                textRect = GetCellTextRect(textRect, imageSize, niw,
                    cellData.Style, null, curColCellStyle,
                    rightToLeft);
            }

            return textRect;
        }

        /// <summary>
        /// Removes a footer cell's grid lines: the vertical line on the trailing side as in header
        /// cells, and the horizontal line from the top, so y moves down. Row 0 uses the footer
        /// separating line's width and other rows the regular horizontal line width.
        /// </summary>
        internal void ExcludeGridLinesFromFooterCellBounds(int rowIndex, int colOrder, bool rightToLeft,
            ref int x, ref int y, ref int width, ref int height)
        {
            int vGridLinew = GetColVGridLineWidth(colOrder, false, false);
            if (rightToLeft) {
                x += vGridLinew;
            }
            width -= vGridLinew;
            int hGridLinew = rowIndex == 0 ? fFooterSeparatingLine.Width : fHGridLinesStyle.Width;
            y += hGridLinew;
            height -= hGridLinew;
        }

        internal int FooterRowToY(int rowIndex)
        {
            int borderSize = GetEffectiveBorderWidth();
            // Starts at the bottom inside the border, above the horizontal scroll bar when it is
            // shown, and subtracts the heights of visible footer rows from the last down to
            // rowIndex. Row 0 is therefore the top footer row. For example, Height 300, border 1
            // and two 20 px rows put row 1 at 279 and row 0 at 259.
            int y = Height - borderSize;
            if (fHScrollBar.Visible)
                y -= fHScrollBar.Height;
            iGFooterRowData footerRow;
            for (int iTmp = fFooterRowCount - 1; rowIndex <= iTmp; iTmp--) {
                footerRow = fFooterRows[iTmp];
                if (footerRow.Visible) y -= footerRow.Height;
            }
            return y;
        }

        /// <summary>
        /// Footer cell bounds are built the same way as header cell bounds, with y from
        /// FooterRowToY and the footer's merge data.
        /// </summary>
        internal Rectangle GetFooterCellBounds(int rowIndex, int colOrder)
        {

            CheckFooterCellIndexes(rowIndex, colOrder);

            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            bool doesNotMatter;
            int firstScrolledColOrderX = ColToX(colOrder, rightToLeft, true, out doesNotMatter);
            int curColIndex = fColIdxFromOrd[colOrder];
            iGColData data = fColDatas[curColIndex];
            int firstColOrderWidth;
            if (IsColVisible(data.Visible, data.ShowWhenGrouped, curColIndex))
                firstColOrderWidth = data.Width;
            else
                firstColOrderWidth = 0;

            // adjust col x and width if it is first frozen/not-frozen col
            // for the purpose of group title col
            if (Span__IsCellInFirstVisibleCol(iGGridSection.Footer, rowIndex, colOrder)) {
                int expandedWidth = GetGroupLevelsExtraWidth();
                firstColOrderWidth += expandedWidth;
                if (rightToLeft && !doesNotMatter)
                    firstScrolledColOrderX -= expandedWidth;
            }

            int y = FooterRowToY(rowIndex);
            iGFooterRowData footerRow = fFooterRows[rowIndex];
            int firstRowOrderHeight;
            if (footerRow.Visible)
                firstRowOrderHeight = footerRow.Height;
            else
                firstRowOrderHeight = 0;

            int cMerger, rMerger;
            Span__GetMergedCellBounds(iGGridSection.Footer,
                ref rowIndex, out rMerger,
                ref colOrder, out cMerger,
                ref firstScrolledColOrderX, ref y, ref firstColOrderWidth, ref firstRowOrderHeight,
                rightToLeft);
            return new Rectangle(
                firstScrolledColOrderX,
                y,
                firstColOrderWidth,
                firstRowOrderHeight);

        }

        /// <summary>
        /// Finds the footer row under y by walking upward from the bottom footer row. The first
        /// visible row whose top is at or above y is returned. For example, with the bottom at 299
        /// and 20 px rows, y 265 skips row 1 (top 279) and hits row 0 (top 259). A y at or below
        /// the bottom, or above the top row, returns false with zero outputs.
        /// </summary>
        internal bool GetFooterRowFromY(int y, out int rowIndex, out int rowY, out int rowHeight)
        {
            int footerEndY = Height - GetEffectiveBorderWidth();
            if (fHScrollBar.Visible)
                footerEndY -= fHScrollBar.Height;
            if (y < footerEndY) {
                iGFooterRowData footerRow;
                for (int i = fFooterRowCount - 1; i >= 0; i--) {
                    footerRow = fFooterRows[i];
                    if (footerRow.Visible) {
                        footerEndY -= footerRow.Height;
                        if (footerEndY <= y) {
                            rowIndex = i;
                            rowHeight = footerRow.Height;
                            rowY = footerEndY;
                            return true;
                        }
                    }
                }
            }
            rowIndex = rowY = rowHeight = 0;
            return false;
        }

        /// <summary>
        /// Hit-tests a footer cell without merging: the row from y, then the column from x.
        /// </summary>
        private bool GetFooterCellFromPointNoMerge(int ptX, int ptY, out int rowIndex, out int colOrder,
            out int x, out int y, out int width, out int height,
            int lastOffset, bool rightToLeft, out bool isLastVisibleCol)
        {

            isLastVisibleCol = false;

            if (!GetFooterRowFromY(ptY, out rowIndex,
                out y, out height)) {
                colOrder = width = x = 0;
                return false;
            }
            return GetColFromXInternal(ptX, 0, true, out colOrder, out x, out width,
                lastOffset, rightToLeft, out isLastVisibleCol);
        }

        /// <summary>
        /// Widens the unmerged footer hit to its merged span and reports the span's row and column
        /// counts.
        /// </summary>
        private bool GetFooterCellFromPointInternal(int ptX, int ptY,
            out int rowIndex, out int rowCount,
            out int colOrder, out int colCount, out Rectangle bounds)
        {
            int colOrderX, y, colOrderWidth, height;
            bool doesNotMatter;
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            if (!GetFooterCellFromPointNoMerge(ptX, ptY, out rowIndex, out colOrder,
                out colOrderX, out y, out colOrderWidth, out height, 0, rightToLeft,
                out doesNotMatter)) {
                rowCount = colCount = 0;
                bounds = Rectangle.Empty;
                return false;
            }

            Span__GetMergedCellBounds(iGGridSection.Footer,
                ref rowIndex, out rowCount,
                ref colOrder, out colCount,
                ref colOrderX, ref y, ref colOrderWidth, ref height, rightToLeft);

            bounds = new Rectangle(colOrderX, y, colOrderWidth, height);

            return true;
        }

        /// <summary>
        /// Maps the hit display order to a column index through the footer's merge data; on a miss
        /// colIndex is 0.
        /// </summary>
        internal bool GetFooterCellFromPoint(int ptX, int ptY,
            out int rowIndex, out int rowCount,
            out int colIndex, out int colCount, out Rectangle bounds)
        {
            int colOrder;
            bool ret = GetFooterCellFromPointInternal(ptX, ptY, out rowIndex, out rowCount,
                out colOrder, out colCount, out bounds);
            if (ret)
                colIndex = GetColIndexOfFooterCell(false, false, rowIndex, colOrder);
            else
                colIndex = colOrder;
            return ret;
        }

        /// <summary>
        /// Bundles what painting needs for a grid line style. A hidden line returns default params
        /// with no Pen. The Pen is newly created on each call and is not disposed here. An empty
        /// color falls back to defaultColor.
        /// </summary>
        internal GridLineParams GetGridLineStyleParams(
            iGPenStyle gridLineStyle, iGOrientation? orientationToCheck,
            Color defaultColor)
        {
            GridLineParams curParams = new GridLineParams();
            curParams.Visible = IsGridLineVisible(gridLineStyle, orientationToCheck);
            if (curParams.Visible) {
                // cache these values in internal GridLineParams type since they
                // are accessed so often
                curParams.Width = gridLineStyle.Width;
                Color gridLineColor = gridLineStyle.Color;
                if (gridLineColor.IsEmpty)
                    gridLineColor = defaultColor;
                curParams.Pen = new Pen(gridLineColor, gridLineStyle.Width);
                curParams.Pen.DashStyle = gridLineStyle.DashStyle;
                // Offset is half the width rounded up: width 1 gives 1, 2 gives 1, and 3 gives 2.
                curParams.PenOffset = (gridLineStyle.Width + 1) / 2;
                if (gridLineStyle.Width == 1 && gridLineStyle.DashStyle == DashStyle.Solid) {
                    // PenExtra is set to -1 only for solid 1 px lines; other lines keep the
                    // default value.
                    curParams.PenExtra = -1;
                }
            }
            return curParams;
        }

        /// <summary>
        /// A line with zero or negative width is never visible. Given an orientation, the matching
        /// fGridLinesMode flag decides; with no orientation only the width counts.
        /// </summary>
        internal bool IsGridLineVisible(iGPenStyle gridLineStyle,
            iGOrientation? orientationToCheck)
        {
            if (gridLineStyle.Width <= 0)
                return false;
            if (orientationToCheck.HasValue) {
                switch (orientationToCheck.Value) {
                    case iGOrientation.Vertical:
                        return (fGridLinesMode & iGGridLinesMode.Vertical) != 0;
                    case iGOrientation.Horizontal:
                        return (fGridLinesMode & iGGridLinesMode.Horizontal) != 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads regular and strong grid line colors for the current color mode, from
        /// fCustomControlPaint when it supports theme colors and otherwise from the passed
        /// controlPaint.
        /// </summary>
        internal void GetThemeGridLineColors(IiGControlPaint controlPaint, iGThemeArea area,
            out Color regularGridLineColor, out Color strongGridLineColor)
        {
            iGColorMode colorMode = iGAppInfo.ColorMode;

            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ThemeColors) != 0) {
                regularGridLineColor = fCustomControlPaint.GetThemeColor(area, iGThemeToken.RegularGridLine, colorMode);
                strongGridLineColor = fCustomControlPaint.GetThemeColor(area, iGThemeToken.StrongGridLine, colorMode);
            }
            else {
                regularGridLineColor = controlPaint.GetThemeColor(area, iGThemeToken.RegularGridLine, colorMode);
                strongGridLineColor = controlPaint.GetThemeColor(area, iGThemeToken.StrongGridLine, colorMode);
            }

        }

        /// <summary>
        /// Gives the width of a row's horizontal grid line, in this order: the frozen rows
        /// separator for the last visible frozen row (except above row text), the group rows line
        /// when this or the next visible row is a group row, the last-row line for the last visible
        /// row (except above row text), and otherwise the regular line. Null arguments are computed
        /// here, so callers in loops can pass cached values.
        /// </summary>
        private int GetCellHGridLineWidth(int rowIndex, bool isGroupRow, bool aboveRowText,
            int? lastVisibleFrozenRowIndex, bool? isNextVisibleRowGroup)
        {
            if (!lastVisibleFrozenRowIndex.HasValue)
                lastVisibleFrozenRowIndex = GetLastVisibleFrozenRowIndex();
            if (!isNextVisibleRowGroup.HasValue)
                isNextVisibleRowGroup = IsNextVisibleRowGroup(rowIndex);
            if (!aboveRowText && rowIndex == lastVisibleFrozenRowIndex.Value) {
                return fFrozenRowsSeparatingLineStyle.Width;
            }
            else if (isGroupRow || isNextVisibleRowGroup.Value) {
                return fGroupRowsGridLinesStyle.Width;
            }
            else if (!aboveRowText && rowIndex == fLastVisibleRowIndex) {
                return fHLastRowGridLineStyle.Width;
            }
            else
                return fHGridLinesStyle.Width;
        }

        /// <summary>
        /// Fills in the last visible frozen column and the row text end column, then defers to the
        /// full overload.
        /// </summary>
        private int GetColVGridLineWidth(int colOrder, bool isGroupRow, bool isRowText)
        {
            return GetColVGridLineWidth(colOrder, isGroupRow, isRowText,
                GetLastVisibleFrozenColOrder(), GetRowTextEndVisibleColOrder());
        }

        private int GetColVGridLineWidth(int colOrder, bool isGroupRow, bool isRowText,
            int lastVisibleFrozenColOrder, int rowTextEndVisibleColOrder)
        {
            // The line's column is resolved first, so group rows and row text use the line at the
            // end of their span.
            int gridLineColOrder = GetColVGridLineColOrder(colOrder, isGroupRow,
                isRowText, rowTextEndVisibleColOrder);
            // The last visible column takes precedence, so a column that is both last visible and
            // last frozen gets the last-column line.
            if (gridLineColOrder == fLastVisibleColOrder)
                return fVLastColGridLineStyle.Width;
            else if (gridLineColOrder == lastVisibleFrozenColOrder) {
                return fFrozenColsSeparatingLineStyle.Width;
            }
            else
                return fVGridLinesStyle.Width;
        }

        /// <summary>
        /// For group rows, column order 0 maps to the group title's last visible column; for row
        /// text, every column maps to the row text end column. Other cells keep their own order.
        /// </summary>
        private int GetColVGridLineColOrder(int colOrder, bool isGroupRow, bool isRowText,
            int rowTextEndVisibleColOrder)
        {
            if (isGroupRow) {
                if (colOrder == 0) colOrder = fGroupTitleLastVisibleColOrder;
            }
            else if (isRowText) colOrder = rowTextEndVisibleColOrder;
            return colOrder;
        }

        /// <summary>
        /// Picks a vertical line's width and visibility with the same precedence as
        /// GetColVGridLineWidth: last column, then last frozen column, then regular.
        /// </summary>
        private void GetColVGridLineWidthAndVisible(bool lastVisibleCol, bool lastVisibleFrozenCol,
            bool drawVerticalLastCol, bool drawVerticalFrozenSeparating, bool drawVerticalLines,
            out int width, out bool visible)
        {
            if (lastVisibleCol) {
                visible = drawVerticalLastCol;
                width = fVLastColGridLineStyle.Width;
            }
            else if (lastVisibleFrozenCol) {
                visible = drawVerticalFrozenSeparating;
                width = fFrozenColsSeparatingLineStyle.Width;
            }
            else {
                visible = drawVerticalLines;
                width = fVGridLinesStyle.Width;
            }
        }

        /// <summary>
        /// When headerHasBorder is null, it is resolved through GetHeaderDrawParams. With a border
        /// the width is 0, since border thickness is subtracted separately. Row 0 uses the header
        /// separating line when that line is visible.
        /// </summary>
        private int GetHeaderHGridLineWidth(int rowIndex, bool? headerHasBorder)
        {
            if (!headerHasBorder.HasValue) {
                IiGControlPaint doesNotMatter1;
                IiGControlPaint doesNotMatter2;
                iGIndent borderThickness;
                bool hasBorder;
                bool doesNotMatter4;
                GetHeaderDrawParams(true,
                    out doesNotMatter1, out doesNotMatter2, out borderThickness,
                    out hasBorder, out doesNotMatter4);
                headerHasBorder = hasBorder;
            }
            if (headerHasBorder.Value)
                return 0;
            else if (rowIndex == 0 && IsGridLineVisible(fHeaderSeparatingLine, null)) {
                return fHeaderSeparatingLine.Width;
            }
            else
                return fHeaderHGridLinesStyle.Width;
        }

        /// <summary>
        /// Fills in the frozen separator's visibility and the last visible frozen column, then
        /// defers to the full overload.
        /// </summary>
        private int GetHeaderVGridLineWidth(int colOrder, bool? headerHasBorder)
        {
            return GetHeaderVGridLineWidth(colOrder,
                    IsGridLineVisible(fFrozenColsSeparatingLineStyle, iGOrientation.Vertical),
                    GetLastVisibleFrozenColOrder(), headerHasBorder);
        }

        /// <summary>
        /// Returns 0 with a header border. The last visible frozen column gets the frozen
        /// separator's width when that separator is drawn; others get the header vertical line
        /// width.
        /// </summary>
        private int GetHeaderVGridLineWidth(int colOrder, bool drawFrozenColsSeparatingLine,
            int lastVisibleFrozenColOrder, bool? headerHasBorder)
        {
            if (!headerHasBorder.HasValue) {
                IiGControlPaint doesNotMatter1;
                IiGControlPaint doesNotMatter2;
                iGIndent borderThickness;
                bool hasBorder;
                bool doesNotMatter4;
                GetHeaderDrawParams(true,
                    out doesNotMatter1, out doesNotMatter2, out borderThickness,
                    out hasBorder, out doesNotMatter4);
                headerHasBorder = hasBorder;
            }
            if (headerHasBorder.Value)
                return 0;
            else if (drawFrozenColsSeparatingLine && colOrder == lastVisibleFrozenColOrder) {
                return fFrozenColsSeparatingLineStyle.Width;
            }
            else
                return fHeaderVGridLinesStyle.Width;
        }

        /// <summary>
        /// Row 0 uses the footer separating line when it is visible; other rows use the regular
        /// horizontal line width.
        /// </summary>
        private int GetFooterHGridLinesWidth(int rowIndex)
        {
            if (rowIndex == 0 && IsGridLineVisible(fFooterSeparatingLine, null))
                return fFooterSeparatingLine.Width;
            else
                return fHGridLinesStyle.Width;
        }

        /// <summary>
        /// Cells area without the row header, mirrored according to the control's current
        /// RightToLeft setting.
        /// </summary>
        internal Rectangle GetCellsAreaBoundsNoRowHdr()
        {
            return GetCellsAndRowHeaderAreaBounds(false);
        }

        internal Rectangle GetCellsAreaBoundsNoRowHdr(bool rightToLeft)
        {
            return GetCellsAndRowHeaderAreaBounds(false, rightToLeft);
        }

        private Rectangle GetCellsAndRowHeaderAreaBounds(bool includeRowHdr)
        {
            return GetCellsAndRowHeaderAreaBounds(includeRowHdr, RightToLeft == RightToLeft.Yes);
        }

        /// <summary>
        /// The rectangle is computed for left-to-right layout and then mirrored. For example, Width
        /// 500, X 20 and width 400 give X 80.
        /// </summary>
        private Rectangle GetCellsAndRowHeaderAreaBounds(bool includeRowHdr, bool rightToLeft)
        {
            Rectangle cellsAreaBounds = GetCellsAndRowHeaderAreaBounds_NoRighToLeft(includeRowHdr);
            if (rightToLeft) {
                cellsAreaBounds.X = Width - cellsAreaBounds.X - cellsAreaBounds.Width;
            }
            return cellsAreaBounds;
        }
    }

}
