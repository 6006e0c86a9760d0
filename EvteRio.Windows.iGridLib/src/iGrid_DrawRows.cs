/*
 * Paints the parts of grid rows that sit outside the cell text. It keeps the GDI+ and native GDI
 * clip regions narrowed and restored together, and fills the level-indent squares of tree and
 * grouped rows using per-level brushes. Those brushes are collected by walking back to the
 * ancestor group rows. It also finds the last visible columns and rows, and converts x coordinates
 * for right-to-left layout and horizontal scrolling. Two public methods paint one row header or
 * one cell onto any Graphics; each sets fAdjustDrawingForPrinter only for the length of the call
 * and clears it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvteRio.Windows.iGridLib {
    public partial class iGrid : Control {

        /// <summary>
        /// Narrows the existing GDI+ clip and never widens it, so repeated calls only shrink the
        /// drawable area.
        /// </summary>
        private void SetClipRectGdiPlus(Graphics g, int x, int y, int width, int height) {
            g.IntersectClip(new Rectangle(x, y, width, height));
        }

        /// <summary>
        /// The native call takes right and bottom edges rather than a size, so width and height are
        /// added to x and y here.
        /// </summary>
        private void SetClipRectGdi(IntPtr hdc, int x, int y, int width, int height) {
            iGNativeMethods.IntersectClipRect(hdc, x, y, x + width, y + height);
        }

        /// <summary>
        /// A clip set through an HDC is not part of Graphics.Clip, so the two clips are restored
        /// separately. When there was no native clip, selecting a zero region handle removes native
        /// clipping entirely. The GDI+ clip is set only after ReleaseHdc, because the Graphics
        /// cannot be used while its HDC is held.
        /// </summary>
        private void RestoreGdiPlusAndGdiClipRegions(Graphics g, Region oldClipRegion, IntPtr oldClipHrgn, bool wasNativeClip) {
            IntPtr myHdc = g.GetHdc();
            
            if (wasNativeClip) {
                iGNativeMethods.SelectClipRgn(myHdc, oldClipHrgn);
            } else {
                iGNativeMethods.SelectClipRgn(myHdc, IntPtr.Zero);
            }
            g.ReleaseHdc(myHdc);

            g.Clip = oldClipRegion;
        }

        /// <summary>
        /// Limits drawing to the scrolling column area beside the frozen columns. Left to right,
        /// the area starts at the boundary: x=10, width=300, boundary=110 gives x=110, width=200.
        /// Right to left, frozen columns sit on the right, so the area runs from x up to the
        /// boundary: x=10, boundary=210 gives width=200. Both the GDI+ clip and the native clip are
        /// narrowed so that text drawn through either API is cut. RestoreGdiPlusAndGdiClipRegions
        /// resets both.
        /// </summary>
        private void SetNonFrozenColsClipRect(Graphics g, int lastFrozenColRightPlusOne, int x, int y, int width, int height, bool rightToLeft) {
            if (rightToLeft)
                width = lastFrozenColRightPlusOne - x;
            else {
                width -= lastFrozenColRightPlusOne - x;
                x = lastFrozenColRightPlusOne;
            }
            
            SetClipRectGdiPlus(g, x, y, width, height);

            IntPtr myHdc = g.GetHdc();

            SetClipRectGdi(myHdc, x, y, width, height);

            g.ReleaseHdc(myHdc);
        }

        /// <summary>
        /// Selection is drawn with focused colours while the grid itself, its text editor or an
        /// open drop-down is active, or when fDrawAsFocused forces it.
        /// </summary>
        private bool GetDrawAsFocusedState() {
            return Focused || IsGridInTextEdit() || fDrawAsFocused || IsAnyDropDownActive();
        }

        /// <summary>
        /// Returns the first and last column orders that take part in row-mode selection, or -1 for
        /// both when none do. RowText and Auxiliary columns are always skipped. AboveRowText
        /// columns count even without IncludeInSelect. Column visibility is not checked here.
        /// </summary>
        private void GetSelectableColsInRowMode(out int firstSelectableColOrder, out int lastSelectableColOrder) {
            firstSelectableColOrder = -1;
            lastSelectableColOrder = -1;

            bool rowTextDisplayed = IsRowTextDisplayed();

            for (int colOrder = 0; colOrder < fColCount; colOrder++) {
                iGColDisposition colDisposition = GetColDisposition(colOrder, rowTextDisplayed);

                if (colDisposition != iGColDisposition.RowText && colDisposition != iGColDisposition.Auxiliary) {
                    if (fColDatas[fColIdxFromOrd[colOrder]].IncludeInSelect || colDisposition == iGColDisposition.AboveRowText) {
                        if (firstSelectableColOrder < 0)
                            firstSelectableColOrder = colOrder;
                        lastSelectableColOrder = colOrder;
                    }
                }
            }
        }

        /// <summary>
        /// The indent area scrolls with the columns only when there are no frozen columns taking
        /// width.
        /// </summary>
        private bool IsLevelAreaScrollable() {
            return fFrozenColsWidth == 0;
        }

        private void DrawLevelArea(Graphics g, int rowIndex, int level, int nextLevel, bool isGroupRow, bool isFirstVisibleCol, 
            bool isFirstVisibleIncludedInRowSelectionCol, bool isAboveRowText, bool isFirstVisibleAboveRowTextCol, 
            int colWithAutoLevelX, int colWithAutoLevelWidth, int rowY, int rowHeight, int normalCellHeight, iGCellStyle cellStyle, 
            iGCellStyle rowStyle, iGCellStyle colStyle, bool drawAsRowSelected, bool drawAsFocused, SolidBrush[] levelAreaBrushes,
            bool fillAreaHGridLineVisible, int fillAreaHGridLineWidth, GridLineParams hGridLinesGroupRow, bool rightToLeft, 
            List<iGTreeBranchState> treeBranchData, bool isEven, bool isOdd) {

            // A zero-width column has nothing to paint.
            if (colWithAutoLevelWidth <= 0)
                return;

            // This return also keeps the divisions by fLevelIndent below from dividing by zero.
            if (fLevelIndent == 0)
                return;

            Region oldRegion;
            // Clips only when the indent is wider than the column. Level 3 with an indent of 16
            // needs 48 pixels, so a 40-pixel column is clipped to its own bounds over the full
            // control height.
            if (colWithAutoLevelWidth < (level * fLevelIndent)) {
                oldRegion = g.Clip;
                g.IntersectClip(new Rectangle(colWithAutoLevelX, 0, colWithAutoLevelWidth, Height));
            }
            else
                oldRegion = null;

            int groupLinesWidth;
            if (hGridLinesGroupRow.Visible)
                groupLinesWidth = fGroupRowsGridLinesStyle.Width;
            else
                groupLinesWidth = 0;

            Size full = GetTreeButtonFullSize();

            Color selRowsBackColor;
            if (drawAsFocused)
                selRowsBackColor = GetSelRowsBackColorEffective ();
            else
                selRowsBackColor = GetSelRowsBackColorNoFocusEffective();
            
            // The fill leaves room for the group-row grid line, which is drawn over the square's
            // edge further down.
            int squareWidth = fLevelIndent - groupLinesWidth;

            int levelCellStartX = 0;
            // Counts the squares that at least partly fit, capped at the row's own level minus
            // one. For width 40 and indent 16, (39)/16 = 2; with level 5 this gives min(2, 4) = 2,
            // so levels 0 to 2 are painted and the third square is clipped.
            int lastLevel = Math.Min((colWithAutoLevelWidth - 1) / fLevelIndent, level -1);
            // For ordinary rows in an above-row-text column that is not the first one, squares are
            // limited to the normal cell height so the row-text band below stays unpainted.
            bool doFillLastLevelLine = !isGroupRow && !isFirstVisibleAboveRowTextCol && isAboveRowText;

            for (int iLevel = 0; iLevel <= lastLevel; iLevel++) {
                int squareX;

                // Right to left, the squares are laid out from the column's right edge leftwards.
                if (rightToLeft)
                    squareX = colWithAutoLevelX + colWithAutoLevelWidth - levelCellStartX - fLevelIndent;
                else
                    squareX = colWithAutoLevelX + levelCellStartX;

                int squareSelX = squareX;
                // Right to left, the group grid line lies on the left side of the square, so the
                // fill starts just after it.
                if (rightToLeft)
                    squareSelX += groupLinesWidth;

                int levelRowHeight;
                if (doFillLastLevelLine)
                    levelRowHeight = Math.Min(normalCellHeight, rowHeight);
                else
                    levelRowHeight = rowHeight;

                // Levels that the next row does not continue end in this row, so they leave space
                // for the bottom grid line. For a level-3 row followed by a level-1 row, levels 1
                // and 2 are shortened.
                if (iLevel >= nextLevel && fillAreaHGridLineVisible)
                    levelRowHeight -= fillAreaHGridLineWidth;

                bool isLevelSquareFilled;
                // When DoCustomDrawLevelIndentPart returns false, this level gets no fill and no
                // separator line.
                if (DoCustomDrawLevelIndentPart(rowIndex, iLevel, g, new Rectangle(squareX, rowY, fLevelIndent, levelRowHeight))) {
                    // A brush from FillLevelAreaBrushes marks this level as owned by an ancestor
                    // group row. The square counts as filled even when the brush colour is empty,
                    // so the separator is still drawn.
                    if (iLevel < levelAreaBrushes.Length && levelAreaBrushes[iLevel] != null) {
                        if (!levelAreaBrushes[iLevel].Color.IsEmpty) {
                            g.FillRectangle(levelAreaBrushes[iLevel], squareSelX, rowY, squareWidth, levelRowHeight);
                        }
                        isLevelSquareFilled = true;
                    }
                    else {
                        // Without a group brush, the cell's own back colour is used. In the first
                        // visible column this happens only when fColorizeRowLevelIndent is set.
                        if (fColorizeRowLevelIndent || !isFirstVisibleCol) {
                            Color backColor = GetUniCellBackColorNoDynamicNoSelected(iGGridSection.Cells, cellStyle, rowStyle, colStyle, isEven, isOdd); 
                            if (!backColor.IsEmpty) {
                                using (Brush backBr = new SolidBrush(backColor)) {
                                    g.FillRectangle(backBr, squareX, rowY, fLevelIndent, levelRowHeight);
                                }
                            }
                        }
                        // The selection colour is laid over the square under the same kind of
                        // rule, using the first column included in row selection.
                        if (fColorizeRowLevelIndent || !isFirstVisibleIncludedInRowSelectionCol) {
                            if (drawAsRowSelected) {
                                using (Brush backColorBr = new SolidBrush(selRowsBackColor)) {
                                    g.FillRectangle(backColorBr, squareX, rowY, fLevelIndent, levelRowHeight);
                                }
                            }
                        }
                        isLevelSquareFilled = false;
                    }
                }
                else
                    isLevelSquareFilled = false;

                // Draws the vertical separator on the inner edge of a filled square. The square's
                // far side is the inner edge left to right, and its near side right to left.
                // PenOffset and PenExtra adjust for the pen width.
                if (hGridLinesGroupRow.Visible && isLevelSquareFilled) {
                    if (rightToLeft)
                        g.DrawLine(hGridLinesGroupRow.Pen, squareSelX - hGridLinesGroupRow.PenOffset, rowY, 
                            squareSelX - hGridLinesGroupRow.PenOffset, rowY + rowHeight + hGridLinesGroupRow.PenExtra);
                    else
                        g.DrawLine(hGridLinesGroupRow.Pen, squareSelX + fLevelIndent - hGridLinesGroupRow.PenOffset , rowY, 
                            squareSelX + fLevelIndent - hGridLinesGroupRow.PenOffset, rowY + rowHeight + hGridLinesGroupRow.PenExtra);
                }

                // treeBranchData is indexed by level, so it must hold at least lastLevel + 1
                // entries. A Full branch draws a vertical line through the row, centred on where
                // that level's tree button would sit.
                if (treeBranchData != null && treeBranchData[iLevel] == iGTreeBranchState.Full) {
                    // draw vertical line for the given branch
                    int treeBranchX = GetTreeButtonX(full.Width, squareX, fLevelIndent, rightToLeft) + full.Width / 2;
                    int bottomY;
                    if (doFillLastLevelLine)
                        bottomY = rowY + Math.Min(normalCellHeight, rowHeight);
                    else
                        bottomY = rowY + rowHeight;
                    
                    DrawTreeBranch(g, treeBranchX, rowY, treeBranchX, bottomY, null);
                }
                levelCellStartX += fLevelIndent;
            }

            // Graphics.Clip returns a new Region, so the saved copy is put back and then disposed.
            if (oldRegion != null) {
                g.Clip = oldRegion;
                oldRegion.Dispose();            
            }
        }

        /// <summary>
        /// Builds the brush for one level from the row's cell-style back colour, which is
        /// Color.Empty when the row has no style. The array is grown to level + 1 slots when
        /// needed. Any brush already in the slot is disposed before it is replaced, so the array
        /// owns its brushes.
        /// </summary>
        private void SetLevelBrush(int rowIndex, int level, ref SolidBrush[] levelAreaBrushes) {
            iGCellStyle rowCellStyle = GetRowDataInternal(rowIndex).CellStyle;
            Color backColor = rowCellStyle != null ? rowCellStyle.BackColor : Color.Empty;
            if (levelAreaBrushes.Length < level + 1)
                levelAreaBrushes = (SolidBrush[])iGArrayManager.ExtendArray(levelAreaBrushes, typeof(SolidBrush), 
                    levelAreaBrushes.Length, 
                    level - levelAreaBrushes.Length + 1, levelAreaBrushes.Length, true);
            if (levelAreaBrushes[level] != null)
                levelAreaBrushes[level].Dispose();
            levelAreaBrushes[level] = new SolidBrush(backColor);
        }

        /// <summary>
        /// Walks upward from the row above rowIndex, lowering level each time an earlier row has a
        /// smaller level. Each auto group row found at a smaller level is an enclosing group, and
        /// its colour is stored at its own level. For example, a level-3 row is reached: a normal
        /// level-2 row above lowers level to 2, then an auto group at level 1 sets brush 1, then an
        /// auto group at level 0 sets brush 0 and the walk stops.
        /// </summary>
        private void FillLevelAreaBrushes(int rowIndex, bool isAutoGroupRow,int level, 
            ref SolidBrush[] levelAreaBrushes, ref int lastAutoGroupRowLevel) {
            
            // Rows at level 0 have no enclosing groups.
            if (level == 0)
                return;

            bool isLastAutoGroupRowLevelSet = false;

                for (int r = rowIndex - 1; r >= 0; r--) {

                    iGRowData rData = GetRowDataInternal(r);
                    if (rData.Type == iGRowType.AutoGroupRow) {
                        if (rData.Level < level) {
                            // Only the nearest enclosing auto group row sets
                            // lastAutoGroupRowLevel, and only when the current row is not itself
                            // an auto group row.
                            if (!isLastAutoGroupRowLevelSet) {
                                if (!isAutoGroupRow)
                                    lastAutoGroupRowLevel = rData.Level;
                                isLastAutoGroupRowLevelSet = true;
                            }
                            level = rData.Level;
                            
                            SetLevelBrush(r, level, ref levelAreaBrushes);
                            if (level == 0)
                                return;
                        }
                    }
                    else
                        if (rData.Level < level) {
                            level = rData.Level;
                            if (level == 0)
                                return;
                        }
                }
        }

        /// <summary>
        /// Caches the last visible column's order and its column index; both are -1 when no column
        /// is visible.
        /// </summary>
        private void UpdateLastVisibleColVars() {
            fLastVisibleColOrder = GetLastVisibleColOrder();
            fLastVisibleColIndex = fLastVisibleColOrder >= 0 ? fColIdxFromOrd[fLastVisibleColOrder] : -1;
        }

        /// <summary>
        /// Scans from the end in drawing order and returns the mapped real column order, not the
        /// drawing position.
        /// </summary>
        private int GetLastVisibleColOrder() {
            for (int colOrder = fColCount - 1; colOrder >= 0; colOrder--) {
                int realColOrder = DrawColOrderToColOrder(colOrder);
                if (IsColVisible(fColIdxFromOrd[realColOrder]))
                    return realColOrder;
            }
            return -1;
        }

        private int GetLastVisibleRowIndex(int startSearchFromRowIndex) {
            return GetLastVisibleRowIndex(startSearchFromRowIndex, 0);
        }

        /// <summary>
        /// A start of -1 means the last row. The search runs downwards to searchTillRowIndex
        /// inclusive and returns -1 when none of those rows is visible. A row is visible only when
        /// its own flag, the expanded state of its parents and the filter all allow it.
        /// </summary>
        private int GetLastVisibleRowIndex(int startSearchFromRowIndex, int searchTillRowIndex) {
            if (startSearchFromRowIndex == -1)
                startSearchFromRowIndex = fRowCount - 1;
            for (int iRow = startSearchFromRowIndex; iRow >= searchTillRowIndex; iRow--) {
                iGRowData rData = GetRowDataInternal(iRow);
                if (IsRowVisibleInternal(rData.Visible, rData.VisibleParentExpanded, rData.VisibleFiltered))
                    return iRow;
            }
            return -1;
        }

        /// <summary>
        /// Width taken by grouping indents in a tree column or group row. Frozen rows reserve the
        /// indent of every group column. Other rows subtract their own level: 3 group columns,
        /// level 1 and indent 16 give (3 - 1) * 16 = 32.
        /// </summary>
        private int GetCellWidthGroupingDelta(bool isTreeColOrGroupRow, int rowIndex, int rowDataLevel, int groupObjectColCount) {
            if (isTreeColOrGroupRow) {
                if (rowIndex < fFrozenRowCount) {
                    return groupObjectColCount * fLevelIndent;
                }
                else {
                    return (groupObjectColCount - rowDataLevel) * fLevelIndent;
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Despite the variable name, the loop runs over column orders, limited to both the frozen
        /// count and the column count; the matching order is returned.
        /// </summary>
        private int GetLastVisibleFrozenColOrder() {
            for (int colIndex = Math.Min(fFrozenColCount - 1, fColCount - 1); colIndex >= 0; colIndex--) {
                
                int realColIndex = fColIdxFromOrd[colIndex];
                if (IsColVisible(realColIndex))
                    return colIndex;
            }
            return -1;
        }

        /// <summary>
        /// Searches only the frozen rows that exist, from the last one back to row 0.
        /// </summary>
        private int GetLastVisibleFrozenRowIndex() {
            for (int rowIndex = Math.Min(fFrozenRowCount - 1, fRowCount - 1); rowIndex >= 0; rowIndex--) {
                iGRowData rData = GetRowDataInternal(rowIndex);
                if (IsRowVisibleInternal(rData.Visible, rData.VisibleParentExpanded, rData.VisibleFiltered))
                    return rowIndex;
            }
            return -1;
        }

        /// <summary>
        /// The first column starts after the border and the row header. Right to left, this is
        /// measured in from the control's right edge.
        /// </summary>
        private int GetFirstColX(bool rightToLeft) {
            if (rightToLeft)
                return Width - GetEffectiveBorderWidth() - fRowHeader.EffectiveWidth();
            else
                return GetEffectiveBorderWidth() + fRowHeader.EffectiveWidth();
        }

        /// <summary>
        /// The overload takes the columns area directly, and right to left uses that area's right
        /// edge.
        /// </summary>
        private int GetFirstColX(bool rightToLeft, int colsAreaX, int colsAreaWidth) {
            if (rightToLeft)
                return colsAreaX + colsAreaWidth;
            else
                return colsAreaX;
        }

        /// <summary>
        /// Converts to a scrolled x coordinate. With a scroll value of 50 and x=100, the result is
        /// 50 left to right and 150 right to left.
        /// </summary>
        private int GetScrolledX(int x, bool rightToLeft) {
            if (!IsScrollableHorz())
                return x;
            else
                return rightToLeft ? x + fHScrollBar.Value : x - fHScrollBar.Value;
        }

        /// <summary>
        /// Draws the header contents (text and image) of the row header with the specified row index to the specified <b>Graphics</b> object.
        /// </summary>
        /// <param name="g">Specifies the <b>System.Drawing.Graphics</b> object.</param>
        /// <param name="rowIndex">Specifies the index of the row header to draw.</param>
        /// <param name="x">Specifies the x-coordinate of the upper-left corner.</param>
        /// <param name="y">Specifies the y-coordinate of the upper-left corner.</param>
        /// <param name="width">Specifies the width of contents to print.</param>
        /// <param name="height">Specifies the height of contents to print.</param>
        /// <param name="drawBackground">Specifies whether or not to draw the background of the row header.</param>
        /// <param name="drawSystemBackground">Specifies whether or not to draw the system background of the row header.</param>
        /// <param name="adjustForPrinter">Specifies whether or not to adjust the drawing for printers.</param>
        public void DrawRowHdrContents(Graphics g, int rowIndex, int x, int y, int width, int height, 
                bool drawBackground, bool drawSystemBackground, bool adjustForPrinter) {
            if (g == null)
                throw new ArgumentNullException("g");
            CheckRowIndex(rowIndex); 
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "Width cannot be negative");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "Height cannot be negative");

            // The drawing code reads this flag during the call. The finally block clears it so
            // that later screen painting is unaffected even if drawing throws.
            fAdjustDrawingForPrinter = adjustForPrinter;
            try {
                fRowHeader.DrawRowHdrWithoutGridLines (g, x, y, width, height, rowIndex, iGControlState.Normal, false, drawBackground, 
                    drawSystemBackground, RightToLeft == RightToLeft.Yes);
            } finally {
                fAdjustDrawingForPrinter = false;
            }
        }

        /// <summary>
        /// Draws the contents (text and image) of the cell with specified row index and column index to the specified <b>Graphics</b> object.
        /// </summary>
        /// <param name="g">Specifies the <b>System.Drawing.Graphics</b> object.</param>
        /// <param name="rowIndex">Specifies the index of the row where the cell to draw is located.</param>
        /// <param name="colIndex">Specifies the index of the column where the cell to draw is located.</param>
        /// <param name="drawContents">Specifies whether or not to draw the contents of the cell.</param>
        /// <param name="x">Specifies the x-coordinate of the upper-left corner.</param> 
        /// <param name="y">Specifies the y-coordinate of the upper-left corner.</param>
        /// <param name="width">Specifies the width of contents to print.</param>
        /// <param name="height">Specifies the height of contents to print.</param>
        /// <param name="drawBackground">Specifies whether or not to draw the background of the cell.</param>
        /// <param name="backgroundX">Specifies the x-coordinate of the background drawing.</param>
        /// <param name="backgroundY">Specifies the y-coordinate of the background drawing.</param>
        /// <param name="backgroundWidth">Specifies the width of the background drawing.</param>
        /// <param name="backgroundHeight">Specifies the height of the background drawing.</param>
        /// <param name="isEven">Specifies if the cell is even.</param>
        /// <param name="isOdd">Specifies if the cell is odd.</param>
        /// <param name="drawComboButton">Specifies whether or not to draw the combo button.</param>
        /// <param name="drawEllipsisButton">Specifies whether or not to draw the ellipsis button.</param>
        /// <param name="drawTreeButton">Specifies whether or not to draw the tree button.</param>
        /// <param name="plainElemControls">Specifies whether or not to draw the element (combo, ellipsis, etc) buttons and expand/collapse buttons without the visual styles.</param>
        /// <param name="treeBranchState">Specifies the state of the tree branch that will be included into the tree button in this cell.</param>
        /// <param name="forceTreeButtonExpanded">Specifies whether to draw the tree button indicating whether this group row is expanded by the <b>Expanded</b> property of the corresponding row,
        ///  or to draw it as if the group row is expanded, even if it isn't</param>
        /// <param name="customTreeLinesPen">Used only if corresponding cell is a tree button cell.</param>
        /// <param name="adjustForPrinter">Specifies whether or not to adjust the drawing for printers.</param>
        public void DrawCellContents(Graphics g, int rowIndex, int colIndex, bool drawContents, int x, int y, int width, int height, 
            bool drawBackground, int backgroundX, int backgroundY, int backgroundWidth, int backgroundHeight, bool isEven, bool isOdd,
            bool drawComboButton, bool drawEllipsisButton, bool drawTreeButton, bool plainElemControls, 
            iGTreeBranchState treeBranchState, bool forceTreeButtonExpanded, Pen customTreeLinesPen, bool adjustForPrinter) {
            
            // Public column indexes are shifted by one, because internal column 0 is not a public
            // column. Validation below therefore checks the internal index.
            colIndex++;
            if (g == null)
                throw new ArgumentNullException("g");
            CheckCellIndexes(rowIndex, colIndex);
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "Width cannot be negative");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "Height cannot be negative");
            if (drawBackground) {
                if (backgroundWidth < 0)
                    throw new ArgumentOutOfRangeException("backgroundWidth", "The background width cannot be negative");
                if (backgroundHeight < 0)
                    throw new ArgumentOutOfRangeException("backgroundHeight", "The background height cannot be negative");
            }

            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
            iGCellStyle colStyle = GetColData(colIndex).CellStyle;
            iGRowData rData = GetRowDataInternal(rowIndex);

            IiGControlPaint controlPaint;
            // When printing, visual-style rendering is replaced by the plain painter.
            if (adjustForPrinter && fCellControlPaintStyle.RenderWithXPStyles)
                controlPaint = cControlPaintPlain;
            else
                controlPaint = fCellControlPaintStyle.ControlPaint;

            Size treeButtonFullSize = GetTreeButtonFullSize(controlPaint);
            int treeButtonAreaWidth = GetTreeButtonAreaWidth(treeButtonFullSize);

            iGTreeButtonState treeButton;
            // The tree button belongs to the designated tree column, or to the first visible
            // column when no tree column is set.
            bool isFirstVisibleCol = IsTreeColSpecified() ? IsTreeCol(colIndex) : 
                IsFirstVisibleCol(GetColOrder(colIndex));

            // The button is drawn only when requested, and only in group rows or in that column
            // past internal column 0.
            if (drawTreeButton &&
                    ((IsGroupRow(rData) || (colIndex >= 1 &&
                            isFirstVisibleCol))))
                treeButton = rData.TreeButton;
            else
                treeButton = iGTreeButtonState.Absent;

            fAdjustDrawingForPrinter = adjustForPrinter;
            // The cell is drawn disabled when the grid is not enabled for drawing or its combined
            // styles disable it.
            iGControlState currentState = 
                    IsEnabledForDrawing() && GetPropFromStyles_Enabled(cellData.Style, rData.CellStyle, colStyle) ? iGControlState.Normal : 
                         iGControlState.Disabled;
            Color foreColor, backColor;
            Font cellFont;
            // Colours and font are resolved without selection, so the drawn cell always shows its
            // unselected look.
            GetUniCellFormattingNoSelected(iGGridSection.Cells, 
                rowIndex, colIndex, cellData.Style, rData.CellStyle, colStyle, 
                currentState, isEven, isOdd, false, false, out foreColor, out backColor, out cellFont);
            // Internal column 0 is never treated as part of a group row.
            bool isGroupRow = (rData.Type == iGRowType.AutoGroupRow || rData.Type == iGRowType.ManualGroupRow)
                 && colIndex != 0;
            try{
                DrawUniCellContents(iGGridSection.Cells, g, controlPaint,
                    rowIndex, colIndex, drawContents, x, y, width, height, drawBackground, 
                    backgroundX, backgroundY, backgroundWidth, backgroundHeight,   
                    cellData.Value, cellData.AuxValue, cellData.ImageIndex,
                    cellData.Style, rData.CellStyle, colStyle, false, false, false, false, false,
                    currentState,
                    GetPropFromStyles_ReadOnly(cellData.Style, rData.CellStyle, colStyle), 
                    GetPropFromStyles_SingleClickEdit(cellData.Style, rData.CellStyle, colStyle),   
                    true, treeButton, rData.Expanded || forceTreeButtonExpanded, treeButtonFullSize, 
                    treeButtonAreaWidth, treeBranchState, customTreeLinesPen, drawComboButton, drawEllipsisButton, 
                    plainElemControls, foreColor, backColor, cellFont, null, iGSortOrder.None, -1, false, false, false, isGroupRow);
            } finally {
                // Cleared even when drawing throws, so that later painting is not left in printer
                // mode.
                fAdjustDrawingForPrinter = false;
            }
        }
    }
}
