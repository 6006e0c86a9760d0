using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
    {
        /// <summary>
        /// Gets the rectangle that represents the bounds of an image and text area in a cell
        /// at the specified row and column indexes.
        /// </summary>
        /// <param name="rowIndex">The zero-based index of the row containing the cell.</param>
        /// <param name="colIndex">The zero-based index of the column containing the cell.</param>
        /// <param name="excludeImageArea">
        /// True to exclude the image area from the returned rectangle - leave only a text area;
        /// otherwise, false.
        /// </param>
        /// <returns>A rectangle.</returns>
        private Rectangle GetCellImageAndTextAreaBounds(int rowIndex, int colIndex, bool excludeImageArea)
        {
            // Order of trimming: cell bounds, tree button, grid lines, content indent, clip for
            // group rows, then each visible cell button in turn. Each button removes its own slot,
            // so up to three slots can be taken.
            CheckCellIndexes(rowIndex, colIndex);
            bool rtl = (RightToLeft == RightToLeft.Yes);
            int colOrder = GetColOrder(colIndex);

            iGRowData row = GetRowDataInternal(rowIndex);
            iGCellData cell = GetCellDataInternal(rowIndex, colIndex);
            iGCellStyle colStyle = GetColData(colIndex).CellStyle;

            iGCellDrawType drawType = GetPropFromStyles_DrawType(cell.Style, row.CellStyle, colStyle);
            iGCellDrawTypeFlags drawTypeFlags = GetPropFromStyles_DrawTypeFlags(cell.Style, row.CellStyle, colStyle);
            iGCellDrawFlags drawFlags = GetPropFromStyles_DrawFlags(cell.Style, row.CellStyle, colStyle);
            IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(cell.Style, row.CellStyle, colStyle);

            iGIndent indent = GetPropFromStyles_ContentIndent(cell.Style, row.CellStyle, colStyle);
            // The indent is mirrored so its left and right sides apply to the screen in
            // right-to-left layout.
            if (rtl)
                indent = iGAligner.RtlTranslateIndent(indent);

            bool isFirstVisibleCol;
            Rectangle cellBounds = GetCellBounds(rowIndex, colOrder, false, out isFirstVisibleCol);
            int x = cellBounds.X;
            int y = cellBounds.Y;
            int width = cellBounds.Width;
            int height = cellBounds.Height;

            ExcludeTreeButtonFromCellBounds(row.TreeButton, isFirstVisibleCol, colIndex, rtl, ref x, ref width);
            ExcludeGridLinesFromCellBounds(rowIndex, colOrder, rtl, ref x, ref width, ref height);

            x += indent.fLeft;
            y += indent.fTop;
            width -= indent.fLeft + indent.fRight;
            height -= indent.fTop + indent.fBottom;

            // When the level area does not scroll, a group row's content can run past the cells
            // area. It is clipped to that area, and the width never goes below 0.
            if (IsGroupRow(row) && !IsLevelAreaScrollable())
            {
                int diff;
                if (rtl)
                {
                    diff = GetCellsAreaBoundsNoRowHdr().Left - x;
                    if (diff > 0)
                    {
                        if (diff > width)
                        {
                            diff = width;
                        }
                        x += diff;
                        width -= diff;
                    }
                }
                else
                {
                    diff = x + width - GetCellsAreaBoundsNoRowHdr().Right;
                    if (diff > 0)
                    {
                        if (diff > width)
                        {
                            width = 0;
                        }
                        else
                        {
                            width -= diff;
                        }
                    }
                }
            }

            bool curr, readOnlyCell, readOnlyCol;
            GetCellCurrentAndReadOnlyStatuses(rowIndex, colIndex, cell.Style, row.CellStyle, colStyle,
                out curr, out readOnlyCell, out readOnlyCol);

            if (ShowButtonsInCell(iGGridSection.Cells, curr, readOnlyCell, readOnlyCol))
            {
                if (ShouldDrawXButton(iGGridSection.Cells, false))
                {
                    ExcludeCellButtonFromCellBounds(rtl, ref x, ref width, ref height);
                }
                if (ShouldDrawEllipsisButton(drawTypeFlags))
                {
                    ExcludeCellButtonFromCellBounds(rtl, ref x, ref width, ref height);
                }
                if (ShouldDrawComboButton(drawType, drawTypeFlags, dropDownControl))
                {
                    ExcludeCellButtonFromCellBounds(rtl, ref x, ref width, ref height);
                }
            }

            Rectangle r = new Rectangle(x, y, width, height);

            if (excludeImageArea)
            {
                Size imageSize = Size.Empty;
                // Check cells have no image slot here, so the text rectangle is computed with an
                // empty image size.
                if (drawType != iGCellDrawType.Check)
                {
                    bool hasImage;
                    int idx;
                    ImageList iglist;
                    GetUniCellImageParamsInternal(iGGridSection.Cells, rowIndex, colIndex,
                        cell.Value, cell.AuxValue, cell.ImageIndex, cell.Style,
                        row.CellStyle, colStyle, drawType, drawTypeFlags, drawFlags, dropDownControl,
                        out hasImage, out idx, out iglist);
                    // Only a valid image index in a non-null list reserves image space. A bad
                    // index leaves the full text area.
                    if (hasImage && (iglist != null) && (idx >= 0) && (idx < iglist.Images.Count))
                    {
                        imageSize = iglist.ImageSize;
                    }
                }
                ContentAlignment imageAlign = GetPropFromStyles_ImageAlign(cell.Style, row.CellStyle, colStyle);
                r = GetCellTextRect(r, imageSize, imageAlign, cell.Style, row.CellStyle, colStyle, rtl);
            }

            return r;
        }

        /// <summary>
        /// Removes the vertical line on the far side and the horizontal line at the bottom. In
        /// right-to-left layout the vertical line is on the left, so x moves as well.
        /// </summary>
        internal void ExcludeGridLinesFromCellBounds(int rowIndex, int colOrder, bool rightToLeft,
            ref int x, ref int width, ref int height)
        {
            iGColDisposition colDisp = GetColDisposition(colOrder);
            bool isGroupRow = IsGroupRow(rowIndex);
            bool rowTextFlag = (colDisp == iGColDisposition.RowText);
            bool aboveRowTextFlag = (colDisp == iGColDisposition.AboveRowText);
            int colLineWidth = GetColVGridLineWidth(colOrder, isGroupRow, rowTextFlag);
            int rowLineWidth = GetCellHGridLineWidth(rowIndex, isGroupRow, aboveRowTextFlag, null, null);
            if (rightToLeft)
            {
                x += colLineWidth;
            }
            width -= colLineWidth;
            height -= rowLineWidth;
        }

        /// <summary>
        /// Gets the x-coordinate of the column with the specified column order index.
        /// </summary>
        /// <param name="colOrder">
        /// The zero-based order position of the column. For columns being displayed, i.e. not hidden
        /// this is equal to index in Cols collection.
        /// </param>
        /// <param name="firstColIncludesGroupObjectLevelsIndents">
        /// Specify a value indicating that the calculated column coordinates should include
        /// the group object levels indents into the first visible column - default behavior.
        /// </param>
        /// <param name="isFirstVisibleCol">
        /// A value indicating whether the column is the first visible.
        /// </param>
        /// <returns>An integer.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Column order index is invalid.
        /// </exception>
        internal int ColToX(int colOrder, bool firstColIncludesGroupObjectLevelsIndents, out bool isFirstVisibleCol)
        {
            return ColToX(colOrder, (RightToLeft == RightToLeft.Yes), firstColIncludesGroupObjectLevelsIndents,
                out isFirstVisibleCol);
        }

        /// <summary>
        /// Returns the near-side left edge of the column in client coordinates, for both
        /// directions. Frozen columns are not shifted by the horizontal scroll; later columns are.
        /// </summary>
        private int ColToX(int colOrder, bool rightToLeft, bool firstColIncludesGroupObjectLevelsIndents,
            out bool isFirstVisible)
        {
            CheckColIndex(colOrder);

            int x = GetFirstColX(rightToLeft);

            int groupLevelsExtraWidth = GetGroupLevelsExtraWidth();

            // When the indents are not folded into the first visible column, they shift the start
            // of every column instead.
            if (!firstColIncludesGroupObjectLevelsIndents)
            {
                if (rightToLeft)
                {
                    x -= groupLevelsExtraWidth;
                }
                else
                {
                    x += groupLevelsExtraWidth;
                }
            }

            iGColDisposition colDisp = GetColDisposition(colOrder);
            // A row-text column has no slot of its own. Its x is the x of the column at the start
            // of the row-text span, which is the far end in right-to-left layout.
            if (colDisp == iGColDisposition.RowText)
            {
                if (rightToLeft)
                {
                    colOrder = GetRowTextEndColOrder();
                }
                else
                {
                    colOrder = fRowTextStartColNear;
                }
            }

            isFirstVisible = true;
            bool tmpIsFirstVisible = true;
            bool tmpChecked = false;

            for (int colOrderIndex = 0; colOrderIndex < fColCount; colOrderIndex++)
            {
                if (colOrderIndex == fFrozenColCount)
                {
                    x = GetScrolledX(x, rightToLeft);
                }

                int colIndex = fColIdxFromOrd[colOrderIndex];

                iGColData colData = fColDatas[colIndex];

                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
                {
                    // In right-to-left layout the width is subtracted before the match test, so x
                    // ends at the column's left edge. In left-to-right layout the match test comes
                    // first, so x stays at its left edge.
                    if (rightToLeft)
                    {
                        x -= colData.Width;
                        if (firstColIncludesGroupObjectLevelsIndents && isFirstVisible)
                        {
                            x -= groupLevelsExtraWidth;
                        }
                        if (colOrderIndex == colOrder)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (colOrderIndex == colOrder)
                        {
                            break;
                        }
                        if (firstColIncludesGroupObjectLevelsIndents && isFirstVisible)
                        {
                            x += groupLevelsExtraWidth;
                        }
                        x += colData.Width;
                    }

                    // For row text, first-visible status is decided at the first visible column
                    // met. In left-to-right layout this is never the row-text column. In
                    // right-to-left layout it depends on whether that column is inside the
                    // row-text span.
                    if (!tmpChecked && (colDisp == iGColDisposition.RowText))
                    {
                        if (!rightToLeft)
                        {
                            tmpIsFirstVisible = false;
                        }
                        else
                        {
                            tmpIsFirstVisible = (colOrderIndex >= fRowTextStartColNear);
                        }
                        tmpChecked = true;
                    }

                    isFirstVisible = false;
                }
                else
                {
                    // A hidden target column is reported as not first visible. x then holds the
                    // position where it would sit.
                    if (colOrderIndex == colOrder)
                    {
                        isFirstVisible = false;
                        break;
                    }
                }
            }

            if (colDisp == iGColDisposition.RowText)
            {
                isFirstVisible = tmpIsFirstVisible;
            }
            return x;
        }

        /// <summary>
        /// Gets the column index of the column located under a specified x-coordinate.
        /// </summary>
        /// <param name="x">An x-coordinate.</param>
        /// <param name="colIndex">
        /// When this method returns, contains the zero-based index of the column located under the x-coordinate
        /// specifed by the x parameter. If no column is located under x, zero will be used instead.
        /// </param>
        /// <param name="colX">
        /// When this method returns, contains x-coordinate of the column located under the x-coordinate
        /// specifed by the x parameter. If no column is located under x, zero will be used instead.
        /// </param>
        /// <param name="colWidth">
        /// When this method returns, contains the calculated width of the column located under the x-coordinate
        /// specifed by the x parameter. If no column is located under x, zero will be used instead.
        /// </param>
        /// <returns>True if the column exists under the x-coordinate; otherwise, false.</returns>
        internal bool GetColFromX(int x, out int colIndex, out int colX, out int colWidth)
        {
            // The order found is mapped back to a Cols index. On a miss, colIndex is 0, taken from
            // the zeroed order.
            int colOrder;
            bool result = GetColFromXInternal(x, GetGroupObjectColCount(), false, out colOrder, out colX, out colWidth);
            if (result)
            {
                colIndex = fColIdxFromOrd[colOrder];
                return result;
            }
            colIndex = colOrder;
            return result;
        }

        /// <summary>
        /// Compact overload: uses the control's own RightToLeft setting, no trailing offset on the
        /// last column, and ignores the last-column flag.
        /// </summary>
        private bool GetColFromXInternal(int x, int rowDataLevel, bool includeLevelIndents,
            out int colOrder, out int colX, out int colWidth)
        {
            return GetColFromXInternal(x, rowDataLevel, includeLevelIndents, out colOrder, out colX, out colWidth, 0,
                (RightToLeft == RightToLeft.Yes), out _);
        }
        /// <summary>
        /// In right-to-left layout, x is mirrored so the same left-to-right walk can be used. For
        /// example, with Width 500, x 0 becomes 499. The found colX is mirrored back before it is
        /// returned.
        /// </summary>
        private bool GetColFromXInternal(int x, int rowDataLevel, bool includeLevelIndents,
            out int colOrder, out int colX, out int colWidth,
            int lastOffset, bool rightToLeft,
            out bool isLastVisibleCol)
        {
            if (rightToLeft)
            {
                x = Width - x - 1;
            }

            isLastVisibleCol = false;

            // Columns start after the border and the row header. From the first non-frozen column
            // on, positions are shifted by the horizontal scroll.
            int tmpX = GetEffectiveBorderWidth() + fRowHeader.EffectiveWidth();
            int visColsCount = 0;

            for (int colOrderIndex = 0; colOrderIndex < fColCount; colOrderIndex++)
            {
                if (colOrderIndex == fFrozenColCount)
                {
                    tmpX = GetScrolledX(tmpX, false);
                }

                int colIndex = fColIdxFromOrd[colOrderIndex];

                iGColData colData = fColDatas[colIndex];

                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
                {
                    bool isTreeCol;
                    // Without an explicit tree column, the first visible column is treated as the
                    // tree column.
                    if (IsTreeColSpecified())
                    {
                        isTreeCol = IsTreeCol(colIndex);
                    }
                    else
                    {
                        isTreeCol = (visColsCount == 0);
                    }

                    // When level indents are not counted in column widths, the tree column starts
                    // rowDataLevel indents further along. Points inside that indent fall before
                    // the column and end the search.
                    if (isTreeCol && !includeLevelIndents)
                    {
                        tmpX += rowDataLevel * fLevelIndent;
                    }

                    if (x < tmpX)
                    {
                        break;
                    }
                    ++visColsCount;

                    int colWidth2 = colData.Width;
                    // The tree column width either gains the group-object indents, or loses the
                    // indents this row has beyond the group-object levels. For example, with level
                    // 3, 1 group column and an indent of 16, it loses 32.
                    if (isTreeCol)
                    {
                        int groupColCount = GetGroupObjectColCount();
                        if (includeLevelIndents)
                        {
                            colWidth2 += groupColCount * fLevelIndent;
                        }
                        else
                        {
                            colWidth2 -= (rowDataLevel - groupColCount) * fLevelIndent;
                        }
                    }

                    tmpX += colWidth2;
                    // lastOffset widens only the last visible column. The reported colX is taken
                    // back by the same amount, so only the hit area grows, not the column's
                    // position.
                    if (visColsCount == fVisibleColsCount)
                    {
                        tmpX += lastOffset;
                    }

                    if (tmpX > x)
                    {
                        colX = tmpX - colWidth2;
                        if (visColsCount == fVisibleColsCount)
                        {
                            isLastVisibleCol = true;
                            colX -= lastOffset;
                        }
                        if (rightToLeft)
                        {
                            colX = Width - colX - colWidth2;
                        }
                        colOrder = colOrderIndex;
                        colWidth = colWidth2;
                        return true;
                    }
                }
            }
            // On a miss, all outputs are zero, so callers must check the return value rather than
            // test colOrder.
            colOrder = colX = colWidth = 0;
            return false;
        }

        /// <summary>
        /// Gets the y-coordinate of the row with the specified row order index.
        /// </summary>
        /// <param name="rowIndex">The zero-based index of the row.</param>
        /// <returns>An integer.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Row index is invalid.
        /// </exception>
        internal int RowToY(int rowIndex)
        {
            return RowToY(rowIndex, GetHeaderAreaHeight(), GetEffectiveBorderWidth());
        }

        /// <summary>
        /// Hidden rows add no height. The result can be above the cells area for rows scrolled off
        /// the top.
        /// </summary>
        private int RowToY(int rowIndex, int headerSize, int borderSize)
        {
            CheckRowIndex(rowIndex);
            int y = borderSize + headerSize, k, a;
            int b = 0;
            // The viewport's first row may be partly scrolled off. Its hidden part is subtracted
            // only when it is not the first scrollable row, because the scroll bar offset does not
            // cover that case.
            if (rowIndex >= fViewportFirstRowIndex)
            {
                y += fFrozenRowsHeight;
                if (fViewportFirstRowIndex != fFrozenRowCount)
                {
                    y -= fViewportFirstRowHiddenHeight;
                }
                k = fViewportFirstRowIndex;
                a = 1;
            }
            else if (rowIndex < fFrozenRowCount || rowIndex <= fViewportFirstRowIndex / 2)
            {
                k = 0;
                a = +1;
            }
            else
            {
                if (fViewportFirstRowIndex != fFrozenRowCount)
                {
                    y -= fViewportFirstRowHiddenHeight;
                }
                y += fFrozenRowsHeight;
                k = fViewportFirstRowIndex;
                // In a backward walk, k + b reads the row just above k, so each step subtracts the
                // height of the row being passed over.
                a = -1;
                b = -1;
            }

            while (true)
            {
                // Crossing from frozen into scrollable rows. Rows above the viewport are shifted
                // up by the vertical scroll value. Rows below it jump straight to the viewport's
                // first row, skipping the rows scrolled off the top.
                if (k == fFrozenRowCount)
                {
                    if (rowIndex < fViewportFirstRowIndex) // is above viewport
                    {
                        if (IsScrollableVert() && a > 0)
                        {
                            y -= fVScrollBar.Value;
                        }
                    }
                    else
                    {  // is below hidden rows
                        y -= fViewportFirstRowHiddenHeight;
                        k = fViewportFirstRowIndex;
                    }
                }

                if (k == rowIndex)
                {
                    break;
                }

                {
                    iGRowData tmpRow = GetRowDataInternal(k + b);
                    if (IsRowVisibleInternal(tmpRow.Visible, tmpRow.VisibleParentExpanded, tmpRow.VisibleFiltered))
                    {
                        y += a * tmpRow.Height;
                    }
                }

                k += a;
            }

            return y;
        }

        /// <summary>
        /// Frozen rows are tested first, then scanning jumps to the viewport's first row, less its
        /// hidden part. Points above the cells area, or past the last visible row, return false
        /// with zeroed outputs.
        /// </summary>
        internal bool GetRowFromY(int y, out int rowIndex, out int rowY, out int rowHeight)
        {
            int headerSize = GetHeaderAreaHeight();
            int tmpY = GetEffectiveBorderWidth() + headerSize;
            if (y >= tmpY)
            {
                for (int rowIndex2 = 0; rowIndex2 < fRowCount; rowIndex2++)
                {
                    if (rowIndex2 == fFrozenRowCount)
                    {
                        tmpY -= fViewportFirstRowHiddenHeight;
                        rowIndex2 = fViewportFirstRowIndex;
                    }

                    iGRowData row = GetRowDataInternal(rowIndex2);
                    if (IsRowVisibleInternal(row.Visible, row.VisibleParentExpanded, row.VisibleFiltered))
                    {
                        tmpY += row.Height;
                        if (tmpY > y)
                        {
                            rowY = tmpY - row.Height;
                            rowIndex = rowIndex2;
                            rowHeight = row.Height;
                            return true;
                        }
                    }
                }
            }
            rowIndex = rowY = rowHeight = 0;
            return false;
        }

        private int GetSumOfColWidthsAboveRowText()
        {
            int firstVisibleColOrder;
            return GetSumOfColWidthsAboveRowText(out firstVisibleColOrder);
        }
        private int GetSumOfColWidthsAboveRowText(out int firstVisibleAboveRowTextColOrder)
        {
            firstVisibleAboveRowTextColOrder = int.MinValue;
            int result = 0;
            int rowTextEndVisibleColOrder = GetRowTextEndColOrder();
            for (int colOrder = fRowTextStartColNear; colOrder <= rowTextEndVisibleColOrder; colOrder++)
            {
                int colIdx = fColIdxFromOrd[colOrder];
                iGColData colData = GetColData(colIdx);
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIdx))
                {
                    result += colData.Width;
                    if (firstVisibleAboveRowTextColOrder == int.MinValue)
                        firstVisibleAboveRowTextColOrder = colOrder;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the rectangle that represents the bounds of the cell with the specified column and row order indexes.
        /// </summary>
        /// <param name="rowIndex">The zero-based index of the row containing the cell.</param>
        /// <param name="colOrder">
        /// The zero-based order position of the column containing the cell. For columns being displayed (visible)
        /// this is equal to index in Cols collection.
        /// </param>
        /// <param name="includeLevel">
        /// True to include the group object levels indents into the cell bounds; cells in frozen rows
        /// always include them.
        /// </param>
        /// <param name="isFirstVisible">
        /// Determines whether the specified row and column contain the first visible cell of the grid.
        /// </param>
        /// <returns>A rectangle.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Row or column index is invalid.
        /// </exception>
        internal Rectangle GetCellBounds(int rowIndex, int colOrder, bool includeLevel, out bool isFirstVisible)
        {
            // Cell bounds in client coordinates. Group rows, row text, auxiliary columns and
            // merged cells each have their own size rules. Hidden rows and columns give zero
            // height or width.
            int x;
            int y = RowToY(rowIndex);
            int width, height;
            iGRowData row = GetRowDataInternal(rowIndex);
            int colIndex = fColIdxFromOrd[colOrder];
            bool rtl = (RightToLeft == RightToLeft.Yes);

            int rowTextColOrder = Int32.MinValue;

            // On a group row, column index 0 covers the whole row width apart from any area that
            // shows cell values.
            if ((colIndex < 1) && IsGroupRow(row))
            {
                isFirstVisible = true;
                GetRowXAndWidth(rtl, row.Level, rowIndex < fFrozenRowCount || includeLevel, out x, out width);
                if (fDisplayCellValuesInGroups)
                {
                    width -= fDisplayCellValuesInGroupsTotalWidth;
                    if (rtl)
                    {
                        x += fDisplayCellValuesInGroupsTotalWidth;
                    }
                }
                if (IsRowVisibleInternal(row.Visible, row.VisibleParentExpanded, row.VisibleFiltered))
                {
                    height = row.Height;
                }
                else
                {
                    height = 0;
                }
            }
            else
            {
                x = ColToX(colOrder, rowIndex < fFrozenRowCount || includeLevel, out isFirstVisible);

                iGColDisposition colDisp = GetColDisposition(colOrder);
                // Row text lies below the normal cell part of the row and spans the widths of the
                // columns above it.
                if (colDisp == iGColDisposition.RowText)
                {
                    width = GetSumOfColWidthsAboveRowText(out rowTextColOrder);
                    if (IsRowVisibleInternal(row.Visible, row.VisibleParentExpanded, row.VisibleFiltered))
                    {
                        y += row.NormalCellHeight;
                        height = row.Height - row.NormalCellHeight;
                    }
                    else
                    {
                        height = 0;
                    }
                }
                else if (colDisp == iGColDisposition.Auxiliary)
                {
                    width = 0;
                    height = 0;
                }
                else // colDisp == iGColDisposition.Regular || colDisp == iGColDisposition.AboveRowText
                {
                    iGColData colData = GetColData(colIndex);
                    if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
                    {
                        width = colData.Width;
                    }
                    else
                    {
                        width = 0;
                    }

                    if (IsRowVisibleInternal(row.Visible, row.VisibleParentExpanded, row.VisibleFiltered))
                    {
                        if (colDisp == iGColDisposition.AboveRowText)
                        {
                            // Above-row-text cells are clipped to the normal cell height.
                            height = (row.NormalCellHeight < row.Height) ? row.NormalCellHeight : row.Height;
                        }
                        else
                        {
                            height = row.Height;
                        }
                    }
                    else
                    {
                        height = 0;
                    }

                    if (fMergedCellCountAll > 0)
                    {
                        iGCellData cell = GetCellDataInternal(rowIndex, colIndex);
                        if (cell.SpanCols > 1)
                        {
                            // A merge origin widens to cover the columns it spans. In
                            // right-to-left layout the extra width extends to the left.
                            int wd = MergedCellExpandWidthDelta(colOrder, cell.SpanCols);
                            width += wd;
                            if (rtl)
                            {
                                x -= wd;
                            }
                        }
                        if (cell.SpanRows > 1)
                        {
                            height += MergedCellExpandHeightDelta(rowIndex, cell.SpanRows);
                        }
                    }
                }

                if (colDisp != iGColDisposition.Auxiliary)
                {
                    bool isTreeCol;
                    if (colDisp == iGColDisposition.RowText)
                    {
                        int rowTextColIndex = GetColIndex(rowTextColOrder);
                        if (IsTreeColSpecified())
                        {
                            isTreeCol = IsTreeCol(rowTextColIndex);
                        }
                        else
                        {
                            isTreeCol = (rowTextColOrder == GetFirstVisibleColOrder());
                        }
                    }
                    else if (IsTreeColSpecified())
                    {
                        isTreeCol = IsTreeCol(colIndex);
                    }
                    else
                    {
                        isTreeCol = isFirstVisible;
                    }

                    // The tree cell carries the level indents. It gets the full group-levels width
                    // when indents are included or the row is frozen; otherwise it gets only this
                    // row's grouping delta.
                    if (isTreeCol)
                    {
                        if (includeLevel || rowIndex < fFrozenRowCount)
                        {
                            width += GetGroupLevelsExtraWidth();
                        }
                        else
                        {
                            int indentDelta = GetCellWidthGroupingDelta(true, rowIndex, row.Level, GetGroupObjectColCount());
                            if (!rtl)
                            {
                                x -= indentDelta;
                            }
                            width += indentDelta;
                        }
                    }
                }
            }

            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Gets the rectangle that represents the bounds of the cell with the specified column and row order indexes.
        /// </summary>
        /// <param name="rowIndex">The zero-based index of the row containing the cell.</param>
        /// <param name="colOrder">
        /// The zero-based order position of the column containing the cell.
        /// For columns being displayed (visible) this is equal to index in Cols collection.
        /// </param>
        /// <param name="includeLevel">
        /// True to include the group object levels indents into the cell bounds; cells in frozen rows
        /// always include them.
        /// </param>
        /// <returns>A rectangle.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Row or column index is invalid.
        /// </exception>
        internal Rectangle GetCellBounds(int rowIndex, int colOrder, bool includeLevel)
        {
            return GetCellBounds(rowIndex, colOrder, includeLevel, out bool tmpIsFirstVisible);
        }

        /// <summary>
        /// Gets the rectangle that represents the bounds of the areas and buttons that form a row
        /// with the specified row index.
        /// </summary>
        /// <param name="rowIndex">The zero-based index of the row.</param>
        /// <param name="includeLevel">
        /// True to calculate the x-coordinate and width of the cells area including any extra width that appears
        /// because of the row group level; otherwise, false.
        /// </param>
        /// <returns>A rectangle.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Row index is invalid.
        /// </exception>
        internal Rectangle GetRowBounds(int rowIndex, bool includeLevel)
        {
            CheckRowIndex(rowIndex);
            bool rtl = (RightToLeft == RightToLeft.Yes);

            iGRowData row = GetRowDataInternal(rowIndex);
            GetRowXAndWidth(rtl, row.Level, includeLevel, out int x, out int width);

            int y = RowToY(rowIndex);

            int height = row.Height;

            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Row span across all visible columns. When the level area scrolls, the row moves with the
        /// scroll; otherwise it stays put and loses width instead. Right-to-left layout mirrors the
        /// result.
        /// </summary>
        internal void GetRowXAndWidth(bool rightToLeft, int rowLevel, bool includeLevel, out int x, out int width)
        {
            int indent = rowLevel * fLevelIndent;
            x = GetEffectiveBorderWidth() + fRowHeader.EffectiveWidth();
            if (!includeLevel)
            {
                x += indent;
            }
            width = fVisibleColsWidth;
            if (!includeLevel)
            {
                width -= indent;
            }

            if (IsLevelAreaScrollable())
            {
                x -= fHScrollBar.Value;
            }
            else
            {
                width -= fHScrollBar.Value;
            }

            if (rightToLeft)
            {
                x = Width - x - width;
            }
        }

        /// <summary>
        /// Gets the grid cell at the specified x-, and y-coordinates.
        /// </summary>
        /// <param name="x">An x-coordinate.</param>
        /// <param name="y">An y-coordinate.</param>
        /// <param name="includeLevel">
        /// True when the level-related indent is included into the cells' X position and width;
        /// otherwise, false.
        /// </param>
        /// <param name="rowIndex">
        /// When this method returns, contains the zero-based index of the row containing the cell
        /// that is at the x-, and y-coordinates specifed by the x and y parameters.
        /// If no cell is located at the specified coordinates, zero will be used instead.
        /// </param>
        /// <param name="colIndex">
        /// When this method returns, contains the zero-based index of the column containing the cell
        /// that is at the x-, and y-coordinates specifed by the x and y parameters.
        /// If no cell is located at the specified coordinates, zero will be used instead.
        /// </param>
        /// <param name="bounds">
        /// When this method returns, contains the bounds of the cell that is at the x-, and y-coordinates specifed
        /// by the x and y parameters. If no cell is located at the specified coordinates,
        /// <see cref="Rectangle.Empty"/> will be used instead.
        /// </param>
        /// <returns>True if the cell exists at the x-, and y-coordinates specifed by the x and y parameters;
        /// otherwise, false.</returns>
        internal bool GetCellFromPoint(int x, int y, bool includeLevel,
            out int rowIndex, out int colIndex, out Rectangle bounds)
        {
            bool result = GetCellFromPointInternal(x, y, includeLevel, out rowIndex, out int colOrder, out bounds);
            if (result)
            {
                colIndex = fColIdxFromOrd[colOrder];
                return result;
            }
            colIndex = colOrder;
            return result;
        }

        /// <summary>
        /// Resolves a point to a row first, then to a column. Group rows and cell rows are handled
        /// separately, and merged and row-text areas are widened to their full bounds. On any miss,
        /// rowIndex, colOrder and bounds are reset.
        /// </summary>
        private bool GetCellFromPointInternal(int x, int y, bool includeLevel,
            out int rowIndex, out int colOrder, out Rectangle bounds)
        {
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            int cellX, cellY, nearAreaWidth, cellHeight;

            if (!GetRowFromY(y, out rowIndex, out cellY, out cellHeight))
            {
                colOrder = 0;
                bounds = Rectangle.Empty;
                return false;
            }

            iGRowData row = GetRowDataInternal(rowIndex);

            // A group row is one wide area, so it matches as column order 0 unless cell values are
            // shown in groups. In that case, columns from the first shown one on are hit
            // separately.
            if (IsGroupRow(row))
            {
                GetRowXAndWidth(rightToLeft, row.Level, rowIndex < fFrozenRowCount || includeLevel, out cellX, out nearAreaWidth);
                if (x < cellX || x >= cellX + nearAreaWidth)
                {
                    bounds = Rectangle.Empty;
                    rowIndex = 0;
                    colOrder = 0;
                    return false;
                }
            
                if (!fDisplayCellValuesInGroups)
                {
                    colOrder = 0;
                }
                else
                {
                    int cx, cwidth;
                    if (!GetColFromXInternal(x, row.Level, true, out colOrder, out cx, out cwidth))
                    {
                        bounds = Rectangle.Empty;
                        rowIndex = 0;
                        return false;
                    }

                    // Points left of the first column that shows values belong to the group
                    // caption. The caption area ends where the value columns begin, which is on
                    // its left side in right-to-left layout.
                    if (colOrder < fDisplayCellValuesInGroupsFirstColOrder)
                    {
                        colOrder = 0;
                        nearAreaWidth -= fDisplayCellValuesInGroupsTotalWidth;
                        if (rightToLeft)
                        {
                            cellX += fDisplayCellValuesInGroupsTotalWidth;
                        }
                    }
                    else
                    {
                        cellX = cx;
                        nearAreaWidth = cwidth;
                    }
                }
            }
            else
            {
                if (!GetColFromXInternal(x, row.Level, true, out colOrder, out cellX, out nearAreaWidth))
                {
                    bounds = Rectangle.Empty;
                    rowIndex = 0;
                    return false;
                }

                int colIndex = fColIdxFromOrd[colOrder];

                // Covered cells of a merge hold non-positive span values that point back to the
                // origin cell. The origin's full bounds replace the single-cell bounds, so any
                // point in a merge returns the merge's origin and bounds.
                if (fMergedCellCountAll > 0)
                {
                    iGCellData cell = GetCellDataInternal(rowIndex, colIndex);
                    if (cell.SpanCols < 1)
                    {
                        colOrder += cell.SpanCols;
                        colIndex = fColIdxFromOrd[colOrder];
                        cell = GetCellDataInternal(rowIndex, colIndex);
                    }
                    if (cell.SpanRows < 1)
                    {
                        rowIndex += cell.SpanRows;
                        cell = GetCellDataInternal(rowIndex, colIndex);
                    }
                    if (cell.SpanCols > 1 || cell.SpanRows > 1)
                    {
                        Rectangle b = GetCellBounds(rowIndex, colOrder, true, out _);
                        cellX = b.X;
                        cellY = b.Y;
                        nearAreaWidth = b.Width;
                        cellHeight = b.Height;
                    }
                }

                int colOrdAtFirst = GetFirstVisibleColOrder();
                iGColDisposition colDisp = GetColDisposition(colOrder);
                // An above-row-text column is split by height. Its top NormalCellHeight pixels are
                // the cell itself, and the rest belongs to the shared row-text area.
                bool aboveRowTextFlag = (colDisp == iGColDisposition.AboveRowText) && !(y < (cellY + row.NormalCellHeight));
                int colOrdAtRT = GetRowTextStartVisibleColOrder();
                // Hit bounds were measured with indents included. When the caller excludes them,
                // the tree cell loses the row's level indents on its near side. This does not
                // apply to frozen rows, which always include them.
                if (!includeLevel && rowIndex >= fFrozenRowCount)
                {
                    bool isTreeCol;
                    if (IsTreeColSpecified())
                    {
                        isTreeCol = IsTreeCol(colIndex);
                    }
                    else
                    {
                        isTreeCol = (colOrdAtFirst == colOrder);
                    }
                    if (isTreeCol)
                    {
                        if (!aboveRowTextFlag || colOrder == colOrdAtRT)
                        {
                            nearAreaWidth -= row.Level * fLevelIndent;
                            if (!rightToLeft)
                            {
                                cellX += row.Level * fLevelIndent;
                            }
                        }
                    }
                }

                if (colDisp == iGColDisposition.AboveRowText)
                {
                    // The lower part of the row is row text. Its bounds are widened by the visible
                    // columns before and after this one within the row-text span, so the whole
                    // span reports as one cell with colOrder 0.
                    if (aboveRowTextFlag)
                    {
                        cellY += row.NormalCellHeight;
                        cellHeight = row.Height - row.NormalCellHeight;
                        int wd = 0, colIndex2;
                        for (int colOrder2 = colOrder - 1; (colOrder2 >= 0) &&
                            (colOrder2 >= fRowTextStartColNear); colOrder2--)
                        {
                            colIndex2 = fColIdxFromOrd[colOrder2];
                            iGColData colData = fColDatas[colIndex2];
                            if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex2))
                            {
                                wd += colData.Width;
                                bool isTreeCol;
                                if (IsTreeColSpecified())
                                {
                                    isTreeCol = IsTreeCol(colIndex2);
                                }
                                else
                                {
                                    isTreeCol = (colOrdAtFirst == colOrder2);
                                }
                                if (isTreeCol)
                                {
                                    if (!aboveRowTextFlag || colOrder2 == colOrdAtRT)
                                    {
                                        wd += GetGroupLevelsExtraWidth();
                                        if (!includeLevel && rowIndex >= fFrozenRowCount)
                                        {
                                            wd -= row.Level * fLevelIndent;
                                        }
                                    }
                                }
                            }
                        }
                        // In left-to-right layout the columns before this one extend the area to
                        // the left. In right-to-left layout the columns after it do.
                        if (!rightToLeft)
                            cellX -= wd;

                        nearAreaWidth += wd;

                        wd = 0;
                        int rowTextEndColOrder = GetRowTextEndColOrder();
                        for (int colOrder2 = colOrder + 1; colOrder2 <= rowTextEndColOrder; colOrder2++)
                        {
                            colIndex2 = fColIdxFromOrd[colOrder2];
                            iGColData colData = fColDatas[colIndex2];
                            if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex2))
                            {
                                wd += colData.Width;
                                bool isTreeCol;
                                if (IsTreeColSpecified())
                                {
                                    isTreeCol = IsTreeCol(colIndex2);
                                }
                                else
                                {
                                    isTreeCol = (colOrdAtFirst == colOrder2);
                                }
                                if (isTreeCol)
                                {
                                    if (!aboveRowTextFlag || colOrder2 == colOrdAtRT)
                                    {
                                        wd += GetGroupLevelsExtraWidth();
                                        if (!includeLevel && rowIndex >= fFrozenRowCount)
                                        {
                                            wd -= row.Level * fLevelIndent;
                                        }
                                    }
                                }
                            }
                        }
                        if (rightToLeft)
                        {
                            cellX -= wd;
                        }
                        nearAreaWidth += wd;

                        colOrder = 0;
                    }
                    else
                    {
                        cellHeight = row.NormalCellHeight;
                    }
                }

                // The tests above may shrink or shift the area, so the point is checked again. A
                // zero-width area never matches.
                if (nearAreaWidth <= 0 || x < cellX || x >= cellX + nearAreaWidth)
                {
                    bounds = Rectangle.Empty;
                    rowIndex = 0;
                    return false;
                }
            }

            bounds = new Rectangle(cellX, cellY, nearAreaWidth, cellHeight);

            return true;
        }

        /// <summary>
        /// Scrolls the grid as necessary to ensure that a cell at the specified column and row indexes is visible.
        /// </summary>
        /// <param name="rowIndex">The zero-based index of the row containing the cell.</param>
        /// <param name="colIndex">The zero-based index of the column containing the cell.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Row or column index is invalid.
        /// </exception>
        internal void EnsureVisibleCell(int rowIndex, int colIndex)
        {
            // Merged cells bring their whole row and column span into view.
            CheckCellIndexes(rowIndex, colIndex);

            iGCellData cell = GetCellDataInternal(rowIndex, colIndex);
            int rowCount = (cell.SpanRows > 1) ? cell.SpanRows : 1;
            EnsureVisibleRowRangeCore(rowIndex, rowCount);
            int colCount = (cell.SpanCols > 1) ? cell.SpanCols : 1;
            EnsureVisibleColRangeCore(colIndex, colCount);
        }

        /// <summary>
        /// Scrolls the grid as necessary to ensure that the column at the specified index is visible.
        /// </summary>
        /// <param name="colIndex">The zero-based index of the column.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Column index is invalid.
        /// </exception>
        internal void EnsureVisibleCol(int colIndex)
        {
            CheckColIndex(colIndex);
            EnsureVisibleColRangeCore(colIndex, 1);
        }

        /// <summary>
        /// Scrolls by the smaller amount needed. First the near edge is tested against the end of
        /// the frozen columns, then the far edge against the client edge less any vertical scroll
        /// bar. The far scroll is capped so the near edge is never pushed under the frozen area.
        /// For example, with a near gap of 50 and a far overflow of 80, the scroll is 50.
        /// </summary>
        private void EnsureVisibleColRangeCore(int colIndex, int colCount)
        {
            if (!fEnsureVisibleAutoHScroll)
                return;
            if (!IsScrollableHorz())
                return;

            int colOrder = GetColOrder(colIndex);
            // Frozen columns never scroll. A row-text column at index 0 is still handled.
            if (colOrder < fFrozenColCount && !(IsRowTextDisplayed() && colIndex == 0))
            {
                return;
            }

            int xDist, xOverflowDist;

            bool rightToLeft = (RightToLeft == RightToLeft.Yes);
            // Level indents count toward the target width only when there are frozen rows,
            // matching how frozen rows lay out their cells.
            int x = ColToX(colOrder, rightToLeft, fFrozenRowCount > 0, out bool tmpIsFirstVisible), width = 0;

            int borderSize = GetEffectiveBorderWidth();

            iGColDisposition colDisp = GetColDisposition(colOrder);
            if (colDisp == iGColDisposition.RowText)
            {
                width = GetSumOfColWidthsAboveRowText();
                if (fFrozenRowCount > 0)
                {
                    if (tmpIsFirstVisible)
                    {
                        width += GetGroupLevelsExtraWidth();
                    }
                }
            }
            else
            {
                if (colDisp == iGColDisposition.Auxiliary)
                {
                    return;
                }

                int cord = GetColOrder(colIndex);
                for (int i = 0; i < colCount; i++)
                {
                    int idx = fColIdxFromOrd[cord + i];
                    iGColData colData = GetColData(idx);
                    if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, idx))
                    {
                        width += colData.Width;
                    }
                }
                if (fFrozenRowCount > 0)
                {
                    if (tmpIsFirstVisible)
                    {
                        width += GetGroupLevelsExtraWidth();
                    }
                }
            }

            if (rightToLeft)
            {
                xOverflowDist = xDist = x + width - (Width - borderSize - fRowHeader.EffectiveWidth() - fFrozenColsWidth);
                if (xDist > 0)
                {
                    SetHScrollBarValue(fHScrollBar.Value - xDist, true);
                    return;
                }
                xDist = borderSize - x;
                xDist += GetVScrollBarWidth(fVScrollBar.Visible);
                if (-xOverflowDist < xDist)
                {
                    xDist = -xOverflowDist;
                }
                if (xDist > 0)
                {
                    SetHScrollBarValue(fHScrollBar.Value + xDist, true);
                    return;
                }
            }
            else
            {
                xOverflowDist = xDist = borderSize + fRowHeader.EffectiveWidth() + fFrozenColsWidth - x;
                if (xDist > 0)
                {
                    SetHScrollBarValue(fHScrollBar.Value - xDist, true);
                    return;
                }
                xDist = x + width - (Width - borderSize);
                xDist += GetVScrollBarWidth(fVScrollBar.Visible);
                if (-xOverflowDist < xDist)
                {
                    xDist = -xOverflowDist;
                }
                if (xDist > 0)
                {
                    SetHScrollBarValue(fHScrollBar.Value + xDist, true);
                }
            }
        }

        /// <summary>
        /// Scrolls the grid as necessary to ensure that the row at the specified index is visible.
        /// </summary>
        /// <param name="rowIndex">the zero-based index of the row.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Row index is invalid.
        /// </exception>
        internal void EnsureVisibleRow(int rowIndex)
        {
            CheckRowIndex(rowIndex);
            EnsureVisibleRowRangeCore(rowIndex, 1);
        }

        /// <summary>
        /// Frozen rows are always shown. Otherwise, if the row's top is above the scrollable area,
        /// the view scrolls up to it. If its bottom, including a merged span's height, is past the
        /// footer and horizontal scroll bar, the view scrolls down by the smaller of that overflow
        /// and the room left above the row, so the row's top stays in view.
        /// </summary>
        private void EnsureVisibleRowRangeCore(int rowIndex, int rowCount)
        {
            if (!fEnsureVisibleAutoVScroll)
                return;
            if (!IsScrollableVert())
                return;

            if (rowIndex < fFrozenRowCount)
            {
                return;
            }

            int borderSize = GetEffectiveBorderWidth();
            int headerSize = GetHeaderAreaHeight();
            int y = RowToY(rowIndex, headerSize, borderSize);

            int diff;
            int yOverflowDist = diff = headerSize + borderSize + fFrozenRowsHeight - y;
            if (yOverflowDist > 0)
            {
                SetVScrollBarValue(fVScrollBar.Value - yOverflowDist, true);
                return;
            }

            diff = y - Height + borderSize + GetFooterAreaHeight();

            for (int i = rowIndex; i < rowIndex + rowCount; i++)
            {
                iGRowData row = GetRowDataInternal(i);
                if (IsRowVisibleInternal(row.Visible, row.VisibleParentExpanded, row.VisibleFiltered))
                {
                    diff += row.Height;
                }
            }

            diff += GetHScrollBarHeight();
            if (-yOverflowDist < diff)
            {
                diff = -yOverflowDist;
            }
            if (diff > 0)
            {
                SetVScrollBarValue(fVScrollBar.Value + diff, true);
            }
        }

        /// <summary>
        /// Gets the start - near - and end - far - visible cells with start and end bounds.
        /// </summary>
        /// <param name="startCell">Determines the start cell (near).</param>
        /// <param name="startCellBounds">Determines the cell bounds (height and v. coordinate are limited to
        /// the main cell area).</param>
        /// <param name="endCell">Determines the end cell (far).</param>
        /// <param name="endCellBounds">Determines the cell bounds (height and v. coordinate are limited to
        /// the main cell area).</param>
        public void GetStartEndCells(out iGCell startCell, out Rectangle startCellBounds,
            out iGCell endCell, out Rectangle endCellBounds)
        {
            // An empty grid gives null cells and empty bounds.
            if (fRowCount == 0 || fColCount == 0)
            {
                startCell = endCell = null;
                startCellBounds = endCellBounds = Rectangle.Empty;
                return;
            }

            GetStartEndVisibleScrollableCol(out int startColOrder, out int startX, out int startWidth,
                out int endColOrder, out int endX, out int endWidth);

            GetStartEndVisibleScrollableRow(out int startRowIndex, out int startY, out int startHeight,
                out int endRowIndex,out int endY, out int endHeight);

            startCell = new iGCell(this, startRowIndex, fColIdxFromOrd[startColOrder]);
            startCellBounds = new Rectangle(startX, startY, startWidth, startHeight);

            endCell = new iGCell(this, endRowIndex, fColIdxFromOrd[endColOrder]);
            endCellBounds = new Rectangle(endX, endY, endWidth, endHeight);
        }
    }
}
