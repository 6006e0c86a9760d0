/*
 * Paints the cell area and the row headers of the grid for one paint request. A single method
 * walks the visible rows: frozen rows first, then the rows from the viewport's first row onward.
 * For each row it walks the columns in draw order and works out each cell's rectangle, covering
 * tree level indents, group rows, row text and merged cell spans. It then works out the cell's
 * selection, mouse state and colours, hands the drawing to DrawUniCellContents, and adds grid
 * lines, focus rectangles and the row header. GDI+ and native GDI clip regions are kept in step so
 * scrolled rows and columns do not paint over frozen ones. With extended grid lines on, the space
 * below the last row gets placeholder lines and row headers, and every pen, brush and region
 * created here is disposed at the end.
 */
using System;
using System.Collections.Generic;
using Forms = System.Windows.Forms;
using Drawing = System.Drawing;


namespace EvteRio.Windows.iGridLib {
    public partial class iGrid : Forms.Control, System.ComponentModel.ICustomTypeDescriptor, System.ComponentModel.ISupportInitialize {
        /// <summary>
        /// x, y, width and height bound the row header strip together with the cells beside it.
        /// clipRectangle is tested against each row's vertical span and each cell's horizontal
        /// span, so only the parts that intersect it are painted. The clip changes made on g are
        /// undone before the extended lines are drawn at the end.
        /// </summary>
        private void DrawCellsAndRowHdrs(System.Drawing.Graphics g, int x, int y, int width, int height, System.Drawing.Rectangle clipRectangle) {
            // There is nothing to paint when the area has no size or lies entirely outside the
            // invalidated rectangle.
            if (width <= 0 || height <= 0 || !clipRectangle.IntersectsWith(new Drawing.Rectangle(x, y, width, height)))
                return;
            // With no rows and no extended grid lines there is nothing to draw, not even
            // placeholder lines below the rows.
            if (fRowCount == 0 && fExtendGridLinesMode == iGExtendGridLinesMode.None)
                return;

            // In right-to-left layout the row header sits on the right. Cells are laid out
            // leftward from a start X that is their right edge, which is why many X computations
            // below subtract a width.
            bool myRightToLeft = RightToLeft == Forms.RightToLeft.Yes;
            IiGControlPaint myControlPaint = fCellControlPaintStyle.ControlPaint;
            bool myHasMergedCells = fMergedCellCountAll > 0;
            // Search cursor into fSelectedRows, carried from row to row. int.MaxValue means no
            // search has run yet. A negative value marks the previous search as a miss and is
            // complemented before the next search; for -1 that gives 0, a search from the start.
            int mySelectedRowsListPos = int.MaxValue;
            // Whether the current row is in fSelectedRows. It is recomputed only while that list
            // is non-empty, so it stays false otherwise.
            bool myIsRowSelected = false;
            int mySelectableColStart;
            int mySelectableColEnd;
            // Range of column orders that take part in row selection. It limits the row-mode
            // highlight, the row focus rectangle and the mouse selection preview.
            GetSelectableColsInRowMode(out mySelectableColStart, out mySelectableColEnd);
            bool myMouseSelecting = IsMousePressedSelection();
            int mySelectCellsStartRowIndex = 0;
            int mySelectCellsEndRowIndex = 0;
            int mySelectCellsStartColOrder = 0;
            int mySelectCellsEndColOrder = 0;
            System.Drawing.Brush mySelectCellsBrush = null;
            // During a mouse drag selection, the drag start held in fMouseData and the current end
            // held in the iGSelectCellsData tag are ordered with GetMinMax, so start never exceeds
            // end whichever way the drag goes. For example, a drag from row 8 up to row 3 gives
            // start 3 and end 8.
            if (myMouseSelecting) {
                iGSelectCellsData myData = (iGSelectCellsData)fMouseData.Tag;
                GetMinMax(myData.EndRowIndex, fMouseData.RowIndex, out mySelectCellsStartRowIndex, out mySelectCellsEndRowIndex);
                GetMinMax(myData.EndColOrder, fMouseData.ColOrder, out mySelectCellsStartColOrder, out mySelectCellsEndColOrder);
                var myColor = fRowMode ? GetSelRowsBackColorEffective() : GetSelCellsBackColorEffective();
                // Row mode takes the row selection colour and cell mode the cell selection colour.
                // Either is reused with alpha 50, so the preview fill laid over each cell tints it
                // without hiding its contents. The brush is disposed at the end of the method.
                myColor = System.Drawing.Color.FromArgb(50, myColor.R, myColor.G, myColor.B);
                mySelectCellsBrush = new System.Drawing.SolidBrush(myColor);
            }
            // Separate bit tests, because horizontal and vertical extension can be switched on
            // independently.
            bool myExtendHGridLines = (fExtendGridLinesMode & iGExtendGridLinesMode.Horizontal) > 0;
            bool myExtendVGridLines = (fExtendGridLinesMode & iGExtendGridLinesMode.Vertical) > 0;

            Drawing.Color myGridLinesColor;
            Drawing.Color mySeparatingLinesColor;
            // Theme colours for the cell area. One is for ordinary grid lines; the other is used
            // only for the lines separating frozen columns and frozen rows.
            GetThemeGridLineColors(myControlPaint, iGThemeArea.Cells, out myGridLinesColor, out mySeparatingLinesColor);
            // Each GridLineParams carries a pen together with Visible, Width, PenOffset and
            // PenExtra. The pens are created here and disposed only in the cleanup at the end, so
            // an early return added after this point would skip disposing them.
            GridLineParams myVertGridLinesParams = GetGridLineStyleParams(fVGridLinesStyle, iGOrientation.Vertical, myGridLinesColor);
            GridLineParams myVertLastColGridLinesParams = GetGridLineStyleParams(fVLastColGridLineStyle, iGOrientation.Vertical, myGridLinesColor);
            GridLineParams myHorzGridLinesParams = GetGridLineStyleParams(fHGridLinesStyle, iGOrientation.Horizontal, myGridLinesColor);
            GridLineParams myHorzLastRowGridLineParams = GetGridLineStyleParams(fHLastRowGridLineStyle, iGOrientation.Horizontal, myGridLinesColor);
            GridLineParams myHorzGroupRowsGridLinesParams = GetGridLineStyleParams(fGroupRowsGridLinesStyle, iGOrientation.Horizontal, myGridLinesColor);
            GridLineParams myVertFrozenSeparatingLineParams = GetGridLineStyleParams(fFrozenColsSeparatingLineStyle, iGOrientation.Vertical, mySeparatingLinesColor);
            GridLineParams myHorzFrozenSeparatingLineParams = GetGridLineStyleParams(fFrozenRowsSeparatingLineStyle, iGOrientation.Horizontal, mySeparatingLinesColor);
            GridLineParams myHorzExtGridLinesParams = GetGridLineStyleParams(fHExtendedGridLineStyle, iGOrientation.Horizontal, myGridLinesColor);
            GridLineParams myVertExtGridLinesParams = GetGridLineStyleParams(fVExtendedGridLineStyle, iGOrientation.Vertical, myGridLinesColor);

            // Splits the area into the header strip and the cells. For example, with x 0, width
            // 500 and a 40-pixel header, left-to-right puts the cells from 40 to 499.
            // Right-to-left puts the cells from 0 to 459 and starts the header at 460.
            int myRowHdrWidth = fRowHeader.EffectiveWidth();
            int myRowHdrStartX = myRightToLeft ? x + width - myRowHdrWidth : x;
            int myCellsStartX = myRightToLeft ? x : x + myRowHdrWidth;
            int myCellsStartY = y;
            int myCellsWidth = width - myRowHdrWidth;
            int myCellsHeight = height;
            // End coordinates are inclusive (start plus size minus one). Later tests such as a
            // value greater than myCellsEndX rely on this.
            int myCellsEndY = myCellsStartY + myCellsHeight - 1;
            int myCellsEndX = myCellsStartX + myCellsWidth - 1;

            // Empty native regions used as buffers into which GetClipRgn copies the device
            // context's clip, so that clip can be handed back when restoring. Both handles are
            // deleted in the cleanup.
            IntPtr myOldClipHrgn = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
            System.Drawing.Region myOldRowClip = null;
            IntPtr myOldRowClipHrgn = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
            // Whether the device context had a native clip when the clip below the frozen rows was
            // captured; GetClipRgn returns 1 only when one exists.
            bool myWasNativeRowClip = false;
            // True while the clip limiting drawing to the scrolled, non-frozen columns is active.
            // It is set when the column walk reaches fFrozenColCount and cleared by the local
            // restore function.
            bool myNonFrozenColsClipSet = false;

            // save and set clip region in GDI+ and GDI
            System.Drawing.Region myOldClip = g.Clip;
            // The GDI+ clip is narrowed to the area, and the native clip further down is set to
            // the same rectangle, so anything drawn through the HDC is clipped alike.
            SetClipRectGdiPlus(g, x, y, width, height);
            // GDI+ drawing on g is not allowed while the HDC is held, so it is released right
            // after the native clip is set.
            IntPtr myHdc = g.GetHdc();
            // Records whether a native clip existed before, together with a copy of it; both are
            // passed to the restore call.
            bool myWasNativeClip = iGNativeMethods.GetClipRgn(myHdc, myOldClipHrgn) == 1;

            // Drops the non-frozen columns clip once the scrolled part of a row is done. It goes
            // back to the clip captured below the frozen rows when one was set, otherwise to the
            // clip captured on entry, keeping GDI+ and GDI in step. It runs before drawing row
            // text that begins in frozen columns and after the scrolled part of every drawn row.
            void restoreClipBeforeSettingNonFrozenColsClip() {
                if (myNonFrozenColsClipSet) {
                    // non-frozen cols clip must during frozen cols drawing be
                    // necessarily cleared otherwise frozen cols will be clipped
                    if (myOldRowClip != null)
                        RestoreGdiPlusAndGdiClipRegions(g, myOldRowClip, myOldRowClipHrgn, myWasNativeRowClip);
                    else
                        RestoreGdiPlusAndGdiClipRegions(g, myOldClip, myOldClipHrgn, myWasNativeClip);
                    // Cleared so that a second call within the same row does nothing.
                    myNonFrozenColsClipSet = false;
                }
            }

            SetClipRectGdi(myHdc, x, y, width, height);
            g.ReleaseHdc(myHdc);

            // Row focus rectangle, gathered across the row's cells. X comes from the first
            // qualifying cell and the width accumulates. X is nullable so that "not set yet" can
            // be told apart from an X of 0.
            int? myFocusX = null;
            int myFocusY = 0;
            int myFocusWidth = 0;
            int myFocusHeight = 0;
            // Whether the row focus rectangle starts in scrolled columns. This decides whether it
            // is drawn before the non-frozen clip is dropped, so it is clipped with those columns,
            // or after.
            bool myFocusRectScrolledHorzRelatedToFrozenCols = false;
            // Stays true until the first non-frozen row is reached. That row triggers the clip
            // below the frozen rows, the level brush setup and the tree branch state.
            bool myFirstRow = true;
            // Last visible frozen column order and last visible frozen row index. Cells and rows
            // matching them get the frozen separating lines.
            int myLastVisibleFrozenColOrder = GetLastVisibleFrozenColOrder();
            int myLastVisibleFrozenRowIndex = GetLastVisibleFrozenRowIndex();
            // Each group object column adds one fLevelIndent of width to the tree column. For
            // example, 2 such columns with fLevelIndent 16 add 32 pixels.
            int myGroupObjectColCount = GetGroupObjectColCount();
            int myGroupObjectColsWidth = myGroupObjectColCount * fLevelIndent;
            int myNextRowLevel = 0;
            // One brush slot per level, sized by the group object column count. Slots at and
            // beyond the current row's level are cleared for each row, and every brush left in the
            // array is disposed at the end.
            Drawing.SolidBrush[] myLevelBrushes = new Drawing.SolidBrush[myGroupObjectColCount];
            // Whether the indentation area scrolls horizontally with the columns or stays fixed.
            // It changes where group rows are placed and which part of a group row's bottom line
            // is drawn.
            bool myLevelAreaScrollable = IsLevelAreaScrollable();
            Drawing.Size myTreeButtonFullSize = GetTreeButtonFullSize(myControlPaint);
            int myTreeButtonAreaWidth = GetTreeButtonAreaWidth(myTreeButtonFullSize);
            // Highest level index currently holding a brush, or -1 when none does. It sizes the
            // row focus indent and the start of a row's bottom line.
            int myLastLevelBrushIndex = -1;
            // Row text is a cell drawn below the normal part of a row, over the columns marked
            // AboveRowText. These values say whether it is shown and up to which column its grid
            // line runs.
            int myRowTextEndVisibleColOrder = GetRowTextEndVisibleColOrder();
            bool myRowTextDisplayed = IsRowTextDisplayed();
            bool myAnotherRowTextGroupDrawn = false;
            // Roots of merged cells already painted in this call. A non-root part met later is
            // skipped if its root is listed; otherwise that part paints the whole merged cell
            // itself. The list exists only when the grid has merged cells.
            List<iGCellNavigator> myPreviouslyDrawnMergedCells = null;
            if (myHasMergedCells) {
                myPreviouslyDrawnMergedCells = new List<iGCellNavigator>();
            }

            bool myControlEnabled = Enabled;
            bool myDrawAsFocusedState = GetDrawAsFocusedState();
            int myVScrollBarWidth = GetVScrollBarWidth();
            // When fScrollBarOpacity is 1, the vertical scroll bar's width is taken off the
            // horizontal extent (from the left in right-to-left) and the horizontal bar's height
            // off the bottom. Cells whose style asks to fit contents into the viewport clamp their
            // drawing to these bounds.
            int myOpaqueHScrollBarStartX = myCellsStartX;
            if (fScrollBarOpacity == 1 && myRightToLeft) {
                myOpaqueHScrollBarStartX += myVScrollBarWidth;
            }
            int myOpaqueHScrollBarWidth = myCellsWidth;
            if (fScrollBarOpacity == 1) {
                myOpaqueHScrollBarWidth -= myVScrollBarWidth;
            }
            int myOpaqueHScrollBarEndX = myOpaqueHScrollBarStartX + myOpaqueHScrollBarWidth;
            int myOpaqueVScrollBarStartY = myCellsStartY;
            int myOpaqueVScrollBarEndY = myOpaqueVScrollBarStartY + myCellsHeight;
            if (fScrollBarOpacity == 1) {
                myOpaqueVScrollBarEndY -= GetHScrollBarHeight();
            }

            // Per-level tree branch states. The list is created at the first non-frozen row only
            // when tree lines are visible, and is updated for each later row.
            List<iGTreeBranchState> myGTreeBranchesState = null;

            // Top Y of the row being drawn. After each row it becomes that row's bottom, so after
            // the loop it marks where the empty space below the rows begins.
            int myLevelAreaEndY = myCellsStartY;
            int myNextVisibleRow = 0;
            bool myFirstLevelAreaCellInVisiblePartOrder = false;
            // The pass with r = -1 only finds the first visible row and draws nothing. After that,
            // r jumps to the next visible row found in the body instead of being incremented.
            for (int r = -1; r < fRowCount; r = myNextVisibleRow) {
                // The first pass draws the row normally. A group row whose cell values are shown
                // gets a second pass that draws those values column by column.
                int myDrawPass = 1;
                // The level found while searching for this row is used here, which is why frozen
                // rows always count as level 0.
                int myRowLevel = myNextRowLevel;
                // Width of the indentation before the row's cells, one fLevelIndent per level. For
                // example, level 2 with fLevelIndent 16 gives 32.
                int myLevelBrushWidth = myRowLevel * fLevelIndent;
                bool myIsAutoGroupRow;
                bool myIsGroupRow;
                iGRowData myRowData;
                if (r > -1) {
                    myRowData = GetRowDataInternal(r);
                    myIsAutoGroupRow = myRowData.Type == iGRowType.AutoGroupRow;
                    myIsGroupRow = myIsAutoGroupRow || myRowData.Type == iGRowType.ManualGroupRow;
                } else {
                    myRowData = default(iGRowData);
                    myIsAutoGroupRow = false;
                    myIsGroupRow = false;
                }

                // find the next visible row and its level
                myNextVisibleRow = r + 1;
                // Skips rows that are not visible. On reaching fFrozenRowCount it jumps to
                // fViewportFirstRowIndex, so rows scrolled above the viewport are never visited.
                // Past the last row, the next level is 0. For example, with 2 frozen rows and the
                // viewport starting at row 10, the order is 0, 1, 10, 11 and so on.
                while (true) {
                    if (myNextVisibleRow >= fRowCount) {
                        myNextRowLevel = 0;
                        break;
                    }
                    if (myNextVisibleRow == fFrozenRowCount)
                        myNextVisibleRow = fViewportFirstRowIndex;
                    iGRowData myNextRowData = GetRowDataInternal(myNextVisibleRow);
                    if (IsRowVisibleInternal(myNextRowData.Visible, myNextRowData.VisibleParentExpanded, myNextRowData.VisibleFiltered)) {
                        // Only scrolled rows take their level; frozen rows are drawn without
                        // indentation.
                        if (myNextVisibleRow >= fFrozenRowCount) {
                            myNextRowLevel = myNextRowData.Level;
                        } else {
                            myNextRowLevel = 0;
                        }
                        break;
                    }
                    ++myNextVisibleRow;
                }

                if (r != -1) {
                    // clear obsolete level brushes
                    for (int i = myRowLevel; i < myLevelBrushes.Length; ++i)
                        myLevelBrushes[i] = null;

                    // fill level brushes with the current row values
                    if (myIsAutoGroupRow) {
                        // SetLevelBrush fills the slot for this row's level, and that level
                        // becomes the highest filled index.
                        SetLevelBrush(r, myRowLevel, ref myLevelBrushes);
                        myLastLevelBrushIndex = myRowLevel;
                    } else {
                        // For other rows, the slots at and above this level were just cleared. The
                        // highest filled index is therefore searched downward from one level
                        // below, ending at -1 when no slot holds a brush.
                        if (myLastLevelBrushIndex >= myRowLevel) {
                            myLastLevelBrushIndex = myRowLevel - 1;
                            for (; myLastLevelBrushIndex >= 0; --myLastLevelBrushIndex) {
                                if (myLevelBrushes[myLastLevelBrushIndex] != null)
                                    break;
                            }
                        }
                    }

                    // First scrolled row: everything that depends on where the scrolled part
                    // begins is set up here, once.
                    if (myFirstRow && r >= fFrozenRowCount) {
                        // When frozen rows were drawn above and the grid scrolls vertically, the
                        // clip is narrowed to start below them, so a partly hidden first scrolled
                        // row cannot paint over the frozen rows. The narrowed GDI+ and native
                        // clips are saved as the row clip that the local restore function returns
                        // to.
                        if (myLevelAreaEndY > myCellsStartY && IsScrollableVert()) {
                            // Height from the frozen rows' bottom to the area's bottom. For
                            // example, y 0, height 300 and frozen rows ending at 60 give 240.
                            int myClippedHeight = height - (myLevelAreaEndY - y);
                            SetClipRectGdiPlus(g, x, myLevelAreaEndY, width, myClippedHeight);
                            myOldRowClip = g.Clip;
                            myHdc = g.GetHdc();
                            SetClipRectGdi(myHdc, x, myLevelAreaEndY, width, myClippedHeight);
                            myWasNativeRowClip = iGNativeMethods.GetClipRgn(myHdc, myOldRowClipHrgn) == 1;
                            g.ReleaseHdc(myHdc);
                        }

                        // The rows before the viewport's first row are never visited by the loop,
                        // so the level brushes and their highest index are filled here starting
                        // from this row.
                        FillLevelAreaBrushes(r, myIsAutoGroupRow, myRowLevel, ref myLevelBrushes, ref myLastLevelBrushIndex);
                        if (fTreeLinesVisible) {
                            myGTreeBranchesState = new List<iGTreeBranchState>();
                            FillTreeBranchData(myGTreeBranchesState, r, true, null);
                        }
                        // The first scrolled row may be partly scrolled off. Moving its top up by
                        // the hidden height leaves only its lower part showing; for example, a
                        // 20-pixel row with 8 pixels hidden starts 8 pixels above where the
                        // scrolled part begins.
                        myLevelAreaEndY -= fViewportFirstRowHiddenHeight;
                        // The parity of the first scrolled row comes from how many visible rows
                        // precede it, so alternating row formatting stays with the same rows while
                        // scrolling. It is flipped after every row.
                        myFirstLevelAreaCellInVisiblePartOrder = fViewportFirstRowVisibleCountBefore % 2 == 1;
                        myFirstRow = false;
                    } else if (myGTreeBranchesState != null) {
                        FillTreeBranchData(myGTreeBranchesState, r, false, null);
                    }

                    // A group boundary follows this row when it is a group row, when the next
                    // visible row has any non-normal type, or when no visible row follows. At a
                    // boundary the bottom line is drawn across the whole row after the column walk
                    // instead of cell by cell.
                    bool myNextRowExists = myNextVisibleRow < fRowCount;
                    bool myNextRowIsGroupRow = myNextRowExists && GetRowDataInternal(myNextVisibleRow).Type != iGRowType.Normal;
                    bool myGroupBoundaryAfterRow = myIsGroupRow || myNextRowIsGroupRow || !myNextRowExists;
                    GridLineParams myHorzGridLinesParamsEffective;
                    int myHorzGridLinesOffset;
                    // Chooses the row's bottom line in this order: frozen separator, then the
                    // group rows line, then the last row line, then the normal line. The offset
                    // ranks that line against each cell's vertical line priority (1 normal, 2
                    // frozen separator, 3 last column) when choosing which line is shortened where
                    // they cross.
                    if (r == myLastVisibleFrozenRowIndex) {
                        myHorzGridLinesOffset = 2;
                        myHorzGridLinesParamsEffective = myHorzFrozenSeparatingLineParams;
                    } else if (myIsGroupRow || myNextRowIsGroupRow) {
                        myHorzGridLinesOffset = 1;
                        myHorzGridLinesParamsEffective = myHorzGroupRowsGridLinesParams;
                    } else if (r == fLastVisibleRowIndex) {
                        myHorzGridLinesOffset = 3;
                        myHorzGridLinesParamsEffective = myHorzLastRowGridLineParams;
                    } else {
                        myHorzGridLinesOffset = 1;
                        myHorzGridLinesParamsEffective = myHorzGridLinesParams;
                    }
                    bool myHorzGridLinesVisibleEffective = myHorzGridLinesParamsEffective.Visible;
                    // X where the first column begins, which is its right edge in right-to-left.
                    // Every pass over the row restarts from it.
                    int myFirstColX = GetFirstColX(myRightToLeft, myCellsStartX, myCellsWidth);
                    // Bottom of the row, and the top of the next one.
                    int myRowBottomY = myLevelAreaEndY + myRowData.Height;
                    bool myGroupRowSelected = false;

                    // In cell mode, a group row counts as selected when any of its cells is
                    // selected. In single selection mode this applies only to the current row; in
                    // modes other than single and the two multi modes it never applies.
                    if (myIsGroupRow && !fRowMode) {
                        bool isSelMode;
                        switch (fSelectionMode) {
                            case iGSelectionMode.One:
                                isSelMode = fCurCell.RowIndex == r;
                                break;
                            case iGSelectionMode.MultiSimple:
                            case iGSelectionMode.MultiExtended:
                                isSelMode = true;
                                break;
                            default:
                                isSelMode = false;
                                break;
                        }

                        if (isSelMode) {
                            for (int c = 0; c < fColCount; ++c) {
                                if (GetCellSelectedInternal(r, c)) {
                                    myGroupRowSelected = true;
                                    break;
                                }
                            }
                        }
                    }
                    // A row-wide focus rectangle is drawn for the current row when it is a group
                    // row or the grid is in row mode, focus rectangles are on and the grid draws
                    // as focused.
                    bool myFocusRowIndicator = fCurCell.RowIndex == r && (myIsGroupRow || fRowMode) && fFocusRect && myDrawAsFocusedState;

                    // Test that row visible part is inside clipRectangle vertical bounds.
                    if (clipRectangle.Bottom >= myLevelAreaEndY && clipRectangle.Top < myRowBottomY) {

                        int myCellStartX;
                        int myLevelIndentDeficit;
                        // Runs once per draw pass. It repeats only for a group row with cell
                        // values shown, after myIsGroupRow has been switched off so the columns
                        // are walked one by one.
                        while (true) {
                            myCellStartX = myFirstColX;
                            // Looks for r in fSelectedRows starting at the position found for the
                            // previous row rather than at the start. After a miss, the next search
                            // restarts at 0.
                            if (fSelectedRows.Count > 0) {
                                if (mySelectedRowsListPos < 0)
                                    mySelectedRowsListPos = ~mySelectedRowsListPos;
                                if (mySelectedRowsListPos == int.MaxValue)
                                    mySelectedRowsListPos = fSelectedRows.IndexOf(r);
                                else if (mySelectedRowsListPos == fSelectedRows.Count)
                                    mySelectedRowsListPos = ~mySelectedRowsListPos;
                                else
                                    mySelectedRowsListPos = fSelectedRows.IndexOf(r, mySelectedRowsListPos);
                                myIsRowSelected = mySelectedRowsListPos >= 0;
                            }

                            // Row text geometry, gathered from the AboveRowText columns. An X of
                            // int.MinValue means the starting column has not been met yet.
                            int myRowTextX = int.MinValue;
                            int myRowTextWidth = 0;
                            int myRowTextY = 0;
                            bool myTreeColFound = false;
                            bool myLevelAreaDrawn = false;
                            myLevelIndentDeficit = 0;
                            // Passed to DrawLevelArea: whether this is the first drawn cell of the
                            // row, and whether the selectable columns have not been reached yet.
                            bool myFirstCellInRow = true;
                            bool myBeforeSelectableCols = true;

                            // cd is the draw position. For normal rows DrawColOrderToColOrder maps
                            // it to a column order. For group rows it is pinned to order 0 and the
                            // walk stops after one cell, which spans all visible columns.
                            for (int cd = 0; cd < fColCount; ++cd) {
                                int myColOrder;
                                if (myIsGroupRow) {
                                    myColOrder = 0;
                                } else {
                                    myColOrder = DrawColOrderToColOrder(cd);
                                }

                                // fColIdxFromOrd maps a column order to its data index. Column
                                // data, cell data and styles use the data index; positions and
                                // selection ranges use the order.
                                int myDataCol = fColIdxFromOrd[myColOrder];
                                iGColData myColData = fColDatas[myDataCol];
                                bool myIsTreeCol;
                                // Without an explicit tree column, the first visible column acts
                                // as one. The flag stays true until a visible column sets
                                // myTreeColFound, and hidden columns are skipped before that can
                                // happen.
                                if (IsTreeColSpecified()) {
                                    myIsTreeCol = IsTreeCol(myDataCol);
                                } else {
                                    myIsTreeCol = !myTreeColFound;
                                }
                                iGTreeButtonState myTreeButton;
                                if (myIsTreeCol || myIsGroupRow) {
                                    myTreeButton = myRowData.TreeButton;
                                } else {
                                    myTreeButton = iGTreeButtonState.Absent;
                                }
                                // Places a column among the normal cells, above the row text, in
                                // the row text cell, or as auxiliary, which is not drawn. Group
                                // rows always use Normal.
                                iGColDisposition myColDisposition = myIsGroupRow ? iGColDisposition.Normal : GetColDisposition(myColOrder, myRowTextDisplayed);
                                iGCellData dataCell = GetCellDataInternal(r, myDataCol);
                                iGCellStyle colStyle = myColData.CellStyle;
                                iGCellStyle rowStyle = myRowData.CellStyle;

                                // Coordinates of the cell that owns the drawing: the cell itself
                                // or, for a non-root part of a merged cell, the root. A non-root
                                // part's SpanRows and SpanCols hold non-positive offsets to the
                                // root. For example, a part at row 5, order 3 with offsets -1 and
                                // -1 resolves to the root at row 4, order 2.
                                int cell0Row = r;
                                int cell0Col = myColOrder;

                                // adjust cell to merged cell span 0 cell
                                if (myHasMergedCells) {
                                    if (dataCell.SpanCols < 1 || dataCell.SpanRows < 1) { // merged cell non-root
                                        cell0Row += dataCell.SpanRows;
                                        cell0Col += dataCell.SpanCols;
                                    }
                                }
                                int cell0DataCol = fColIdxFromOrd[cell0Col];
                                // The kind of the owning cell decides below which bottom line it
                                // gets and how it joins the drag selection preview.
                                iGCellKindAsMerged myMergedCellKind = GetCellKindAsMerged(cell0Row, cell0DataCol);
                                GridLineParams myCellHorzGridLineParams = null;
                                int myCellHorzGridLineWidth = 0;
                                int myCellHorzGridLineOffset = 0;
                                bool myCellHorzGridLineVisible;

                                // A cell above the row text in a row that actually shows row text
                                // gets the plain horizontal line under it, separating it from the
                                // row text. That line shows only when both horizontal and vertical
                                // lines are on.
                                if (myColDisposition == iGColDisposition.AboveRowText && myRowData.NormalCellHeight < myRowData.Height) {
                                    myCellHorzGridLineVisible = myHorzGridLinesParams.Visible && myVertGridLinesParams.Visible;
                                    myCellHorzGridLineParams = myHorzGridLinesParams;
                                    myCellHorzGridLineWidth = myHorzGridLinesParams.Width;
                                    myCellHorzGridLineOffset = 1;
                                } else {
                                    switch (myMergedCellKind) {

                                        // A normal cell uses the bottom line chosen for the whole
                                        // row.
                                        case iGCellKindAsMerged.Normal:
                                            myCellHorzGridLineVisible = myHorzGridLinesVisibleEffective;
                                            if (myHorzGridLinesVisibleEffective) {
                                                myCellHorzGridLineParams = myHorzGridLinesParamsEffective;
                                                myCellHorzGridLineWidth = myHorzGridLinesParamsEffective.Width;
                                                myCellHorzGridLineOffset = myHorzGridLinesOffset;
                                            }
                                            break;

                                        // A merged root uses the line of the last visible row it
                                        // spans, chosen in the same order as for the row. So a
                                        // root reaching the last frozen row gets the frozen
                                        // separator at its bottom.
                                        case iGCellKindAsMerged.MergedRoot:
                                            int cell0SpanLastVisRowIndex = MergedCellLastVisibleRowIndex(cell0Row, GetCellDataInternal(cell0Row, cell0DataCol).SpanRows);
                                            if (cell0SpanLastVisRowIndex == myLastVisibleFrozenRowIndex) {
                                                myCellHorzGridLineOffset = 2;
                                                myCellHorzGridLineParams = myHorzFrozenSeparatingLineParams;
                                            } else if (myNextRowIsGroupRow) {
                                                myCellHorzGridLineOffset = 1;
                                                myCellHorzGridLineParams = myHorzGroupRowsGridLinesParams;
                                            } else if (cell0SpanLastVisRowIndex == fLastVisibleRowIndex) {
                                                myCellHorzGridLineOffset = 3;
                                                myCellHorzGridLineParams = myHorzLastRowGridLineParams;
                                            } else {
                                                myCellHorzGridLineOffset = 1;
                                                myCellHorzGridLineParams = myHorzGridLinesParams;
                                            }
                                            myCellHorzGridLineVisible = myCellHorzGridLineParams.Visible;
                                            myCellHorzGridLineWidth = myCellHorzGridLineParams.Width;
                                            break;

                                        // For any other kind, visible is set but the params stay
                                        // null and the width stays 0. No bottom line is drawn for
                                        // such a cell, and no height is reserved for one.
                                        default:
                                            myCellHorzGridLineVisible = true;
                                            break;
                                    }
                                }

                                bool myDrawCell = true;
                                int myCellX;
                                int myCellY;
                                int myCellWidth;
                                int myCellHeight;
                                int myMergedCellsWidthDelta = 0;
                                int myMergedCellsHeightDelta = 0;
                                int myMergedCellsYDelta = 0;
                                int mySpanColsDrawn = 0;
                                // Parity used for alternating row formatting. A merged cell drawn
                                // from a row below its root recomputes it for the root row.
                                bool myOddRowForCell = myFirstLevelAreaCellInVisiblePartOrder;

                                // The row text cell lies below the AboveRowText cells and uses the
                                // X, width and Y gathered from them. Its height is the part of the
                                // row beyond the normal cell height.
                                if (myColDisposition == iGColDisposition.RowText) {
                                    // When the row text begins in frozen columns, the non-frozen
                                    // clip is dropped first; otherwise its part over the frozen
                                    // columns would be clipped away.
                                    if (fRowTextStartColNear < fFrozenColCount) {
                                        restoreClipBeforeSettingNonFrozenColsClip();
                                    }
                                    myCellX = myRowTextX;
                                    // In right-to-left the gathered X is the right edge, so the
                                    // width is subtracted to reach the left edge.
                                    if (myRightToLeft) {
                                        myCellX -= myRowTextWidth;
                                    }
                                    myCellY = myRowTextY;
                                    myCellWidth = myRowTextWidth;
                                    myCellHeight = myRowData.Height - myRowData.NormalCellHeight;
                                } else {
                                    // Only normal rows take part in merging.
                                    if (!myIsGroupRow && myHasMergedCells) {
                                        // A merged root is widened and heightened over its spanned
                                        // columns and rows. mySpanColsDrawn makes the column walk
                                        // skip the columns it covers.
                                        if (dataCell.SpanCols >= 1 && dataCell.SpanRows >= 1) {
                                            // merged cell root
                                            if (dataCell.SpanCols > 1) {
                                                myMergedCellsWidthDelta = MergedCellExpandWidthDelta(myColOrder, dataCell.SpanCols);
                                                mySpanColsDrawn = dataCell.SpanCols - 1;
                                            }
                                            if (dataCell.SpanRows > 1) {
                                                myMergedCellsHeightDelta = MergedCellExpandHeightDelta(r, dataCell.SpanRows);
                                            }
                                        } else { // merged cell non-root
                                            iGCellNavigator navigatorMergedCell0 = new iGCellNavigator(cell0Row, cell0DataCol);
                                            if (myPreviouslyDrawnMergedCells.Contains(navigatorMergedCell0)) {
                                                // the merged cell was already drawn together with its root cell
                                                myDrawCell = false;
                                            } else {
                                                // the merged cell starts above the drawn rows, so it is drawn from here
                                                for (int cRow = cell0Row; cRow < r; ++cRow) {
                                                    // Walks the visible rows from the root down to the
                                                    // row before r. Each one moves the cell's top up and
                                                    // adds to its height, so the merged cell is drawn
                                                    // from the root row's top.
                                                    if (IsRowVisibleInternal(cRow)) {
                                                        iGRowData cRowData = GetRowDataInternal(cRow);
                                                        if (IsRowVisibleInternal(cRowData.Visible, cRowData.VisibleParentExpanded, cRowData.VisibleFiltered)) {
                                                            myMergedCellsYDelta -= cRowData.Height;
                                                            myMergedCellsHeightDelta += cRowData.Height;
                                                        }
                                                    }
                                                }
                                                // From here on the root's value, style and spans are
                                                // used, so this part draws the root's contents.
                                                dataCell = GetCellDataInternal(cell0Row, cell0DataCol);
                                                colStyle = fColDatas[cell0DataCol].CellStyle;
                                                rowStyle = GetRowDataInternal(cell0Row).CellStyle;
                                                // Counts the columns and rows of the merge that
                                                // remain from the current position. For example, a
                                                // root at order 2 spanning 3 columns, met at order
                                                // 3, leaves 2. The width is then expanded over 2
                                                // columns starting here, and mySpanColsDrawn becomes
                                                // 1.
                                                int mergedCellSpanCols = cell0Col + dataCell.SpanCols - myColOrder;
                                                int mergedCellSpanRows = cell0Row + dataCell.SpanRows - r;
                                                myMergedCellsWidthDelta += MergedCellExpandWidthDelta(myColOrder, mergedCellSpanCols);
                                                myMergedCellsHeightDelta += MergedCellExpandHeightDelta(r, mergedCellSpanRows);
                                                mySpanColsDrawn = mergedCellSpanCols - 1;
                                                // Flips the parity once for each visible row between
                                                // the root and r, giving the parity the root row
                                                // would have had.
                                                for (int cRow = r - 1; cRow >= cell0Row; --cRow) {
                                                    if (IsRowVisibleInternal(cRow)) {
                                                        myOddRowForCell = !myOddRowForCell;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The first AboveRowText column at or after
                                    // fRowTextStartColNear marks where the row text starts.
                                    // Checking for X still at int.MinValue lets only one column
                                    // claim it.
                                    bool myRowTextStartCol = myColDisposition == iGColDisposition.AboveRowText
                                        && myColOrder >= fRowTextStartColNear
                                        && myRowTextX == int.MinValue;

                                    // The row-mode highlight applies only to selectable rows and
                                    // to columns inside the selectable range.
                                    bool myColSelectedInternal = myIsRowSelected
                                        && myRowData.Selectable
                                        && fHighlightSelCells
                                        && myColOrder >= mySelectableColStart && myColOrder <= mySelectableColEnd;

                                    if (!myIsGroupRow) {
                                        // On reaching the first non-frozen column, drawing is
                                        // clipped to the scrolled part, but only when horizontal
                                        // scrolling is possible. X also moves by the scroll
                                        // offset, so every later column is placed in scrolled
                                        // coordinates.
                                        if (myColOrder == fFrozenColCount) {
                                            if (IsScrollableHorz()) {
                                                SetNonFrozenColsClipRect(g, myCellStartX, myCellsStartX, myCellsStartY, myCellsWidth, myCellsHeight, myRightToLeft);
                                                myNonFrozenColsClipSet = true;
                                            }
                                            myCellStartX = GetScrolledX(myCellStartX, myRightToLeft);
                                        }

                                        // Auxiliary and hidden columns take no space. continue
                                        // also skips the X advance at the end of the walk.
                                        if (myColDisposition == iGColDisposition.Auxiliary || !IsColVisible(myColData.Visible, myColData.ShowWhenGrouped, myDataCol))
                                            continue;

                                        // The level area (indent fill and tree lines) is drawn
                                        // once per row at the tree column, and only for scrolled
                                        // rows above level 0. It spans the column width plus all
                                        // group object columns. For a non-root merged part it
                                        // takes its styles from the root.
                                        if (!myLevelAreaDrawn && myIsTreeCol) {
                                            if (r >= fFrozenRowCount && myRowLevel > 0) {
                                                int myLevelAreaWidth = myColData.Width + myGroupObjectColsWidth;
                                                int myLevelAreaX = myCellStartX;
                                                if (myRightToLeft) {
                                                    myLevelAreaX -= myLevelAreaWidth;
                                                }
                                                iGCellStyle myLevelAreaCellStyle = dataCell.Style;
                                                iGCellStyle myLevelAreaRowStyle = rowStyle;
                                                iGCellStyle myLevelAreaColStyle = colStyle;
                                                if (myHasMergedCells) {
                                                    if (dataCell.SpanCols < 1 || dataCell.SpanRows < 1) {
                                                        myLevelAreaCellStyle = GetCellDataInternal(cell0Row, cell0DataCol).Style;
                                                        myLevelAreaRowStyle = GetRowDataInternal(cell0Row).CellStyle;
                                                        myLevelAreaColStyle = fColDatas[cell0DataCol].CellStyle;
                                                    }
                                                }
                                                DrawLevelArea(g, r, myRowLevel, myNextRowLevel, false, myFirstCellInRow, myBeforeSelectableCols && myColOrder >= mySelectableColStart,
                                                              myColDisposition == iGColDisposition.AboveRowText, myRowTextStartCol,
                                                              myLevelAreaX, myLevelAreaWidth, myLevelAreaEndY, myRowData.Height, myRowData.NormalCellHeight,
                                                              myLevelAreaCellStyle, myLevelAreaRowStyle, myLevelAreaColStyle, myColSelectedInternal, myDrawAsFocusedState, myLevelBrushes,
                                                              myCellHorzGridLineVisible, myCellHorzGridLineWidth, myHorzGroupRowsGridLinesParams, myRightToLeft, myGTreeBranchesState,
                                                              myFirstLevelAreaCellInVisiblePartOrder, !myFirstLevelAreaCellInVisiblePartOrder);
                                            }
                                            myLevelAreaDrawn = true;
                                        }

                                        // The tree column's cell starts after the row's
                                        // indentation and gains the group object width less that
                                        // indentation. For example, width 100, group object width
                                        // 32 and level 1 with fLevelIndent 16 give a cell starting
                                        // 16 pixels in and 116 pixels wide.
                                        myCellWidth = myColData.Width;
                                        if (myIsTreeCol) {
                                            if (r >= fFrozenRowCount) {
                                                if (myRowLevel > 0) {
                                                    if (myRightToLeft) {
                                                        myCellStartX -= myLevelBrushWidth;
                                                    } else {
                                                        myCellStartX += myLevelBrushWidth;
                                                    }
                                                }
                                                myCellWidth += myGroupObjectColsWidth - myLevelBrushWidth;
                                                // When the level exceeds the group object column
                                                // count, the indentation can push the width below
                                                // zero. A negative total of the width plus num
                                                // indents is kept in myLevelIndentDeficit and added
                                                // later to where the row's bottom line starts.
                                                if (myRowLevel > myGroupObjectColCount) {
                                                    int num;
                                                    if (myRowLevel <= myLastLevelBrushIndex)
                                                        num = myLastLevelBrushIndex - myRowLevel;
                                                    else
                                                        num = myRowLevel - (myLastLevelBrushIndex + 1);
                                                    if (myCellWidth + num * fLevelIndent < 0)
                                                        myLevelIndentDeficit = myCellWidth + num * fLevelIndent;
                                                }
                                            } else {
                                                // Frozen rows have no indentation, so the tree
                                                // column simply gains the group object width.
                                                myCellWidth += myGroupObjectColsWidth;
                                            }
                                            myTreeColFound = true;
                                        }

                                    } else { // if (myIsGroupRow)
                                        // A nested group row gets its level area across the
                                        // visible columns. When the level area scrolls, it moves
                                        // with the horizontal scroll. Otherwise it stays fixed and
                                        // is trimmed where it would reach into the strip of the
                                        // vertical scroll bar width.
                                        if (myRowLevel > 0) {
                                            int xTemp = myCellStartX;
                                            int xWidth = fVisibleColsWidth;
                                            if (myLevelAreaScrollable) {
                                                xTemp = GetScrolledX(xTemp, myRightToLeft);
                                                if (myRightToLeft) {
                                                    xTemp -= xWidth;
                                                }
                                            } else {
                                                if (myRightToLeft) {
                                                    xTemp -= xWidth;
                                                }
                                                if (myRightToLeft) {
                                                    int myOverlap = myCellsStartX + myVScrollBarWidth - xTemp;
                                                    if (myOverlap > 0) {
                                                        xTemp = myCellsStartX + myVScrollBarWidth;
                                                        xWidth -= myOverlap;
                                                    }
                                                } else {
                                                    int myOverlap = xTemp + xWidth - (myCellsStartX + myCellsWidth - myVScrollBarWidth);
                                                    if (myOverlap > 0) {
                                                        xWidth -= myOverlap;
                                                    }
                                                }
                                            }
                                            DrawLevelArea(g, r, myRowLevel, myNextRowLevel, true, true, true, false, false,
                                                          xTemp, xWidth, myLevelAreaEndY, myRowData.Height, myRowData.NormalCellHeight,
                                                          null, rowStyle, null, myColSelectedInternal, myDrawAsFocusedState, myLevelBrushes,
                                                          myCellHorzGridLineVisible, myCellHorzGridLineWidth,
                                                          myHorzGroupRowsGridLinesParams, myRightToLeft, myGTreeBranchesState, false, false);
                                        }

                                        // The group row's single cell starts after its indentation
                                        // and spans the visible columns less that indentation.
                                        // With a scrolling level area it is moved by the scroll
                                        // value; otherwise its width shrinks by that value
                                        // instead.
                                        if (myRightToLeft) {
                                            myCellStartX -= myLevelBrushWidth;
                                        } else {
                                            myCellStartX += myLevelBrushWidth;
                                        }

                                        if (myLevelAreaScrollable) {
                                            if (myRightToLeft)
                                                myCellStartX += fHScrollBar.Value;
                                            else
                                                myCellStartX -= fHScrollBar.Value;
                                        }

                                        myCellWidth = fVisibleColsWidth - myLevelBrushWidth;
                                        if (!myLevelAreaScrollable) {
                                            myCellWidth -= fHScrollBar.Value;
                                        }
                                    }
                                    // Merged spans add to whichever width was worked out above.
                                    myCellWidth += myMergedCellsWidthDelta;

                                    // focus rectangle bounds
                                    if (myFocusRowIndicator && myDrawPass == 1) {
                                        // A group row's focus rectangle takes the X and width of
                                        // its single cell, once.
                                        if (myIsGroupRow) {
                                            if (!myFocusX.HasValue) {
                                                myFocusX = myCellStartX;
                                                myFocusWidth = myCellWidth;
                                                myFocusRectScrolledHorzRelatedToFrozenCols = myLevelAreaScrollable;
                                            }
                                        } else if (fRowMode && myColOrder >= mySelectableColStart && myColOrder <= mySelectableColEnd) {
                                            int focusRectRowLevelIndent = (myRowLevel - myLastLevelBrushIndex - 1) * fLevelIndent;
                                            if (!myFocusX.HasValue) {
                                                myFocusX = myCellStartX;
                                                // A rectangle starting in frozen columns stays put
                                                // while scrolled ones move. This flag chooses on
                                                // which side of dropping the non-frozen clip the
                                                // rectangle is drawn.
                                                myFocusRectScrolledHorzRelatedToFrozenCols = myColOrder >= fFrozenColCount;
                                                if (myFocusRectScrolledHorzRelatedToFrozenCols == false)
                                                    myFocusWidth -= fHScrollBar.Value;
                                                if (myIsTreeCol && fColorizeRowLevelIndent && focusRectRowLevelIndent > 0) {
                                                    if (myRightToLeft)
                                                        myFocusX += focusRectRowLevelIndent;
                                                    else
                                                        myFocusX -= focusRectRowLevelIndent;
                                                }
                                            }
                                            if (myIsTreeCol) {
                                                if (fColorizeRowLevelIndent || !myBeforeSelectableCols) {
                                                    if (focusRectRowLevelIndent > 0)
                                                        myFocusWidth += focusRectRowLevelIndent;
                                                }
                                            }
                                            myFocusWidth += myCellWidth;
                                        }
                                    }

                                    // AboveRowText cells take only the normal cell height, or the
                                    // whole row when that is smaller, and add their width to the
                                    // row text. The tree column adds only its plain column width
                                    // unless it is the starting column.
                                    if (myColDisposition == iGColDisposition.AboveRowText) {
                                        if (myRowData.NormalCellHeight <= myRowData.Height) {
                                            myCellHeight = myRowData.NormalCellHeight;
                                        } else {
                                            myCellHeight = myRowData.Height;
                                        }
                                        if (myIsTreeCol && !myRowTextStartCol) {
                                            myRowTextWidth += myColData.Width;
                                        } else if (myCellWidth > 0) {
                                            myRowTextWidth += myCellWidth;
                                        }

                                        // The row text starts at this cell's X, shifted by a
                                        // negative width if the cell has one. Its top is the
                                        // bottom of the normal part of the row.
                                        if (myRowTextStartCol) {
                                            myRowTextX = myCellStartX;
                                            if (myCellWidth < 0) {
                                                if (myRightToLeft) {
                                                    myRowTextX -= myCellWidth;
                                                } else {
                                                    myRowTextX += myCellWidth;
                                                }
                                            }
                                            myRowTextY = myLevelAreaEndY + myCellHeight;
                                        }
                                    } else {
                                        myCellHeight = myRowData.Height;
                                    }
                                    myCellHeight += myMergedCellsHeightDelta;
                                    // In right-to-left myCellStartX is the cell's right edge until
                                    // here. Subtracting the width gives the left edge, which is
                                    // also where the next cell's right edge lies.
                                    if (myRightToLeft) {
                                        myCellStartX -= myCellWidth;
                                    }
                                    myCellX = myCellStartX;
                                    // For a merged part drawn from below its root, the Y delta is
                                    // negative and lifts the top to the root row.
                                    myCellY = myLevelAreaEndY + myMergedCellsYDelta;
                                    myFirstCellInRow = false;
                                    if (myColOrder >= mySelectableColStart) {
                                        myBeforeSelectableCols = false;
                                    }
                                }

                                // A cell is skipped when it lies outside the invalidated rectangle
                                // horizontally, has no positive size, or was already drawn with
                                // its merged root. Its geometry above still advances X.
                                bool myDrawThisTime = clipRectangle.Right > myCellX && clipRectangle.X < myCellX + myCellWidth;
                                bool myCellHasProperSize = myCellHeight > 0 && myCellWidth > 0;
                                bool myDrawNormally = myDrawThisTime && myCellHasProperSize && myDrawCell;
                                if (myDrawNormally) {
                                    // In the first pass, a group row draws its title cell only
                                    // when fGroupTitleLastVisibleColOrder is not -1. In the second
                                    // pass, only columns from
                                    // fDisplayCellValuesInGroupsFirstColOrder on are drawn.
                                    if (myDrawPass == 1) {
                                        if (myIsGroupRow && fGroupTitleLastVisibleColOrder == -1)
                                            myDrawNormally = false;
                                    } else if (myDrawPass == 2) {
                                        if (myColOrder < fDisplayCellValuesInGroupsFirstColOrder)
                                            myDrawNormally = false;
                                    }
                                }

                                if (myDrawNormally) {
                                    // Recording the root lets later parts of the same merged cell
                                    // skip drawing.
                                    if (myMergedCellKind == iGCellKindAsMerged.MergedRoot) {
                                        myPreviouslyDrawnMergedCells.Add(new iGCellNavigator(cell0Row, cell0DataCol));
                                    }

                                    bool myCellIsLastFrozenCol;
                                    bool myCellIsLastVisibleCol;

                                    // For a cell spanning columns, the line at its end belongs to
                                    // its last visible spanned column. Otherwise
                                    // GetColVGridLineColOrder picks the column whose line closes
                                    // the cell, which takes group rows and the row text cell into
                                    // account.
                                    if (dataCell.SpanCols > 1) {
                                        int myCellLastVisibleColOrder = MergedCellLastVisibleColOrder(cell0Col, dataCell.SpanCols);
                                        myCellIsLastFrozenCol = myCellLastVisibleColOrder == myLastVisibleFrozenColOrder;
                                        myCellIsLastVisibleCol = myCellLastVisibleColOrder == fLastVisibleColOrder;
                                    } else {
                                        int myColOrderGridLine = GetColVGridLineColOrder(cell0Col, myIsGroupRow, myColDisposition == iGColDisposition.RowText, myRowTextEndVisibleColOrder);
                                        myCellIsLastFrozenCol = myColOrderGridLine == myLastVisibleFrozenColOrder;
                                        myCellIsLastVisibleCol = myColOrderGridLine == fLastVisibleColOrder;
                                    }

                                    int myCellVGridLineWidth;
                                    bool myCellVGridLineVisible;
                                    // Gets the width reserved for the closing vertical line and
                                    // whether it is drawn, depending on whether that column is the
                                    // last visible, the last frozen, or an ordinary one.
                                    GetColVGridLineWidthAndVisible(myCellIsLastVisibleCol, myCellIsLastFrozenCol, myVertLastColGridLinesParams.Visible, myVertFrozenSeparatingLineParams.Visible, myVertGridLinesParams.Visible, out myCellVGridLineWidth, out myCellVGridLineVisible);

                                    // Group rows that show cell values draw no vertical lines, and
                                    // in the second pass only the last column draws one.
                                    if (fDisplayCellValuesInGroups && myIsGroupRow) {
                                        myCellVGridLineVisible = false;
                                    } else if (myDrawPass == 2 && !myCellIsLastVisibleCol) {
                                        myCellVGridLineVisible = false;
                                    }
                                    int myCellAreaX;
                                    int myCellAreaWidth;
                                    // When cell values are shown in group rows, the title area is
                                    // narrowed by fDisplayCellValuesInGroupsTotalWidth, but never
                                    // below the frozen width less the indentation. A fixed level
                                    // area anchors the title at the first column's X rather than
                                    // at the scrolled cell X.
                                    if (myIsGroupRow) {
                                        if (!fDisplayCellValuesInGroups) {
                                            myCellAreaWidth = myCellWidth;
                                        } else { // cell values are displayed to the right of the group title
                                            myCellAreaWidth = Math.Max(myCellWidth - fDisplayCellValuesInGroupsTotalWidth, fFrozenColsWidth - myLevelBrushWidth);
                                        }
                                        if (myRightToLeft) {
                                            if (myLevelAreaScrollable) {
                                                myCellAreaX = myCellX + myCellWidth - myCellAreaWidth;
                                            } else {
                                                myCellAreaX = myFirstColX - myLevelBrushWidth - myCellAreaWidth;
                                            }
                                        } else if (myLevelAreaScrollable) {
                                            myCellAreaX = myCellX;
                                        } else {
                                            myCellAreaX = myFirstColX + myLevelBrushWidth;
                                        }
                                    } else {
                                        myCellAreaX = myCellX;
                                        myCellAreaWidth = myCellWidth;
                                    }

                                    // The contents leave out the vertical line on the cell's far
                                    // side (the left side in right-to-left, hence the shifted X)
                                    // and the horizontal line at the bottom.
                                    int myCellContentsX = myRightToLeft ? myCellAreaX + myCellVGridLineWidth : myCellAreaX;
                                    int myCellContentsWidth = myCellAreaWidth - myCellVGridLineWidth;
                                    int myCellContentsHeight = myCellHeight - myCellHorzGridLineWidth;

                                    // Disabled applies when the control or the styles disable the
                                    // cell. Otherwise the mouse state is used when the mouse data
                                    // points at this cell's root. A press with a button other than
                                    // the left one shows as Hot.
                                    iGControlState myCellState;
                                    bool myCellEnabled = myControlEnabled && GetPropFromStyles_Enabled(dataCell.Style, rowStyle, colStyle);
                                    bool myCellIsReadOnly = fReadOnly || GetPropFromStyles_ReadOnly(dataCell.Style, rowStyle, colStyle);
                                    if (myCellEnabled == false)
                                        myCellState = iGControlState.Disabled;
                                    else if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells && fMouseData.RowIndex == cell0Row && fMouseData.ColOrder == cell0Col) {
                                        myCellState = fMouseData.State;
                                        if (fMouseData.State == iGControlState.Pressed && fMouseData.MouseButton != Forms.MouseButtons.Left) {
                                            myCellState = iGControlState.Hot;
                                        }
                                        if ((fHotTracking == false || IsCellDropDownActive()) && myCellState == iGControlState.Hot) {
                                            myCellState = iGControlState.Normal; // do not track when drop down window is active
                                        }
                                    } else
                                        myCellState = iGControlState.Normal;
                                    // Current-row and current-cell tests use the root, so every
                                    // part of a merged current cell counts.
                                    bool isCurCell = cell0Row == fCurCell.RowIndex;
                                    bool isCurColCell = isCurCell && cell0DataCol == fCurCell.ColIndex;
                                    bool myCellInTextEdit = IsCellInTextEdit(cell0Row, cell0DataCol);
                                    // showCaret is true only for a cell not in text edit that is
                                    // either the current cell (in row mode only with
                                    // fRowModeHasCurCell) or, in a group row or second-pass cell,
                                    // any cell of the current row when fRowModeHasCurCell is set.
                                    bool showCaret = !myCellInTextEdit
                                        && ((myIsGroupRow || myDrawPass == 2) && isCurCell && fRowModeHasCurCell
                                        || isCurColCell && (fRowMode == false || fRowModeHasCurCell));
                                    bool myIsCellSelected = false;
                                    bool myCellPartOfSelection = false;
                                    // In cell mode, group rows and second-pass cells take the
                                    // row-wide selection found earlier; other cells use their
                                    // root's selection. During a drag, a normal cell or merged
                                    // root joins the preview when its range meets the dragged
                                    // range. For example, a root spanning rows 4 to 6 meets a drag
                                    // over rows 6 to 9.
                                    if (!fRowMode) {
                                        if (myIsGroupRow || myDrawPass == 2) {
                                            myIsCellSelected = myGroupRowSelected;
                                        } else {
                                            myIsCellSelected = GetCellSelectedInternal(cell0Row, cell0DataCol);
                                        }
                                        if (myMouseSelecting) {
                                            switch (myMergedCellKind) {
                                                case iGCellKindAsMerged.Normal:
                                                    myCellPartOfSelection = TwoCellRangesIntersect(
                                                        mySelectCellsStartRowIndex, mySelectCellsStartColOrder, mySelectCellsEndRowIndex, mySelectCellsEndColOrder,
                                                        cell0Row, cell0Col, cell0Row, cell0Col
                                                    );
                                                    break;
                                                case iGCellKindAsMerged.MergedRoot:
                                                    iGCellData cellRootValues = GetCellDataInternal(cell0Row, cell0DataCol);
                                                    myCellPartOfSelection = TwoCellRangesIntersect(
                                                        mySelectCellsStartRowIndex, mySelectCellsStartColOrder, mySelectCellsEndRowIndex, mySelectCellsEndColOrder,
                                                        cell0Row, cell0Col, cell0Row + cellRootValues.SpanRows - 1, cell0Col + cellRootValues.SpanCols - 1
                                                    );
                                                    break;
                                            }
                                        }
                                    } else { // fRowMode
                                        // In row mode, a drag preview covers normal-row cells
                                        // whose rows, counting a merged root's span, reach into
                                        // the dragged row range.
                                        if (myMouseSelecting && !myIsGroupRow) {
                                            myCellPartOfSelection = mySelectCellsStartRowIndex <= cell0Row + dataCell.SpanRows - 1
                                                && !(cell0Row > mySelectCellsEndRowIndex);
                                        }
                                    }

                                    // In row mode no single cell is drawn as selected; in cell
                                    // mode the styles and the column's IncludeInSelect decide.
                                    bool myCellSelectable;
                                    if (fRowMode) {
                                        myCellSelectable = false;
                                    } else {
                                        myCellSelectable = GetPropFromStyles_Selectable(dataCell.Style, rowStyle, colStyle) && myColData.IncludeInSelect;
                                    }

                                    // Cells taking the row highlight are those in selectable
                                    // columns of a selectable row, the row text cell, and every
                                    // cell of a group row.
                                    bool myRowSelectableCell = (myRowData.Selectable && cell0Col >= mySelectableColStart && cell0Col <= mySelectableColEnd || myColDisposition == iGColDisposition.RowText)
                                        || myIsGroupRow;
                                    bool myCellSelected = myIsCellSelected && myCellSelectable
                                        && fHighlightSelCells
                                        && !myCellInTextEdit;

                                    // In row mode a merged root spanning rows is highlighted when
                                    // any row it spans is selected, not only its own row.
                                    bool myMergedRowSelected = false;
                                    if (fRowMode && fMergedCellCountVert > 0 && fSelectedRows.Count > 0 && myMergedCellKind == iGCellKindAsMerged.MergedRoot) {
                                        for (int mergedRow = cell0Row; mergedRow < cell0Row + dataCell.SpanRows; ++mergedRow) {
                                            if (fSelectedRows.Contains(mergedRow)) {
                                                myMergedRowSelected = true;
                                                break;
                                            }
                                        }
                                    }
                                    bool myRowSelected = (myIsRowSelected || myMergedRowSelected)
                                        && myRowSelectableCell
                                        && fHighlightSelCells
                                        && !myCellInTextEdit;
                                    bool myCellInMouseSelection;
                                    if (fRowMode)
                                        myCellInMouseSelection = myRowSelectableCell && myCellPartOfSelection;
                                    else
                                        myCellInMouseSelection = myCellSelectable && myCellPartOfSelection;

                                    // When width is reserved for a grid line that is hidden, the
                                    // cell draws over that space. Otherwise drawing stops at the
                                    // contents, so the line is not covered.
                                    int myDrawX;
                                    int myDrawWidth;
                                    if (myCellVGridLineWidth > 0 && !myCellVGridLineVisible) {
                                        myDrawX = myCellAreaX;
                                        myDrawWidth = myCellAreaWidth;
                                    } else {
                                        myDrawX = myCellContentsX;
                                        myDrawWidth = myCellContentsWidth;
                                    }
                                    int myDrawY = myCellY;
                                    int myDrawHeight;
                                    if (myCellHorzGridLineWidth > 0 && !myCellHorzGridLineVisible) {
                                        myDrawHeight = myCellHeight;
                                    } else {
                                        myDrawHeight = myCellContentsHeight;
                                    }

                                    // Colours and font come from the styles, with the state,
                                    // parity (not for group rows) and selection applied. The fore
                                    // colour is then adjusted for selection, focus and the caret
                                    // state.
                                    GetUniCellFormattingNoSelected(iGGridSection.Cells, cell0Row, cell0DataCol, dataCell.Style, rowStyle, colStyle,
                                                                   myCellState, myOddRowForCell && !myIsGroupRow, !myOddRowForCell && !myIsGroupRow, myCellSelected, myRowSelected,
                                                                   out Drawing.Color myDrawingCellBackColor, out Drawing.Color myDrawingCellForeColor, out Drawing.Font myDrawingCellFont);
                                    AdjustCellForeColorWithSelColors(ref myDrawingCellForeColor, myControlPaint, showCaret, myCellSelected, myRowSelected, myCellEnabled, myDrawAsFocusedState);

                                    iGTreeBranchState myTreeBranchState;
                                    // Tree branch state at this row's level for tree lines. It is
                                    // None when tree lines are off, or for a group row when a tree
                                    // column is specified.
                                    if (!myIsGroupRow || !IsTreeColSpecified()) {
                                        myTreeBranchState = myGTreeBranchesState == null ? iGTreeBranchState.None : myGTreeBranchesState[myRowLevel];
                                    } else {
                                        myTreeBranchState = iGTreeBranchState.None;
                                    }

                                    // Viewport rectangle passed to DrawUniCellContents. For styles
                                    // asking to fit contents, it is clamped to the area left by
                                    // the scroll bars. For example, a cell from 450 with width 100
                                    // and that area ending at 500 keeps a width of 50.
                                    int myViewportDrawingX = myCellContentsX;
                                    int myViewportDrawingY = myCellY;
                                    int myViewportDrawingWidth = myCellContentsWidth;
                                    int myViewportDrawingHeight = myCellContentsHeight;

                                    iGCellFitContentsInViewport myCellFitContentsInViewport = GetPropFromStyles_FitContentsInViewport(dataCell.Style, rowStyle, colStyle);
                                    if ((myCellFitContentsInViewport & iGCellFitContentsInViewport.Horizontally) != 0) {
                                        if (myViewportDrawingX < myOpaqueHScrollBarStartX) {
                                            myViewportDrawingWidth -= myOpaqueHScrollBarStartX - myViewportDrawingX;
                                            myViewportDrawingX = myOpaqueHScrollBarStartX;
                                        }
                                        if (myViewportDrawingX + myViewportDrawingWidth > myOpaqueHScrollBarEndX) {
                                            myViewportDrawingWidth = myOpaqueHScrollBarEndX - myViewportDrawingX;
                                        }
                                    }
                                    if ((myCellFitContentsInViewport & iGCellFitContentsInViewport.Vertically) != 0) {
                                        if (myViewportDrawingY < myOpaqueVScrollBarStartY) {
                                            myViewportDrawingHeight -= myOpaqueVScrollBarStartY - myViewportDrawingY;
                                            myViewportDrawingY = myOpaqueVScrollBarStartY;
                                        }
                                        if (myViewportDrawingY + myViewportDrawingHeight > myOpaqueVScrollBarEndY) {
                                            myViewportDrawingHeight = myOpaqueVScrollBarEndY - myViewportDrawingY;
                                        }
                                    }

                                    // True in the first pass; in the second pass true only for
                                    // columns with a group summary type. It is passed on to
                                    // DrawUniCellContents.
                                    bool myDrawGroupRows = myDrawPass == 1 || myColData.GroupSummaryType != iGSummaryType.None;
                                    bool myCellEditMode = GetPropFromStyles_SingleClickEdit(dataCell.Style, rowStyle, colStyle);
                                    DrawUniCellContents(iGGridSection.Cells, g, myControlPaint,
                                                        cell0Row, cell0DataCol,
                                                        myDrawGroupRows,
                                                        myViewportDrawingX, myViewportDrawingY, myViewportDrawingWidth, myViewportDrawingHeight,
                                                        true,
                                                        myDrawX, myDrawY, myDrawWidth, myDrawHeight, dataCell.Value, dataCell.AuxValue,
                                                        dataCell.ImageIndex, dataCell.Style, rowStyle,
                                                        colStyle, isCurColCell, isCurCell, showCaret,
                                                        myCellSelected, myRowSelected,
                                                        myCellState, myCellIsReadOnly, myCellEditMode, myDrawAsFocusedState,
                                                        myTreeButton, myRowData.Expanded, myTreeButtonFullSize,
                                                        myTreeButtonAreaWidth,
                                                        myTreeBranchState, null,
                                                        true, true, false,
                                                        myDrawingCellBackColor, myDrawingCellForeColor, myDrawingCellFont,
                                                        null, iGSortOrder.None, -1,
                                                        false, false, false,
                                                        myDrawPass == 2
                                    );

                                    // draw focus rectangle around current cell
                                    if (isCurColCell && myDrawAsFocusedState && fFocusRect && !fRowMode && !myIsGroupRow && myDrawPass == 1) {
                                        // The cell focus rectangle is drawn only in cell mode, in
                                        // the first pass, for a normal row's current cell.
                                        // Row-wide rectangles are drawn after the row.
                                        DrawFocusRect(g, myDrawX, myDrawY, myDrawWidth, myDrawHeight);
                                    }
                                    // Below an auto group row whose next row is nested deeper, the
                                    // strip under the drawn contents at the cell's near side is
                                    // filled with this level's brush. The fill is at most one
                                    // indent (less the line width) and no wider than the contents,
                                    // and is skipped when custom drawing covers the background.
                                    if (myIsAutoGroupRow && myNextRowLevel > myRowLevel && (GetPropFromStyles_CustomDrawFlags(dataCell.Style, rowStyle, colStyle) & iGCustomDrawFlags.Background) == 0) {
                                        int myMaxLevelFillWidth = fLevelIndent - myCellHorzGridLineWidth;
                                        if (myMaxLevelFillWidth > myCellWidth - myCellVGridLineWidth)
                                            myMaxLevelFillWidth = myCellWidth - myCellVGridLineWidth;
                                        if (myMaxLevelFillWidth > 0) {
                                            if (myRightToLeft) {
                                                if (myLevelBrushes.Length > myRowLevel && (object)myLevelBrushes[myRowLevel] != null)
                                                    g.FillRectangle(myLevelBrushes[myRowLevel], myCellX + myCellWidth - myMaxLevelFillWidth, myCellY + myDrawHeight, myMaxLevelFillWidth, myCellHeight - myDrawHeight);
                                            } else {
                                                if (myLevelBrushes.Length > myRowLevel && (object)myLevelBrushes[myRowLevel] != null)
                                                    g.FillRectangle(myLevelBrushes[myRowLevel], myCellX, myCellY + myDrawHeight, myMaxLevelFillWidth, myCellHeight - myDrawHeight);
                                            }
                                        }
                                    }
                                    // The drag preview tint goes on top of the drawn contents.
                                    if (myCellInMouseSelection && myCellContentsHeight > 0 && myCellContentsWidth > 0) {
                                        g.FillRectangle(mySelectCellsBrush, myDrawX, myCellY, myDrawWidth, myDrawHeight);
                                    }

                                    // vertical grid line at the cell end
                                    int myVGridLinePriority = 0;
                                    if (myCellVGridLineVisible) {
                                        GridLineParams myVGridLineParams = null;
                                        if (myCellIsLastVisibleCol) {
                                            myVGridLinePriority = 3;
                                            if (myVertLastColGridLinesParams.Visible)
                                                myVGridLineParams = myVertLastColGridLinesParams;
                                        } else if (myCellIsLastFrozenCol) {
                                            myVGridLinePriority = 2;
                                            if (myVertFrozenSeparatingLineParams.Visible)
                                                myVGridLineParams = myVertFrozenSeparatingLineParams;
                                        } else if (myVertGridLinesParams.Visible) {
                                            myVGridLinePriority = 1;
                                            myVGridLineParams = myVertGridLinesParams;
                                        }
                                        if (myVGridLineParams != null) {
                                            // The line sits at the cell's far edge: the right edge
                                            // in left-to-right, the contents start in
                                            // right-to-left. Its X is adjusted by PenOffset and
                                            // its lower end by PenExtra.
                                            int myVGridLineX = myRightToLeft ? myCellContentsX : myCellX + myCellWidth;
                                            myVGridLineX -= myVGridLineParams.PenOffset;
                                            int myVGridLineEndY = myCellY + myCellHeight;
                                            g.DrawLine(myVGridLineParams.Pen, myVGridLineX, myCellY, myVGridLineX, myVGridLineEndY + myVGridLineParams.PenExtra);
                                        }
                                    }

                                    // horizontal grid line at the cell bottom
                                    if (myCellHorzGridLineVisible) {
                                        // Per-cell bottom lines are drawn only inside a group. At
                                        // a group boundary, the row-wide lines after the column
                                        // walk take over, except under AboveRowText cells, which
                                        // always get their own line.
                                        if (!myGroupBoundaryAfterRow || myColDisposition == iGColDisposition.AboveRowText) {
                                            if (myCellHorzGridLineParams != null) {
                                                bool myHGridLineShortened;
                                                // The horizontal line is cut to the contents width,
                                                // leaving the crossing to the vertical line, when
                                                // the vertical line ranks higher, or when they rank
                                                // equal and fGridLinesZOrder puts vertical over
                                                // horizontal. For example, a normal bottom line (1)
                                                // meeting a frozen separator (2) is shortened.
                                                if (myCellHorzGridLineOffset < myVGridLinePriority)
                                                    myHGridLineShortened = true;
                                                else if (myCellHorzGridLineOffset == myVGridLinePriority)
                                                    myHGridLineShortened = fGridLinesZOrder == iGGridLinesZOrder.VerticalOverHorizontal;
                                                else
                                                    myHGridLineShortened = false;
                                                int myHGridLineX1;
                                                int myHGridLineX2;
                                                if (!myRightToLeft) {
                                                    myHGridLineX1 = myCellX;
                                                    myHGridLineX2 = myHGridLineX1 + (myHGridLineShortened ? myCellContentsWidth : myCellWidth);
                                                } else {
                                                    myHGridLineX1 = myHGridLineShortened ? myCellContentsX : myCellX;
                                                    myHGridLineX2 = myCellX + myCellWidth;
                                                }
                                                myHGridLineX2 += myCellHorzGridLineParams.PenExtra;
                                                // With no group object columns, the tree column's
                                                // bottom line also runs back over the row's
                                                // indentation.
                                                if (myIsTreeCol && myGroupObjectColCount == 0) {
                                                    if (myRightToLeft)
                                                        myHGridLineX2 += myLevelBrushWidth;
                                                    else
                                                        myHGridLineX1 -= myLevelBrushWidth;
                                                }
                                                int myHGridLineY = myCellY + myCellHeight - myCellHorzGridLineParams.PenOffset;
                                                g.DrawLine(myCellHorzGridLineParams.Pen,
                                                           myHGridLineX1, myHGridLineY,
                                                           myHGridLineX2, myHGridLineY);
                                            }
                                        }
                                    }
                                }
                                // Only cells that take space in the row advance the walk, and
                                // merged spans skip the columns they cover. In left-to-right X
                                // advances by the width here; in right-to-left it was already
                                // moved. The walk stops past the area's edge unless row text is
                                // displayed.
                                if (myColDisposition == iGColDisposition.Normal || myColDisposition == iGColDisposition.AboveRowText) {
                                    if (mySpanColsDrawn > 0) {
                                        cd += mySpanColsDrawn; // skip merged cells drawing
                                    }
                                    if (myRightToLeft) {
                                        if (myCellStartX <= myCellsStartX && !myRowTextDisplayed)
                                            break;
                                    } else {
                                        myCellStartX += myCellWidth;
                                        if (myCellStartX > myCellsEndX && !myRowTextDisplayed)
                                            break;
                                    }
                                }

                                // A group row is drawn as one cell.
                                if (myIsGroupRow)
                                    break;
                            }

                            // Draw cell values of the group row in the second pass
                            if (!fDisplayCellValuesInGroups || !myIsGroupRow || myDrawPass != 1)
                                break;
                            ++myDrawPass;
                            myIsGroupRow = false;
                            myAnotherRowTextGroupDrawn = myRowTextDisplayed;
                            myRowTextDisplayed = false;
                        }
                        // Restore before going to another row drawn.
                        if (myDrawPass == 2) {
                            myIsGroupRow = true;
                            myRowTextDisplayed = myAnotherRowTextGroupDrawn;
                        }

                        // Sets where the row's bottom line begins. An auto group row indents one
                        // level deeper, less the group line width; other rows indent to their
                        // level or just past the last brushed level. Any deficit is added, and the
                        // result is capped at the next row's indentation. For example,
                        // fLevelIndent 16, an auto group row at level 1, line width 1 and next
                        // level 2 give 31.
                        int myRowLevelIndent = 0;
                        if (r >= fFrozenRowCount) {
                            int levelIndex;
                            if (myIsAutoGroupRow) {
                                levelIndex = myRowLevel + 1;
                            } else if (myRowLevel <= myLastLevelBrushIndex) {
                                levelIndex = myRowLevel;
                            } else {
                                levelIndex = myLastLevelBrushIndex + 1;
                            }
                            myRowLevelIndent = levelIndex * fLevelIndent;
                            if (myIsAutoGroupRow)
                                myRowLevelIndent -= fGroupRowsGridLinesStyle.Width;
                            myRowLevelIndent += myLevelIndentDeficit;
                            if (myNextRowLevel * fLevelIndent <= myRowLevelIndent) {
                                myRowLevelIndent = myNextRowLevel * fLevelIndent;
                            }
                        }
                        // After the walk, myCellStartX is where the drawn columns ended, and x2 is
                        // the far edge of the cells area.
                        int x1 = myCellStartX;
                        int x2;
                        if (myRightToLeft)
                            x2 = myCellsStartX;
                        else
                            x2 = myCellsEndX + 1;

                        // Row-wide bottom lines need at least one horizontal line style to be
                        // visible.
                        bool horzgridToDisplay = myHorzGridLinesParams.Visible || myHorzFrozenSeparatingLineParams.Visible || myHorzLastRowGridLineParams.Visible || myHorzGroupRowsGridLinesParams.Visible;

                        // horizontal grid line under the non-frozen part of the row
                        if ((!myIsGroupRow || myLevelAreaScrollable) && horzgridToDisplay && myGroupBoundaryAfterRow && myHorzGridLinesVisibleEffective) {
                            int myHLineStartX;
                            int myHLineEndX;
                            if (myRightToLeft) {
                                myHLineEndX = myCellsEndX + 1 - fFrozenColsWidth + fHScrollBar.Value;
                                if (fFrozenColsWidth == 0) {
                                    myHLineEndX -= myRowLevelIndent;
                                }
                                myHLineStartX = x1;
                                if (myNextRowExists && myVertLastColGridLinesParams.Visible)
                                    myHLineStartX += fVLastColGridLineStyle.Width;
                            } else {
                                myHLineStartX = myCellsStartX + fFrozenColsWidth - fHScrollBar.Value;
                                if (fFrozenColsWidth == 0) {
                                    myHLineStartX += myRowLevelIndent;
                                }
                                myHLineEndX = x1;
                                if (myNextRowExists && myVertLastColGridLinesParams.Visible)
                                    myHLineEndX -= fVLastColGridLineStyle.Width;
                            }
                            if (myHLineStartX < myHLineEndX)
                                g.DrawLine(myHorzGridLinesParamsEffective.Pen,
                                           myHLineStartX,
                                           myRowBottomY - myHorzGridLinesParamsEffective.PenOffset,
                                           myHLineEndX + myHorzGridLinesParamsEffective.PenExtra,
                                           myRowBottomY - myHorzGridLinesParamsEffective.PenOffset);
                        }

                        // Completes the row focus rectangle. It takes the row's height less its
                        // bottom line, and its width loses the vertical line of its last column.
                        // In right-to-left its X becomes the left edge, and a non-positive size
                        // cancels it.
                        if (myFocusRowIndicator && myFocusX.HasValue) {
                            myFocusY = myLevelAreaEndY;
                            myFocusHeight = myRowData.Height;
                            if (myHorzGridLinesVisibleEffective)
                                myFocusHeight -= myHorzGridLinesParamsEffective.Width;
                            bool vGridLinesInFocusRect;
                            int myFocusRectVGridLineWidth;
                            int myFocusRectLastColOrder;
                            if (myIsGroupRow)
                                myFocusRectLastColOrder = fLastVisibleColOrder;
                            else
                                myFocusRectLastColOrder = Math.Min(mySelectableColEnd, fLastVisibleColOrder);
                            bool myFocusRectLastColIsLastVisible = myFocusRectLastColOrder == fLastVisibleColOrder || myIsGroupRow;
                            bool myFocusRectLastColIsLastFrozen = myFocusRectLastColOrder == myLastVisibleFrozenColOrder;
                            GetColVGridLineWidthAndVisible(myFocusRectLastColIsLastVisible, myFocusRectLastColIsLastFrozen, myVertLastColGridLinesParams.Visible, myVertFrozenSeparatingLineParams.Visible, myVertGridLinesParams.Visible, out myFocusRectVGridLineWidth, out vGridLinesInFocusRect);
                            if (vGridLinesInFocusRect)
                                myFocusWidth -= myFocusRectVGridLineWidth;
                            if (myRightToLeft) {
                                myFocusX -= myFocusWidth;
                            }
                            if (myFocusWidth <= 0 || myFocusHeight <= 0)
                                myFocusRowIndicator = false;
                        } else {
                            myFocusRowIndicator = false;
                        }

                        // A rectangle starting in scrolled columns is drawn under the non-frozen
                        // clip; one starting in frozen columns is drawn after that clip is
                        // dropped.
                        if (myFocusRowIndicator && myFocusRectScrolledHorzRelatedToFrozenCols)
                            DrawFocusRect(g, myFocusX.Value, myFocusY, myFocusWidth, myFocusHeight);

                        // Drops the non-frozen clip so the frozen part of the bottom line and the
                        // row header are not clipped.
                        restoreClipBeforeSettingNonFrozenColsClip();

                        if (myFocusRowIndicator && !myFocusRectScrolledHorzRelatedToFrozenCols)
                            DrawFocusRect(g, myFocusX.Value, myFocusY, myFocusWidth, myFocusHeight);

                        // horizontal grid line under the frozen part of the row
                        if ((!myIsGroupRow || !myLevelAreaScrollable) && horzgridToDisplay && myGroupBoundaryAfterRow && myHorzGridLinesVisibleEffective) {
                            int myFrozenLineStartX;
                            int myFrozenLineEndX;
                            int myGroupLineStartX;
                            int myGroupLineEndX;
                            if (myRightToLeft) {
                                myFrozenLineEndX = myCellsEndX + 1;
                                myFrozenLineEndX -= myRowLevelIndent;
                                myFrozenLineStartX = myCellsEndX + 1 - fFrozenColsWidth;
                                if (myVertLastColGridLinesParams.Visible && myLastVisibleFrozenColOrder >= 0 && myLastVisibleFrozenColOrder == fLastVisibleColOrder)
                                    myFrozenLineStartX += fVLastColGridLineStyle.Width;
                                myGroupLineStartX = x1;
                                myGroupLineEndX = myFrozenLineEndX;
                                if (myVertLastColGridLinesParams.Visible)
                                    myGroupLineStartX += fVLastColGridLineStyle.Width;
                            } else {
                                myFrozenLineStartX = myCellsStartX;
                                myFrozenLineStartX += myRowLevelIndent;
                                myFrozenLineEndX = myCellsStartX + fFrozenColsWidth;
                                if (myVertLastColGridLinesParams.Visible && myLastVisibleFrozenColOrder >= 0 && myLastVisibleFrozenColOrder == fLastVisibleColOrder)
                                    myFrozenLineEndX -= fVLastColGridLineStyle.Width;
                                myGroupLineEndX = x1;
                                myGroupLineStartX = myFrozenLineStartX;
                                if (myVertLastColGridLinesParams.Visible)
                                    myGroupLineEndX -= fVLastColGridLineStyle.Width;
                            }
                            int x3a;
                            int x3b;
                            if (myIsGroupRow) {
                                x3a = myGroupLineStartX;
                                x3b = myGroupLineEndX;
                            } else {
                                x3a = myFrozenLineStartX;
                                x3b = myFrozenLineEndX;
                            }
                            if (x3a < x3b)
                                g.DrawLine(myHorzGridLinesParamsEffective.Pen,
                                       x3a,
                                       myRowBottomY - myHorzGridLinesParamsEffective.PenOffset,
                                       x3b + myHorzGridLinesParamsEffective.PenExtra,
                                       myRowBottomY - myHorzGridLinesParamsEffective.PenOffset);
                        }
                        // With horizontal extension on, the row's bottom line continues from the
                        // end of the drawn columns to the far edge of the cells area, as long as
                        // the row ends inside the area.
                        if (myExtendHGridLines && myHorzExtGridLinesParams.Visible && myHorzGridLinesVisibleEffective && myRowBottomY <= myCellsEndY) {
                            int x3, x4;
                            if (myRightToLeft) {
                                x3 = x2;
                                x4 = x1;
                            } else {
                                x3 = x1;
                                x4 = x2;
                            }
                            if (x3 < x4)
                                g.DrawLine(myHorzExtGridLinesParams.Pen,
                                           x3, myRowBottomY - myHorzExtGridLinesParams.PenOffset,
                                           x4 + myHorzExtGridLinesParams.PenExtra, myRowBottomY - myHorzExtGridLinesParams.PenOffset);
                        }
                        // Row header state: a row resize over the header shows Hot unless a
                        // drop-down is open, and a press on the header shows HotPressed. Hot falls
                        // back to Normal when either hot tracking switch is off.
                        if (fRowHeader.Visible) {
                            iGControlState rowHdrState = iGControlState.Normal;
                            if (!fMouseData.IsEmpty) {
                                if (fMouseData.Area == iGMouseArea.RowResize && fMouseData.RowIndex == r) {
                                    if (((iGResizeRowData)fMouseData.Tag).IsOverRowHdr && IsAnyDropDownActive() == false)
                                        rowHdrState = iGControlState.Hot;
                                    else
                                        rowHdrState = iGControlState.Normal;
                                } else if (fMouseData.Area == iGMouseArea.RowHdr && fMouseData.RowIndex == r) {
                                    if (fMouseData.State == iGControlState.Pressed)
                                        rowHdrState = iGControlState.HotPressed;
                                    else
                                        rowHdrState = fMouseData.State;
                                }
                            }
                            if (rowHdrState == iGControlState.Hot) {
                                if (!fHotTracking || fRowHeader.HotTracking == false) {
                                    rowHdrState = iGControlState.Normal;
                                }
                            }
                            fRowHeader.DrawRowHdrWithGridLines(g, myRowHdrStartX, myLevelAreaEndY,
                                                               myRowData.Height, r, rowHdrState, myIsRowSelected,
                                                               r == myLastVisibleFrozenRowIndex,
                                                               myRightToLeft);
                        }
                    }

                    // Moves to the next row: the parity flips, the next top is this bottom, and
                    // drawing stops once a row reaches past the area's bottom.
                    myFirstLevelAreaCellInVisiblePartOrder = !myFirstLevelAreaCellInVisiblePartOrder;
                    myLevelAreaEndY = myRowBottomY;
                    if (myLevelAreaEndY > myCellsEndY) {
                        break;
                    }
                }
            }

            // restore clip regions before drawing additional stuff
            RestoreGdiPlusAndGdiClipRegions(g, myOldClip, myOldClipHrgn, myWasNativeClip);

            // Fills the empty space below the last row, using fDefaultRow.Height as the pitch of
            // placeholder rows. This happens only when vertical extension and its style are on and
            // the rows end above the bottom, so horizontal extension lines and placeholder headers
            // also depend on it.
            if (myVertExtGridLinesParams.Visible && myExtendVGridLines && myLevelAreaEndY < myCellsEndY) {
                int myExtLineStartX;
                int myExtLineEndX;
                int myColEdgeX;
                if (myRightToLeft) {
                    // myColEdgeX walks the column edges starting past the group object columns.
                    // myExtLineStartX is where the next horizontal extension segment begins.
                    myColEdgeX = myCellsEndX + 1 - myGroupObjectColsWidth;
                    myExtLineStartX = myCellsEndX + 1;
                } else {
                    myColEdgeX = myCellsStartX + myGroupObjectColsWidth;
                    myExtLineStartX = myCellsStartX;
                }

                // The bottom is raised by one before being used as the end of the vertical lines
                // and as the limit for the horizontal ones.
                ++myCellsEndY;
                for (int colOrder = 0; colOrder < fColCount; ++colOrder) {
                    // At the frozen boundary, the horizontal extension segment under the frozen
                    // part is drawn first; then the edge switches to scrolled coordinates.
                    if (colOrder == fFrozenColCount) {
                        // extended horizontal grid lines below the frozen columns
                        if (myRightToLeft) {
                            myExtLineEndX = myExtLineStartX;
                            myExtLineStartX = myColEdgeX;
                        } else {
                            myExtLineEndX = myColEdgeX;
                        }
                        if (myHorzExtGridLinesParams.Visible && myExtLineEndX > myExtLineStartX) {
                            int myExtLineY = myLevelAreaEndY + fDefaultRow.Height;
                            // Lines are drawn at each default row height below the last row while
                            // their top stays inside the area. For example, rows ending at 200,
                            // default height 20, line width 1 and a limit of 260 give lines at
                            // 220, 240 and 260.
                            while (myExtLineY - fHExtendedGridLineStyle.Width <= myCellsEndY) {
                                g.DrawLine(myHorzExtGridLinesParams.Pen,
                                       myExtLineStartX,
                                       myExtLineY - myHorzExtGridLinesParams.PenOffset,
                                       myExtLineEndX + myHorzExtGridLinesParams.PenExtra,
                                       myExtLineY - myHorzExtGridLinesParams.PenOffset);
                                myExtLineY += fDefaultRow.Height;
                            }
                        }
                        myColEdgeX = GetScrolledX(myColEdgeX, myRightToLeft);
                        myExtLineStartX = myColEdgeX;
                    }
                    int dataCol = fColIdxFromOrd[colOrder];
                    iGColData colData = fColDatas[dataCol];
                    // Each visible column moves the edge by its width. A vertical line is drawn
                    // under it when its kind of line (last column, frozen separator or ordinary)
                    // is visible.
                    if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, dataCol)) {
                        if (myRightToLeft) {
                            myColEdgeX -= colData.Width;
                        } else {
                            myColEdgeX += colData.Width;
                        }
                        if (colOrder == fLastVisibleColOrder) {
                            if (myVertLastColGridLinesParams.Visible == false)
                                continue;
                        } else if ((colOrder != myLastVisibleFrozenColOrder || myVertFrozenSeparatingLineParams.Visible == false) && myVertGridLinesParams.Visible == false)
                            continue;
                        // draw extended vertical grid lines below
                        int myVLineX = myColEdgeX;
                        if (myRightToLeft) {
                            myVLineX += fVExtendedGridLineStyle.Width;
                        }
                        g.DrawLine(myVertExtGridLinesParams.Pen,
                            myVLineX - myVertExtGridLinesParams.PenOffset,
                            myLevelAreaEndY,
                            myVLineX - myVertExtGridLinesParams.PenOffset,
                            myCellsEndY);
                    }
                }
                // Horizontal extension under the scrolled columns. It runs to the far edge of the
                // area when horizontal extension is on, otherwise to the last column's edge.
                if (myHorzExtGridLinesParams.Visible) {
                    // extended horizontal grid lines below the non-frozen columns
                    if (myExtendHGridLines) {
                        if (myRightToLeft) {
                            if (myCellsStartX < myColEdgeX) {
                                myColEdgeX = myCellsStartX;
                            }
                        } else {
                            myColEdgeX = myCellsEndX + 1;
                        }
                    }
                    if (myRightToLeft) {
                        myExtLineEndX = myExtLineStartX;
                        myExtLineStartX = myColEdgeX;
                    } else {
                        myExtLineEndX = myColEdgeX;
                    }
                    if (myExtLineEndX > myExtLineStartX) {
                        int myEndY = myLevelAreaEndY + fDefaultRow.Height;
                        while (myEndY - fHExtendedGridLineStyle.Width <= myCellsEndY) {
                            g.DrawLine(myHorzExtGridLinesParams.Pen,
                                    myExtLineStartX,
                                    myEndY - myHorzExtGridLinesParams.PenOffset,
                                    myExtLineEndX + myHorzExtGridLinesParams.PenExtra,
                                    myEndY - myHorzExtGridLinesParams.PenOffset);
                            myEndY += fDefaultRow.Height;
                        }
                    }
                }
                // Placeholder row headers, drawn as row -1 in the Normal state, one for each
                // default-height slot below the last row.
                int currEndY = myLevelAreaEndY;
                while (currEndY <= myCellsEndY) {
                    fRowHeader.DrawRowHdrWithGridLines(g, myRowHdrStartX, currEndY,
                                                       fDefaultRow.Height, -1, iGControlState.Normal, false,
                                                       false, myRightToLeft);
                    currEndY += fDefaultRow.Height;
                }
            }
            // Releases everything created in this method: the saved GDI+ clips, the native region
            // handles, every grid line pen, the preview brush and the remaining level brushes.
            if (myOldClip != null)
                myOldClip.Dispose();
            if (myOldRowClip != null)
                myOldRowClip.Dispose();
            iGNativeMethods.DeleteObject(myOldClipHrgn);
            iGNativeMethods.DeleteObject(myOldRowClipHrgn);
            if ((object)myVertGridLinesParams.Pen != null)
                myVertGridLinesParams.Pen.Dispose();
            if ((object)myHorzGridLinesParams.Pen != null)
                myHorzGridLinesParams.Pen.Dispose();
            if ((object)myHorzGroupRowsGridLinesParams.Pen != null)
                myHorzGroupRowsGridLinesParams.Pen.Dispose();
            if ((object)myVertLastColGridLinesParams.Pen != null)
                myVertLastColGridLinesParams.Pen.Dispose();
            if ((object)myHorzLastRowGridLineParams.Pen != null)
                myHorzLastRowGridLineParams.Pen.Dispose();
            if ((object)myHorzExtGridLinesParams.Pen != null)
                myHorzExtGridLinesParams.Pen.Dispose();
            if ((object)myVertExtGridLinesParams.Pen != null)
                myVertExtGridLinesParams.Pen.Dispose();
            if ((object)myVertFrozenSeparatingLineParams.Pen != null)
                myVertFrozenSeparatingLineParams.Pen.Dispose();
            if ((object)myHorzFrozenSeparatingLineParams.Pen != null)
                myHorzFrozenSeparatingLineParams.Pen.Dispose();
            if (mySelectCellsBrush != null)
                mySelectCellsBrush.Dispose();
            for (int i = myLevelBrushes.Length - 1; i >= 0; --i) {
                if ((object)myLevelBrushes[i] != null)
                    myLevelBrushes[i].Dispose();
            }
            if (myHasMergedCells) {
                myPreviouslyDrawnMergedCells.Clear();
            }
        } // DrawCellsAndRowHdrs
    }
}
