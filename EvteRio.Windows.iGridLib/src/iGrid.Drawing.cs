using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Drawing of the header (column headers and group box), the footer, the border, the cell
    /// controls (check boxes, combo, ellipsis and tree buttons, tree lines), the sizes of these
    /// controls, and the custom-draw and dynamic-formatting raisers.
    /// </summary>
    public partial class iGrid
    {
        #region Painters and sizes of the elementary controls

        /// <summary>The painter used where no theme or system background may be drawn.</summary>
        internal static readonly IiGControlPaint cControlPaintPlain = new iGControlPaintPlain(iGControlPaintAppearance.Style3D);

        /// <summary>
        /// Works out the automatic base size of the elementary controls (buttons, check boxes, tree
        /// buttons) from the system metrics: the width of a vertical scroll bar, at least 12.
        /// </summary>
        private void CalcElemControlBaseSize()
        {
            int size = SystemInformation.VerticalScrollBarWidth;
            if (size < 12)
                size = 12;
            fElemControlBaseSize = size;
        }

        /// <summary>The automatic base size of the elementary controls (worked out on first use).</summary>
        internal int GetElemControlBaseSizeAuto()
        {
            if (fElemControlBaseSize <= 0)
                CalcElemControlBaseSize();
            return fElemControlBaseSize;
        }

        /// <summary>
        /// The size of a cell button (combo, ellipsis or x-button): a square with the side of the
        /// elementary controls' base size.
        /// </summary>
        private Size GetCellButtonSize()
        {
            int size = ElemControlBaseSize;
            return new Size(size, size);
        }

        /// <summary>
        /// The bounds of a cell button placed at the far end of the contents rectangle (the near
        /// end in right-to-left mode), centred vertically; it never exceeds the rectangle.
        /// </summary>
        private Rectangle GetCellButtonBounds(int x, int y, int width, int height, bool rightToLeft)
        {
            Size size = GetCellButtonSize();
            int buttonWidth = Math.Min(size.Width, Math.Max(width, 0));
            int buttonHeight = Math.Min(size.Height, Math.Max(height, 0));
            int buttonX = rightToLeft ? x : x + width - buttonWidth;
            int buttonY = y + (height - buttonHeight) / 2;
            return new Rectangle(buttonX, buttonY, buttonWidth, buttonHeight);
        }

        /// <summary>
        /// Takes one cell button and the 1-pixel gap before it off the contents bounds, on the
        /// far side (the near side in right-to-left mode). The height is not changed.
        /// </summary>
        private void ExcludeCellButtonFromCellBounds(bool rightToLeft, ref int x, ref int width, ref int height)
        {
            Rectangle button = GetCellButtonBounds(x, 0, width, height, rightToLeft);
            int taken = Math.Min(button.Width + 1, Math.Max(width, 0));
            width -= taken;
            if (rightToLeft)
                x += taken;
        }

        /// <summary>
        /// The size of a check box with its 1-pixel margin on each side. A custom painter that
        /// draws check boxes gives the box size; otherwise the given painter does.
        /// </summary>
        private Size GetCheckBoxFullSize(IiGControlPaint controlPaint)
        {
            Size boxSize = GetCheckBoxPaint(controlPaint).GetCheckBoxSize(GetCheckBoxSuggestedSize());
            return new Size(boxSize.Width + 2, boxSize.Height + 2);
        }

        /// <summary>The check box size the grid suggests to the painters: the base size less 4.</summary>
        private Size GetCheckBoxSuggestedSize()
        {
            int side = Math.Max(ElemControlBaseSize - 4, 6);
            return new Size(side, side);
        }

        private IiGControlPaint GetCheckBoxPaint(IiGControlPaint controlPaint)
        {
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.DrawCheckBox) != 0)
                return fCustomControlPaint;
            return controlPaint;
        }

        /// <summary>The size of a tree button drawn by the cells painter.</summary>
        private Size GetTreeButtonFullSize()
        {
            return GetTreeButtonFullSize(fCellControlPaintStyle.ControlPaint);
        }

        /// <summary>
        /// The size of a tree button: the painter (a custom one when it draws tree buttons) sizes
        /// a suggested square of about half the base size.
        /// </summary>
        private Size GetTreeButtonFullSize(IiGControlPaint controlPaint)
        {
            int side = ElemControlBaseSize / 2 + 1;
            Size suggested = new Size(side, side);
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.TreeButton) != 0)
                return fCustomControlPaint.GetTreeButtonSize(suggested);
            return controlPaint.GetTreeButtonSize(suggested);
        }

        /// <summary>The width a tree button takes in a cell of the cells painter.</summary>
        private int GetTreeButtonAreaWidth()
        {
            return GetTreeButtonAreaWidth(GetTreeButtonFullSize());
        }

        /// <summary>The width a tree button takes in a cell: the button with its indent on both sides.</summary>
        private int GetTreeButtonAreaWidth(Size treeButtonFullSize)
        {
            return treeButtonFullSize.Width + 2 * fTreeButtonIndent;
        }

        /// <summary>
        /// The X of a tree button in an area: the tree button indent from the near edge (the far
        /// edge in right-to-left mode).
        /// </summary>
        private int GetTreeButtonX(int buttonWidth, int areaX, int areaWidth, bool rightToLeft)
        {
            if (rightToLeft)
                return areaX + areaWidth - fTreeButtonIndent - buttonWidth;
            return areaX + fTreeButtonIndent;
        }

        /// <summary>
        /// The bounds of the tree button in a cell's contents rectangle: centred vertically, and
        /// moved where the AdjustTreeButtonLocation handler puts it.
        /// </summary>
        private Rectangle GetTreeButtonBounds(int x, int y, int width, int height, bool rightToLeft)
        {
            Size size = GetTreeButtonFullSize(fCellControlPaintStyle.ControlPaint);
            int buttonX = GetTreeButtonX(size.Width, x, width, rightToLeft);
            int buttonY = y + (height - size.Height) / 2;
            DoAdjustTreeButtonLocation(ref buttonY, size.Height, y, height);
            return new Rectangle(buttonX, buttonY, size.Width, size.Height);
        }

        /// <summary>
        /// Takes the tree button area off the bounds of a cell in the tree column (or, with no
        /// tree column, the first visible column) when the row shows a tree button or keeps its
        /// place.
        /// </summary>
        private void ExcludeTreeButtonFromCellBounds(iGTreeButtonState treeButton, bool isFirstVisibleCol,
            int colIndex, bool rightToLeft, ref int x, ref int width)
        {
            if (treeButton != iGTreeButtonState.Visible && treeButton != iGTreeButtonState.Hidden)
                return;
            bool isTreeCol = IsTreeColSpecified() ? IsTreeCol(colIndex) : isFirstVisibleCol;
            if (!isTreeCol)
                return;
            int areaWidth = GetTreeButtonAreaWidth();
            if (areaWidth > width)
            {
                if (!rightToLeft)
                    x += Math.Max(width, 0);
                width = 0;
            }
            else
            {
                if (!rightToLeft)
                    x += areaWidth;
                width -= areaWidth;
            }
        }

        #endregion

        #region Which cell buttons are shown

        /// <summary>An x-button is shown only in the column headers inside the group box, when enabled.</summary>
        private bool ShouldDrawXButton(iGGridSection gridSection, bool colHdrInGroupBox)
        {
            return gridSection == iGGridSection.Header && colHdrInGroupBox && fGroupBoxColHdrXButtons;
        }

        /// <summary>An ellipsis button is shown when the type flags ask for it.</summary>
        private bool ShouldDrawEllipsisButton(iGCellDrawTypeFlags cellDrawTypeFlags)
        {
            return (cellDrawTypeFlags & iGCellDrawTypeFlags.HasEllipsisButton) != 0;
        }

        /// <summary>A combo button is shown when a drop-down control is set, except in check box cells.</summary>
        private bool ShouldDrawComboButton(iGCellDrawType cellDrawType, iGCellDrawTypeFlags cellDrawTypeFlags,
            IiGDropDownControl dropDownControl)
        {
            return dropDownControl != null && cellDrawType != iGCellDrawType.Check;
        }

        /// <summary>
        /// Whether the buttons of a cell are shown: column headers always show them and footers
        /// never. Cells show them in every cell when controls are shown in all cells; otherwise
        /// only in the current cell (the current row in row mode), unless it is read-only.
        /// </summary>
        private bool ShowButtonsInCell(iGGridSection gridSection, bool isCurRow, bool isCurCell, bool isReadOnly)
        {
            switch (gridSection)
            {
                case iGGridSection.Header:
                    return true;
                case iGGridSection.Cells:
                    if (fShowControlsInAllCells)
                        return true;
                    return (isCurCell || (fRowMode && isCurRow)) && !isReadOnly;
                default:
                    return false;
            }
        }

        #endregion

        #region Cell controls

        /// <summary>
        /// The state of an elementary control under the mouse: pressed while the left button is
        /// held on it, hot while the mouse is over it (with hot tracking), otherwise normal.
        /// </summary>
        private iGControlState GetElemControlMouseState(iGElemControl elemControl, iGMouseArea area, int rowIndex, int colIndex)
        {
            if (!IsElemControlUnderMouse(elemControl, area, rowIndex, colIndex))
                return iGControlState.Normal;
            if (IsAnyDropDownActive())
                return iGControlState.Normal;
            if (fMouseData.MouseButton == MouseButtons.Left)
                return fMouseData.ElemControlBounds.Contains(fMouseData.MousePos) ? iGControlState.Pressed : iGControlState.Hot;
            return fHotTracking ? iGControlState.Hot : iGControlState.Normal;
        }

        /// <summary>Whether the mouse data names this elementary control of this cell or column header.</summary>
        private bool IsElemControlUnderMouse(iGElemControl elemControl, iGMouseArea area, int rowIndex, int colIndex)
        {
            if (fMouseData.IsEmpty || fMouseData.ElemControl != elemControl || fMouseData.Area != area)
                return false;
            return fMouseData.RowIndex == rowIndex && fMouseData.ColOrder >= 0 && fMouseData.ColOrder < fColCount &&
                fColIdxFromOrd[fMouseData.ColOrder] == colIndex;
        }

        /// <summary>
        /// Draws the check box of a check box cell, aligned in the contents rectangle like an
        /// image. A custom painter that draws check boxes is used for it.
        /// </summary>
        private void DrawCheckBox(Graphics g, IiGControlPaint controlPaint, CheckState checkState,
            iGControlState cellState, bool isReadOnly, bool singleClickEdit, bool isCurCell,
            int x, int y, int width, int height, ContentAlignment align, bool plainElemControls, bool rightToLeft)
        {
            if (width <= 0 || height <= 0)
                return;
            IiGControlPaint paint = GetCheckBoxPaint(plainElemControls ? cControlPaintPlain : controlPaint);
            Size boxSize = paint.GetCheckBoxSize(GetCheckBoxSuggestedSize());
            int boxX = x, boxY = y;
            iGAligner.AdjustImageLocation(ref boxX, ref boxY, width, height, boxSize.Width + 2, boxSize.Height + 2,
                align, iGIndent.Zero, rightToLeft);
            boxX++;
            boxY++;

            iGControlState state;
            if (cellState == iGControlState.Disabled)
                state = iGControlState.Disabled;
            else if (isReadOnly)
                state = iGControlState.Normal;
            else if (cellState == iGControlState.Pressed || cellState == iGControlState.HotPressed)
                state = iGControlState.Pressed;
            else if ((cellState == iGControlState.Hot || cellState == iGControlState.SelectedHot) && fHotTracking &&
                (singleClickEdit || isCurCell || fShowControlsInAllCells))
                state = iGControlState.Hot;
            else
                state = iGControlState.Normal;

            paint.DrawCheckBox(this, g, boxX, boxY, boxSize.Width, boxSize.Height, checkState, state, GetControlPaintColorMode());
        }

        /// <summary>
        /// Draws the combo button of a cell or column header. It is pressed while the mouse
        /// presses it or while its drop-down (of the current cell or of the column header) is
        /// shown.
        /// </summary>
        private void DrawComboButton(iGGridSection gridSection, Graphics g, IiGControlPaint controlPaint,
            int rowIndex, int colIndex, iGControlState cellState, bool isCurCell, bool textEditable,
            bool singleClickEdit, bool isReadOnly, bool plainElemControls, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            iGControlState state;
            if (cellState == iGControlState.Disabled || isReadOnly)
                state = iGControlState.Disabled;
            else if (gridSection == iGGridSection.Cells && isCurCell && IsCellDropDownActive())
                state = iGControlState.Pressed;
            else if (gridSection == iGGridSection.Header && fColHdrDropDownActive &&
                IsElemControlUnderMouse(iGElemControl.ComboButton, iGMouseArea.Header, rowIndex, colIndex))
                state = iGControlState.Pressed;
            else
                state = GetElemControlMouseState(iGElemControl.ComboButton,
                    gridSection == iGGridSection.Header ? iGMouseArea.Header : iGMouseArea.Cells, rowIndex, colIndex);

            IiGControlPaint paint;
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ComboButton) != 0)
                paint = fCustomControlPaint;
            else if (plainElemControls)
                paint = cControlPaintPlain;
            else
                paint = controlPaint;
            paint.DrawComboButton(this, g, bounds.X, bounds.Y, bounds.Width, bounds.Height, state,
                gridSection == iGGridSection.Header, GetControlPaintColorMode());
        }

        /// <summary>
        /// Draws the ellipsis button of a cell. The CustomDrawCellEllipsisButtonBackground and
        /// CustomDrawCellEllipsisButtonForeground handlers may draw either part themselves; the
        /// glyph is the EllipsisButtonGlyph image when one is set.
        /// </summary>
        private void DrawEllipsisButton(Graphics g, IiGControlPaint controlPaint, int rowIndex, int colIndex,
            iGControlState cellState, bool isReadOnly, bool singleClickEdit, bool plainElemControls,
            Rectangle bounds, bool rightToLeft)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            iGControlState state;
            if (cellState == iGControlState.Disabled || isReadOnly)
                state = iGControlState.Disabled;
            else
                state = GetElemControlMouseState(iGElemControl.EllipsisButton, iGMouseArea.Cells, rowIndex, colIndex);

            IiGControlPaint paint;
            if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.EllipsisButton) != 0)
                paint = fCustomControlPaint;
            else if (plainElemControls)
                paint = cControlPaintPlain;
            else
                paint = controlPaint;

            // A custom painter draws the whole button; the grid's painters draw the body, and the
            // glyph is drawn here.
            bool customPaint = paint == fCustomControlPaint;
            iGColorMode colorMode = GetControlPaintColorMode();

            bool drawDefaultBackground = true;
            if (CustomDrawCellEllipsisButtonBackground != null)
            {
                iGCustomDrawEllipsisButtonEventArgs e = new iGCustomDrawEllipsisButtonEventArgs(
                    rowIndex, colIndex - 1, g, bounds, state);
                CustomDrawCellEllipsisButtonBackground(this, e);
                drawDefaultBackground = e.DoDefault;
            }
            if (drawDefaultBackground)
            {
                if (customPaint)
                    paint.DrawEllipsisButton(this, g, bounds.X, bounds.Y, bounds.Width, bounds.Height, state, colorMode);
                else
                    paint.DrawScrollBarCustomButton(this, g, bounds.X, bounds.Y, bounds.Width, bounds.Height, state, true, colorMode);
            }

            bool drawDefaultForeground = true;
            if (CustomDrawCellEllipsisButtonForeground != null)
            {
                iGCustomDrawEllipsisButtonEventArgs e = new iGCustomDrawEllipsisButtonEventArgs(
                    rowIndex, colIndex - 1, g, bounds, state);
                CustomDrawCellEllipsisButtonForeground(this, e);
                drawDefaultForeground = e.DoDefault;
            }
            if (!drawDefaultForeground || customPaint)
                return;

            Rectangle inner = bounds;
            if (state == iGControlState.Pressed)
                inner.Offset(paint.PressedButtonContentOffset);
            Image glyph = fEllipsisButtonGlyph;
            if (glyph == null)
            {
                Color glyphColor;
                if (state == iGControlState.Disabled)
                    glyphColor = fCellCtrlForeColorDisabled.IsEmpty ? paint.ControlsDisabledForeColor : fCellCtrlForeColorDisabled;
                else
                    glyphColor = fCellCtrlForeColor.IsEmpty ? paint.ControlsForeColor : fCellCtrlForeColor;
                iGUIPartRenderer.DrawEllipsisGlyph(g, glyphColor, inner.X, inner.Y, inner.Width, inner.Height);
                return;
            }

            inner.Inflate(-2, -2);
            if (inner.Width <= 0 || inner.Height <= 0)
                return;
            // The glyph keeps its size when it fits and is scaled down proportionally otherwise.
            float scale = Math.Min(1f, Math.Min((float)inner.Width / glyph.Width, (float)inner.Height / glyph.Height));
            int w = (int)(glyph.Width * scale);
            int h = (int)(glyph.Height * scale);
            Rectangle dest = new Rectangle(inner.X + (inner.Width - w) / 2, inner.Y + (inner.Height - h) / 2, w, h);
            if (state == iGControlState.Disabled)
            {
                using (Bitmap scaled = new Bitmap(glyph, Math.Max(w, 1), Math.Max(h, 1)))
                    ControlPaint.DrawImageDisabled(g, scaled, dest.X, dest.Y, Color.Transparent);
            }
            else
            {
                g.DrawImage(glyph, dest);
            }
        }

        #endregion

        #region Tree lines

        /// <summary>
        /// Draws one segment of the tree lines with the given pen, or with the grid's tree line
        /// pen (a dotted gray pen unless set).
        /// </summary>
        private void DrawTreeBranch(Graphics g, int x1, int y1, int x2, int y2, Pen customTreeLinesPen)
        {
            Pen pen = customTreeLinesPen;
            if (pen == null)
            {
                if (fTreeBranchPen == null)
                {
                    fTreeBranchPen = new Pen(SystemColors.GrayText);
                    fTreeBranchPen.DashStyle = DashStyle.Dot;
                }
                pen = fTreeBranchPen;
            }
            g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>
        /// Fills the tree line states of a row, one entry for each level up to the row's own. An
        /// outer level is Full when the ancestor at that level has a following sibling (its line
        /// passes the row) and None otherwise. The row's own level is Full when a sibling
        /// follows, Up when the row is the last child; a root row that follows no other row is
        /// Down, or None when it also has no following sibling.
        /// </summary>
        /// <param name="data">The list to fill; it is cleared first.</param>
        /// <param name="rowIndex">The row.</param>
        /// <param name="firstRow">True for the first painted row, whose ancestors may be scrolled out;
        /// the states are worked out from the rows that follow, so that row needs nothing more.</param>
        /// <param name="rowLevel">The level to use for the row, or null for its own level.</param>
        private void FillTreeBranchData(List<iGTreeBranchState> data, int rowIndex, bool firstRow, int? rowLevel)
        {
            iGRowData rowData = GetRowDataInternal(rowIndex);
            int level = rowLevel.HasValue ? rowLevel.Value : rowData.Level;
            if (level < 0)
                level = 0;

            data.Clear();
            for (int i = 0; i <= level; i++)
                data.Add(iGTreeBranchState.None);

            // The levels not resolved yet are 0 .. unresolved - 1. A following row of a lower
            // level than every row seen so far ends the lines of the levels above its own and
            // continues the line of its own level.
            bool ownLevelHasNext = false;
            int unresolved = level + 1;
            for (int r = rowIndex + 1; r < fRowCount && unresolved > 0; r++)
            {
                iGRowData next = GetRowDataInternal(r);
                if (!IsRowVisibleInternal(next.Visible, next.VisibleParentExpanded, next.VisibleFiltered))
                    continue;
                int nextLevel = next.Level;
                if (nextLevel >= unresolved)
                    continue;
                if (nextLevel == level)
                    ownLevelHasNext = true;
                else
                    data[nextLevel] = iGTreeBranchState.Full;
                unresolved = nextLevel;
            }

            bool hasPrevious = level > 0 || (rowIndex > 0 && GetLastVisibleRowIndex(rowIndex - 1, 0) >= 0);
            if (hasPrevious)
                data[level] = ownLevelHasNext ? iGTreeBranchState.Full : iGTreeBranchState.Up;
            else
                data[level] = ownLevelHasNext ? iGTreeBranchState.Down : iGTreeBranchState.None;
        }

        #endregion

        #region Sort info

        /// <summary>
        /// Measures the sort info of a column header: the sort icon and, for a positive sort index
        /// (several columns show sort info), the sort order number. Nothing is shown for an
        /// unsorted column (sort index -1) or when the header style hides the sort info (unless
        /// forced, as in the group box).
        /// </summary>
        private SortInfoParams GetSortInfoParams(Graphics g, int sortIndex, IiGControlPaint headerControlPaint, Font font,
            iGColHdrStyle cellStyle, iGColHdrStyle colStyle, bool forceDrawSortInfo, bool plainSortInfo)
        {
            SortInfoParams result = new SortInfoParams();
            if (sortIndex < 0)
                return result;

            if (!forceDrawSortInfo)
            {
                iGBool visible = iGBool.NotSet;
                if (cellStyle != null)
                    visible = cellStyle.SortInfoVisible;
                if (visible == iGBool.NotSet && colStyle != null)
                    visible = colStyle.SortInfoVisible;
                if (visible == iGBool.False)
                    return result;
            }

            IiGControlPaint paint = plainSortInfo ? cControlPaintPlain : headerControlPaint;
            int fontHeight = font != null ? font.Height : Font.Height;
            Size iconSize = paint.GetHeaderSortIconSize(new Size(fontHeight, fontHeight));
            if (iconSize.Width < 0 || iconSize.Height < 0)
                iconSize = Size.Empty;

            string text = null;
            Size textSize = Size.Empty;
            // A positive sort index is the sort order number shown when several columns show
            // sort info; 0 shows the icon alone.
            if (sortIndex > 0 && font != null)
            {
                text = sortIndex.ToString();
                SizeF measured = g.MeasureString(text, font);
                textSize = Size.Ceiling(measured);
            }

            result.IconSize = iconSize;
            result.TextSize = textSize;
            result.Text = text;
            // A 2-pixel margin on each side of the icon and the number.
            result.WholeSize = new Size(iconSize.Width + textSize.Width + 4, Math.Max(iconSize.Height, textSize.Height));
            return result;
        }

        #endregion

        #region Header

        /// <summary>
        /// Draws the header area: the group box at the top, then the column header rows (row 0 at
        /// the bottom) with the corner over the row header and the empty part after the last
        /// column.
        /// </summary>
        private void DrawHeader(Graphics g, int x, int y, int width, Rectangle clipRectangle)
        {
            int height = GetHeaderAreaHeight();
            if (width <= 0 || height <= 0)
                return;
            Rectangle area = new Rectangle(x, y, width, height);
            if (!clipRectangle.IntersectsWith(area))
                return;

            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            Region oldClip = g.Clip;
            g.IntersectClip(area);
            try
            {
                int groupBoxHeight = GetGroupBoxHeight();
                if (groupBoxHeight > 0)
                {
                    DrawGroupBoxInternal(g, x, y, width, groupBoxHeight, fGroupBoxColHdrBorderColor,
                        true, true, true, false, true, true, false, true, rightToLeft);
                }
                if (height - groupBoxHeight > 0)
                    DrawColHdrRows(g, x, y + groupBoxHeight, width, height - groupBoxHeight, rightToLeft);
            }
            finally
            {
                g.Clip = oldClip;
                oldClip.Dispose();
            }
        }

        private void DrawColHdrRows(Graphics g, int x, int y, int width, int height, bool rightToLeft)
        {
            IiGControlPaint headerControlPaint, comboControlPaint;
            iGIndent headerIndent;
            bool headerHasBorder, comboRenderWithXPStyles;
            GetHeaderDrawParams(true, out headerControlPaint, out comboControlPaint, out headerIndent,
                out headerHasBorder, out comboRenderWithXPStyles);
            iGColorMode colorMode = GetControlPaintColorMode();

            Color regularLineColor, strongLineColor;
            GetThemeGridLineColors(headerControlPaint, iGThemeArea.Header, out regularLineColor, out strongLineColor);
            GridLineParams hLines = GetGridLineStyleParams(fHeaderHGridLinesStyle, null, regularLineColor);
            GridLineParams vLines = GetGridLineStyleParams(fHeaderVGridLinesStyle, null, regularLineColor);
            GridLineParams separatingLine = GetGridLineStyleParams(fHeaderSeparatingLine, null, strongLineColor);
            GridLineParams frozenLine = GetGridLineStyleParams(fFrozenColsSeparatingLineStyle, iGOrientation.Vertical, strongLineColor);
            try
            {
                int rowHdrWidth = fRowHeader.EffectiveWidth();
                int colsX = rightToLeft ? x : x + rowHdrWidth;
                int colsWidth = width - rowHdrWidth;

                // The corner above the row header and the empty part after the last column are
                // plain header cells.
                if (rowHdrWidth > 0)
                {
                    int cornerX = rightToLeft ? x + width - rowHdrWidth : x;
                    DrawEmptyHeaderCell(g, headerControlPaint, headerHasBorder, cornerX, y, rowHdrWidth, height,
                        hLines, separatingLine, vLines, rightToLeft, colorMode);
                }
                Rectangle extra = GetHeaderExtraCellBounds(rightToLeft);
                if (extra.Width > 0 && extra.Height > 0)
                {
                    DrawEmptyHeaderCell(g, headerControlPaint, headerHasBorder, extra.X, extra.Y, extra.Width, extra.Height,
                        hLines, separatingLine, null, rightToLeft, colorMode);
                }

                if (colsWidth <= 0)
                    return;

                int sortedColCount = GetSortedNotGroupedColCount();
                int lastVisibleFrozenColOrder = GetLastVisibleFrozenColOrder();
                bool[] drawn = new bool[fHeaderRowCount * fColCount];

                // Scrolled columns first, clipped off the frozen part; then the frozen columns.
                for (int pass = 0; pass < 2; pass++)
                {
                    bool frozenPass = pass == 1;
                    NonFrozenColsClip passClip = null;
                    if (!frozenPass)
                        passClip = SetNonFrozenColsClip(g, colsX, y, colsWidth, height, rightToLeft);
                    try
                    {
                        for (int rowIndex = fHeaderRowCount - 1; rowIndex >= 0; rowIndex--)
                        {
                            if (!fHeaderRows[rowIndex].Visible)
                                continue;
                            for (int colOrder = 0; colOrder < fColCount; colOrder++)
                            {
                                if ((colOrder < fFrozenColCount) != frozenPass)
                                    continue;
                                int colIndex = fColIdxFromOrd[colOrder];
                                if (!IsColVisible(colIndex))
                                    continue;
                                int root = fHeaderSpanMap[rowIndex * fColCount + colIndex];
                                if (drawn[root])
                                    continue;
                                drawn[root] = true;
                                DrawColHdrCell(g, headerControlPaint, comboControlPaint, headerHasBorder, root,
                                    rowIndex, colOrder, sortedColCount, lastVisibleFrozenColOrder,
                                    hLines, vLines, separatingLine, frozenLine, rightToLeft);
                            }
                        }
                    }
                    finally
                    {
                        if (passClip != null)
                            passClip.Restore(g, this);
                    }
                }
            }
            finally
            {
                DisposeGridLinePen(hLines);
                DisposeGridLinePen(vLines);
                DisposeGridLinePen(separatingLine);
                DisposeGridLinePen(frozenLine);
            }
        }

        /// <summary>The GDI+ and GDI clips saved before the clip of the scrolled columns is set.</summary>
        private sealed class NonFrozenColsClip
        {
            internal Region GdiPlusClip;
            internal IntPtr GdiClip;
            internal bool HadGdiClip;

            internal void Restore(Graphics g, iGrid grid)
            {
                grid.RestoreGdiPlusAndGdiClipRegions(g, GdiPlusClip, GdiClip, HadGdiClip);
                GdiPlusClip.Dispose();
                iGNativeMethods.DeleteObject(GdiClip);
            }
        }

        /// <summary>
        /// Clips both GDI+ and GDI drawing to the part of a columns area not covered by the frozen
        /// columns, so that scrolled column headers and footer cells never draw over the frozen
        /// ones. Returns the saved clips to restore.
        /// </summary>
        private NonFrozenColsClip SetNonFrozenColsClip(Graphics g, int colsX, int y, int colsWidth, int height, bool rightToLeft)
        {
            NonFrozenColsClip saved = new NonFrozenColsClip();
            saved.GdiPlusClip = g.Clip;
            saved.GdiClip = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
            IntPtr hdc = g.GetHdc();
            saved.HadGdiClip = iGNativeMethods.GetClipRgn(hdc, saved.GdiClip) == 1;
            g.ReleaseHdc(hdc);

            int frozenWidth = Math.Min(fFrozenColsWidth, colsWidth);
            int frozenEdge = rightToLeft ? colsX + colsWidth - frozenWidth : colsX + frozenWidth;
            SetNonFrozenColsClipRect(g, frozenEdge, colsX, y, colsWidth, height, rightToLeft);
            return saved;
        }

        private static void DisposeGridLinePen(GridLineParams lineParams)
        {
            if (lineParams != null && lineParams.Pen != null)
            {
                lineParams.Pen.Dispose();
                lineParams.Pen = null;
            }
        }

        /// <summary>
        /// Draws an empty header cell (the corner above the row header, the part after the last
        /// column) with its bottom separating line and, when given, its vertical line when the
        /// header has no own border.
        /// </summary>
        private void DrawEmptyHeaderCell(Graphics g, IiGControlPaint headerControlPaint, bool headerHasBorder,
            int x, int y, int width, int height, GridLineParams hLines, GridLineParams separatingLine,
            GridLineParams vLines, bool rightToLeft, iGColorMode colorMode)
        {
            int bgX = x, bgWidth = width, bgHeight = height;
            GridLineParams bottomLine = separatingLine.Visible ? separatingLine : hLines;
            if (!headerHasBorder)
            {
                if (bottomLine.Visible)
                    bgHeight -= bottomLine.Width;
                if (vLines != null && vLines.Visible)
                {
                    bgWidth -= vLines.Width;
                    if (rightToLeft)
                        bgX += vLines.Width;
                }
            }
            headerControlPaint.DrawHeader(this, g, bgX, y, bgWidth, bgHeight, iGHeaderPart.Background,
                iGControlState.Normal, fHeaderBackColor, Color.Empty, Color.Empty, true, true, false, rightToLeft, colorMode);
            if (!headerHasBorder)
                DrawCellGridLines(g, x, y, width, height, bottomLine, vLines, false, rightToLeft);
        }

        /// <summary>
        /// Draws a horizontal grid line along the bottom (or the top) of a cell and a vertical one
        /// along its far edge (the near edge in right-to-left mode).
        /// </summary>
        private static void DrawCellGridLines(Graphics g, int x, int y, int width, int height,
            GridLineParams hLine, GridLineParams vLine, bool hLineAtTop, bool rightToLeft)
        {
            if (hLine != null && hLine.Visible && hLine.Pen != null)
            {
                int lineY = hLineAtTop ? y + hLine.Width - hLine.PenOffset : y + height - hLine.PenOffset;
                g.DrawLine(hLine.Pen, x, lineY, x + width + hLine.PenExtra, lineY);
            }
            if (vLine != null && vLine.Visible && vLine.Pen != null)
            {
                int lineX = rightToLeft ? x + vLine.Width - vLine.PenOffset : x + width - vLine.PenOffset;
                g.DrawLine(vLine.Pen, lineX, y, lineX, y + height + vLine.PenExtra);
            }
        }

        /// <summary>
        /// Draws one column header (a merged one once, at the bounds of its span) and its grid
        /// lines.
        /// </summary>
        private void DrawColHdrCell(Graphics g, IiGControlPaint headerControlPaint, IiGControlPaint comboControlPaint,
            bool headerHasBorder, int root, int rowIndex, int colOrder, int sortedColCount, int lastVisibleFrozenColOrder,
            GridLineParams hLines, GridLineParams vLines, GridLineParams separatingLine, GridLineParams frozenLine,
            bool rightToLeft)
        {
            Rectangle bounds = GetColHdrBounds(rowIndex, colOrder);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            // ClipBounds, not IsVisible: Mono answers IsVisible wrongly once a mirrored transform was
            // saved and restored (the right-to-left row header glyph)
            if (!g.ClipBounds.IntersectsWith(bounds))
                return;

            int rootRow = root / fColCount;
            int rootCol = root % fColCount;

            // The last column and the lowest row of the span carry its grid lines.
            int lastColOrder = colOrder;
            while (lastColOrder + 1 < fColCount &&
                fHeaderSpanMap[rowIndex * fColCount + fColIdxFromOrd[lastColOrder + 1]] == root)
                lastColOrder++;
            int bottomRow = rowIndex;
            int colIndex = fColIdxFromOrd[colOrder];
            while (bottomRow > 0 && fHeaderSpanMap[(bottomRow - 1) * fColCount + colIndex] == root)
                bottomRow--;

            int x = bounds.X, y = bounds.Y, width = bounds.Width, height = bounds.Height;
            ExcludeGridLinesFromColHdrBounds(bottomRow, lastColOrder, headerHasBorder, rightToLeft, ref x, ref width, ref height);

            iGControlState state = GetColHdrState(rootRow, rootCol);
            iGSortOrder sortOrder;
            int sortIndex;
            GetColHdrSortInfoForDrawing(rootRow, rootCol, false, sortedColCount, out sortOrder, out sortIndex);

            DoDrawColHdr(g, headerControlPaint, comboControlPaint, state, root, rootRow, rootCol,
                x, y, width, height, sortOrder, sortIndex, false, false, true, true, true, false, false);

            if (!headerHasBorder)
            {
                GridLineParams hLine = bottomRow == 0 && separatingLine.Visible ? separatingLine : hLines;
                GridLineParams vLine = lastColOrder == lastVisibleFrozenColOrder && frozenLine.Visible ? frozenLine : vLines;
                DrawCellGridLines(g, bounds.X, bounds.Y, bounds.Width, bounds.Height, hLine, vLine, false, rightToLeft);
            }
        }

        /// <summary>
        /// Draws a column header in the given bounds (the cell without its grid lines): the
        /// background through the header painter, then the contents (image, text, sort info,
        /// combo and x-buttons) inside the painter's border.
        /// </summary>
        private void DoDrawColHdr(Graphics g, IiGControlPaint headerControlPaint, IiGControlPaint comboControlPaint,
            iGControlState cellState, int spanRoot, int rowIndex, int colIndex,
            int x, int y, int width, int height, iGSortOrder sortOrder, int sortIndex,
            bool forceDrawSortInfo, bool plainSortInfo, bool drawBackground, bool drawSystemBackground,
            bool drawComboButton, bool drawXButton, bool plainElemControls)
        {
            if (width <= 0 || height <= 0)
                return;
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            iGColorMode colorMode = GetControlPaintColorMode();

            iGColHdrData hdrData = fColHdrs[spanRoot];
            iGColHdrStyle cellStyle = hdrData.Style;
            iGColHdrStyle colStyle = fColDatas[colIndex].ColHdrStyle;

            if (!IsEnabledForDrawing())
                cellState = iGControlState.Disabled;
            // Pressed headers are shown only when pressing is allowed.
            if (cellState == iGControlState.Pressed && !fHeaderAllowPress)
                cellState = iGControlState.Hot;
            if (cellState == iGControlState.Hot && !(fHotTracking && fHeaderHotTracking))
                cellState = iGControlState.Normal;

            Color backColor, foreColor;
            Font font;
            GetUniCellFormattingNoSelected(iGGridSection.Header, rowIndex, colIndex, cellStyle, null, colStyle,
                cellState, false, false, false, false, out backColor, out foreColor, out font);
            if (backColor.IsEmpty)
                backColor = fHeaderBackColor;

            iGCustomDrawFlags customDrawFlags = GetPropFromStyles_CustomDrawFlags(cellStyle, null, colStyle);
            bool customBackground = (customDrawFlags & iGCustomDrawFlags.Background) != 0;
            if (!customBackground && (drawBackground || drawSystemBackground))
            {
                bool hotBackground = IsHeaderHotTrackFlagSet(iGHdrHotTrackFlags.Header);
                headerControlPaint.DrawHeader(this, g, x, y, width, height, iGHeaderPart.Background, cellState,
                    drawBackground ? backColor : Color.Empty, Color.Empty, Color.Empty,
                    drawBackground, drawSystemBackground, hotBackground, rightToLeft, colorMode);
            }

            iGIndent indent = headerControlPaint.GetHeaderIndent(rightToLeft);
            int contentsX = x + indent.fLeft;
            int contentsY = y + indent.fTop;
            int contentsWidth = width - indent.fLeft - indent.fRight;
            int contentsHeight = height - indent.fTop - indent.fBottom;

            DrawUniCellContents(iGGridSection.Header, g, comboControlPaint, rowIndex, colIndex,
                true, contentsX, contentsY, contentsWidth, contentsHeight,
                customBackground && drawBackground, x, y, width, height,
                hdrData.Value, hdrData.AuxValue, hdrData.ImageIndex,
                cellStyle, null, colStyle,
                false, false, false, false, false, cellState, false, false, false,
                iGTreeButtonState.Absent, false, Size.Empty, 0, iGTreeBranchState.NotSpecified, null,
                drawComboButton, false, plainElemControls, Color.Empty, foreColor, font,
                headerControlPaint, sortOrder, sortIndex, forceDrawSortInfo, plainSortInfo, drawXButton, false);
        }

        #endregion

        #region Group box

        /// <summary>
        /// Draws the group box: its background, the column headers of the grouped columns (in a
        /// row or in steps, joined by connector lines) or the hint text when nothing is grouped,
        /// and the header grid line under it.
        /// </summary>
        private void DrawGroupBoxInternal(Graphics g, int x, int y, int width, int height, Color lineColor,
            bool drawBackground, bool drawColHdrBackground, bool drawSystemBackground, bool plainSortInfo,
            bool drawComboButton, bool drawXButton, bool plainElemControls, bool interactive, bool rightToLeft)
        {
            if (width <= 0 || height <= 0)
                return;
            iGColorMode colorMode = GetControlPaintColorMode();

            int colHdrContentsHeight;
            IiGControlPaint headerControlPaint, comboControlPaint;
            iGIndent headerIndent;
            bool headerHasBorder, comboRenderWithXPStyles;
            GetGroupBoxDrawParams(drawSystemBackground, out colHdrContentsHeight, out headerControlPaint,
                out comboControlPaint, out headerIndent, out headerHasBorder, out comboRenderWithXPStyles);
            AdjustGroupBoxColHdrWidths(g, drawSystemBackground);

            if (drawBackground)
                headerControlPaint.DrawGroupBoxBackground(this, g, x, y, width, height, rightToLeft, colorMode);

            // The header grid line under the group box.
            int contentsHeight = height;
            Color regularLineColor, strongLineColor;
            GetThemeGridLineColors(headerControlPaint, iGThemeArea.Header, out regularLineColor, out strongLineColor);
            GridLineParams hLine = GetGridLineStyleParams(fHeaderHGridLinesStyle, null, regularLineColor);
            try
            {
                if (hLine.Visible)
                {
                    contentsHeight -= hLine.Width;
                    DrawCellGridLines(g, x, y, width, height, hLine, null, false, rightToLeft);
                }
            }
            finally
            {
                DisposeGridLinePen(hLine);
            }

            int groupColCount = GetGroupObjectColCount();
            if (groupColCount == 0)
            {
                DrawGroupBoxHint(g, x + fGroupBoxDrawPadding, y, width - 2 * fGroupBoxDrawPadding, contentsHeight, rightToLeft);
                return;
            }

            int colHdrHeight = GetGroupBoxColHdrHeight();
            int offset = fGroupBoxDrawPadding;
            Rectangle prevBounds = Rectangle.Empty;
            using (Pen linePen = new Pen(lineColor.IsEmpty ? SystemColors.ControlDarkDark : lineColor))
            {
                for (int i = 0; i < groupColCount; i++)
                {
                    int colIndex = fLastGroupObject.GetColIndexFromSortIndex(i);
                    int colHdrWidth = fGroupBoxColHdrWidths[i];
                    int colHdrX = x + offset;
                    if (rightToLeft)
                        colHdrX = 2 * x + width - colHdrX - colHdrWidth;
                    int colHdrY = GetGroupBoxColHdrY(i, y);
                    Rectangle bounds = new Rectangle(colHdrX, colHdrY, colHdrWidth, colHdrHeight);
                    offset += colHdrWidth + fGroupBoxDrawColHdrDX;

                    // Connector line from the bottom of the previous header down to the middle of
                    // the part of this one below it, then fGroupBoxDrawHLineWidth across to its
                    // near edge.
                    if (fGroupBoxConnectorLines && fGroupBoxLayout == iGGroupBoxLayout.Steps && i > 0)
                    {
                        int midY = (prevBounds.Bottom + bounds.Bottom) / 2;
                        int lineX = rightToLeft ? bounds.Right + fGroupBoxDrawHLineWidth : bounds.X - 1 - fGroupBoxDrawHLineWidth;
                        int endX = rightToLeft ? bounds.Right : bounds.X - 1;
                        if (prevBounds.Bottom < bounds.Bottom)
                        {
                            g.DrawLine(linePen, lineX, prevBounds.Bottom, lineX, midY);
                            g.DrawLine(linePen, lineX, midY, endX, midY);
                        }
                    }
                    prevBounds = bounds;

                    Rectangle inner = bounds;
                    if (!headerHasBorder)
                    {
                        g.DrawRectangle(linePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        inner.Inflate(-1, -1);
                    }

                    iGControlState state = iGControlState.Normal;
                    if (interactive && !fMouseData.IsEmpty && fMouseData.HeaderGroupBox && fMouseData.GroupBoxColIndex == i)
                        state = fMouseData.State;

                    iGSortOrder sortOrder;
                    int sortIndex;
                    GetColHdrSortInfoForDrawing(0, colIndex, true, out sortOrder, out sortIndex);

                    DoDrawColHdr(g, headerControlPaint, comboControlPaint, state, fHeaderSpanMap[colIndex], 0, colIndex,
                        inner.X, inner.Y, inner.Width, inner.Height, sortOrder, sortIndex,
                        true, plainSortInfo, drawColHdrBackground, drawSystemBackground,
                        drawComboButton, drawXButton, plainElemControls);
                }
            }
        }

        /// <summary>Draws the hint text of an empty group box, vertically centred.</summary>
        private void DrawGroupBoxHint(Graphics g, int x, int y, int width, int height, bool rightToLeft)
        {
            string hint = fUIStrings != null ? fUIStrings.fGroupBoxHintText : null;
            if (string.IsNullOrEmpty(hint) || width <= 0 || height <= 0)
                return;
            if (fGroupBoxHintStringFormat == null)
            {
                fGroupBoxHintStringFormat = new StringFormat(StringFormatFlags.NoWrap);
                fGroupBoxHintStringFormat.Alignment = StringAlignment.Near;
                fGroupBoxHintStringFormat.LineAlignment = StringAlignment.Center;
                fGroupBoxHintStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            }
            if (rightToLeft)
                fGroupBoxHintStringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            else
                fGroupBoxHintStringFormat.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;

            Color color = GetControlPaintColorMode() == iGColorMode.Dark ? SystemColors.GrayText : SystemColors.ControlLightLight;
            g.TextRenderingHint = fTextRenderingHint;
            using (Brush brush = new SolidBrush(color))
                g.DrawString(hint, GetHeaderFont(), brush, new Rectangle(x, y, width, height), fGroupBoxHintStringFormat);
        }

        #endregion

        #region Footer

        /// <summary>
        /// Draws the footer rows (row 0 at the top) with their cells and summaries, the footer
        /// part of the row header and the empty part after the last column.
        /// </summary>
        private void DrawFooter(Graphics g, int x, int y, int width, int height, Rectangle clipRectangle)
        {
            if (width <= 0 || height <= 0)
                return;
            Rectangle area = new Rectangle(x, y, width, height);
            if (!clipRectangle.IntersectsWith(area))
                return;

            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            IiGControlPaint controlPaint = fCellControlPaintStyle.ControlPaint;
            Color regularLineColor, strongLineColor;
            GetThemeGridLineColors(controlPaint, iGThemeArea.Cells, out regularLineColor, out strongLineColor);
            GridLineParams hLines = GetGridLineStyleParams(fHGridLinesStyle, iGOrientation.Horizontal, regularLineColor);
            GridLineParams separatingLine = GetGridLineStyleParams(fFooterSeparatingLine, null, strongLineColor);
            GridLineParams vLines = GetGridLineStyleParams(fVGridLinesStyle, iGOrientation.Vertical, regularLineColor);
            GridLineParams vLastColLine = GetGridLineStyleParams(fVLastColGridLineStyle, iGOrientation.Vertical, regularLineColor);
            GridLineParams frozenLine = GetGridLineStyleParams(fFrozenColsSeparatingLineStyle, iGOrientation.Vertical, strongLineColor);

            Region oldClip = g.Clip;
            g.IntersectClip(area);
            try
            {
                using (Brush backBrush = new SolidBrush(GetFooterBackColor()))
                    g.FillRectangle(backBrush, area);

                int rowHdrWidth = fRowHeader.EffectiveWidth();
                int colsX = rightToLeft ? x : x + rowHdrWidth;
                int colsWidth = width - rowHdrWidth;

                if (rowHdrWidth > 0)
                {
                    Rectangle rowHdrBounds = new Rectangle(rightToLeft ? x + width - rowHdrWidth : x, y, rowHdrWidth, height);
                    if (separatingLine.Visible)
                        DrawCellGridLines(g, rowHdrBounds.X, rowHdrBounds.Y, rowHdrBounds.Width, rowHdrBounds.Height,
                            separatingLine, null, true, rightToLeft);
                    if (CustomDrawFooterRowHdr != null)
                    {
                        Region rowHdrClip = g.Clip;
                        g.IntersectClip(rowHdrBounds);
                        try
                        {
                            OnCustomDrawFooterRowHdr(new iGCustomDrawFooterRowHdrEventArgs(g, rowHdrBounds));
                        }
                        finally
                        {
                            g.Clip = rowHdrClip;
                            rowHdrClip.Dispose();
                        }
                    }
                }

                if (colsWidth <= 0)
                    return;

                // The separating line also runs over the empty part after the last column.
                if (separatingLine.Visible)
                    DrawCellGridLines(g, colsX, y, colsWidth, height, separatingLine, null, true, rightToLeft);

                int lastVisibleFrozenColOrder = GetLastVisibleFrozenColOrder();
                bool[] drawn = new bool[fFooterRowCount * fColCount];
                for (int pass = 0; pass < 2; pass++)
                {
                    bool frozenPass = pass == 1;
                    NonFrozenColsClip passClip = null;
                    if (!frozenPass)
                        passClip = SetNonFrozenColsClip(g, colsX, y, colsWidth, height, rightToLeft);
                    try
                    {
                        for (int rowIndex = 0; rowIndex < fFooterRowCount; rowIndex++)
                        {
                            if (!fFooterRows[rowIndex].Visible)
                                continue;
                            for (int colOrder = 0; colOrder < fColCount; colOrder++)
                            {
                                if ((colOrder < fFrozenColCount) != frozenPass)
                                    continue;
                                int colIndex = fColIdxFromOrd[colOrder];
                                if (!IsColVisible(colIndex))
                                    continue;
                                int root = fFooterSpanMap[rowIndex * fColCount + colIndex];
                                if (drawn[root])
                                    continue;
                                drawn[root] = true;
                                DrawFooterCell(g, controlPaint, root, rowIndex, colOrder, lastVisibleFrozenColOrder,
                                    hLines, separatingLine, vLines, vLastColLine, frozenLine, rightToLeft);
                            }
                        }
                    }
                    finally
                    {
                        if (passClip != null)
                            passClip.Restore(g, this);
                    }
                }
            }
            finally
            {
                g.Clip = oldClip;
                oldClip.Dispose();
                DisposeGridLinePen(hLines);
                DisposeGridLinePen(separatingLine);
                DisposeGridLinePen(vLines);
                DisposeGridLinePen(vLastColLine);
                DisposeGridLinePen(frozenLine);
            }
        }

        private void DrawFooterCell(Graphics g, IiGControlPaint controlPaint, int root, int rowIndex, int colOrder,
            int lastVisibleFrozenColOrder, GridLineParams hLines, GridLineParams separatingLine,
            GridLineParams vLines, GridLineParams vLastColLine, GridLineParams frozenLine, bool rightToLeft)
        {
            Rectangle bounds = GetFooterCellBounds(rowIndex, colOrder);
            if (bounds.Width <= 0 || bounds.Height <= 0 || !g.ClipBounds.IntersectsWith(bounds))
                return;

            int rootRow = root / fColCount;
            int rootCol = root % fColCount;

            int lastColOrder = colOrder;
            while (lastColOrder + 1 < fColCount &&
                fFooterSpanMap[rowIndex * fColCount + fColIdxFromOrd[lastColOrder + 1]] == root)
                lastColOrder++;

            int x = bounds.X, y = bounds.Y, width = bounds.Width, height = bounds.Height;
            ExcludeGridLinesFromFooterCellBounds(rootRow, lastColOrder, rightToLeft, ref x, ref y, ref width, ref height);

            iGFooterCellData cellData = GetFooterCellDataInternal(rootRow, rootCol);
            iGCellStyle colStyle = fColDatas[rootCol].CellStyle;
            iGControlState state = Enabled ? iGControlState.Normal : iGControlState.Disabled;
            Color backColor, foreColor;
            Font font;
            GetUniCellFormattingNoSelected(iGGridSection.Footer, rootRow, rootCol, cellData.Style, null, colStyle,
                state, false, false, false, false, out backColor, out foreColor, out font);

            DrawUniCellContents(iGGridSection.Footer, g, controlPaint, rootRow, rootCol,
                true, x, y, width, height, true, x, y, width, height,
                cellData.Value, cellData.AuxValue, cellData.ImageIndex,
                cellData.Style, null, colStyle,
                false, false, false, false, false, state, true, false, false,
                iGTreeButtonState.Absent, false, Size.Empty, 0, iGTreeBranchState.NotSpecified, null,
                false, false, false, backColor, foreColor, font,
                null, iGSortOrder.None, -1, false, false, false, false);

            GridLineParams hLine = rootRow == 0 ? separatingLine : hLines;
            GridLineParams vLine;
            if (lastColOrder == fLastVisibleColOrder)
                vLine = vLastColLine;
            else if (lastColOrder == lastVisibleFrozenColOrder && frozenLine.Visible)
                vLine = frozenLine;
            else
                vLine = vLines;
            DrawCellGridLines(g, bounds.X, bounds.Y, bounds.Width, bounds.Height, hLine, vLine, true, rightToLeft);
        }

        #endregion

        #region Border

        /// <summary>
        /// Draws the border of the control in its effective width: solid lines of the border color
        /// for the flat style, raised, etched or sunken edges for the others. The system and auto
        /// styles use the themed list view border where themes are available, else sunken edges.
        /// </summary>
        private void DrawBorder(Graphics g, int x, int y, int width, int height)
        {
            int borderWidth = GetEffectiveBorderWidth();
            if (borderWidth <= 0 || width <= 0 || height <= 0)
                return;
            Rectangle bounds = new Rectangle(x, y, width, height);
            Color borderColor = fBorderColor.IsEmpty ? SystemColors.ControlDark : fBorderColor;

            switch (fBorderStyle)
            {
                case iGBorderStyle.Flat:
                    DrawSolidBorder(g, bounds, borderColor, borderWidth);
                    break;
                case iGBorderStyle.Raised:
                    DrawBorder3D(g, bounds, borderWidth, Border3DStyle.Raised);
                    break;
                case iGBorderStyle.Etched:
                    DrawBorder3D(g, bounds, borderWidth, Border3DStyle.Etched);
                    break;
                case iGBorderStyle.System:
                case iGBorderStyle.Auto:
                    if (fCellControlPaintStyle.RenderWithXPStyles && iGOSThemeManager.BorderPenOuter != null)
                    {
                        g.DrawRectangle(iGOSThemeManager.BorderPenOuter, x, y, width - 1, height - 1);
                        if (borderWidth > 1)
                            g.DrawRectangle(iGOSThemeManager.BorderPenInner, x + 1, y + 1, width - 3, height - 3);
                    }
                    else
                    {
                        DrawBorder3D(g, bounds, borderWidth, Border3DStyle.Sunken);
                    }
                    break;
                default:
                    DrawBorder3D(g, bounds, borderWidth, Border3DStyle.Sunken);
                    break;
            }
        }

        private static void DrawSolidBorder(Graphics g, Rectangle bounds, Color color, int borderWidth)
        {
            using (Brush brush = new SolidBrush(color))
            {
                for (int i = 0; i < borderWidth && bounds.Width > 0 && bounds.Height > 0; i++)
                {
                    iGUIPartRenderer.DrawRectangleWithBrush(g, brush, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    bounds.Inflate(-1, -1);
                }
            }
        }

        /// <summary>
        /// A three-dimensional edge; a 1-pixel border keeps only its outer line, and a wider one
        /// is filled inside the 2-pixel edge with the control color.
        /// </summary>
        private static void DrawBorder3D(Graphics g, Rectangle bounds, int borderWidth, Border3DStyle style)
        {
            if (borderWidth == 1)
            {
                Border3DStyle thin = style == Border3DStyle.Raised ? Border3DStyle.RaisedOuter :
                    style == Border3DStyle.Etched ? Border3DStyle.Etched : Border3DStyle.SunkenOuter;
                ControlPaint.DrawBorder3D(g, bounds, thin);
                return;
            }
            ControlPaint.DrawBorder3D(g, bounds, style);
            if (borderWidth > 2)
            {
                Rectangle inner = bounds;
                inner.Inflate(-2, -2);
                DrawSolidBorder(g, inner, SystemColors.Control, borderWidth - 2);
            }
        }

        #endregion

        #region Custom draw and post paint

        /// <summary>
        /// Raises CustomDrawBackground so that the handler paints the background of the control;
        /// without a handler the background color is painted.
        /// </summary>
        private void DoCustomDrawBackground(Graphics g, Rectangle clipRectangle)
        {
            if (CustomDrawBackground != null)
            {
                CustomDrawBackground(this, new iGCustomDrawControlEventArgs(g, clipRectangle));
            }
            else
            {
                using (Brush brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, clipRectangle);
            }
        }

        /// <summary>
        /// Raises PostPaint after the grid has drawn everything, so the handler can draw over the
        /// grid. The graphics state is restored afterwards.
        /// </summary>
        private void DoPostPaint(Graphics g, Rectangle clipRectangle)
        {
            if (PostPaint == null)
                return;
            GraphicsState state = g.Save();
            try
            {
                PostPaint(this, new iGCustomDrawControlEventArgs(g, clipRectangle));
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>
        /// Raises CustomDrawLevelIndentPart for a level square of a row. Returns whether the
        /// default painting of the square is wanted.
        /// </summary>
        private bool DoCustomDrawLevelIndentPart(int rowIndex, int level, Graphics g, Rectangle bounds)
        {
            if (CustomDrawLevelIndentPart == null)
                return true;
            iGCustomDrawLevelIndentPartEventArgs e = new iGCustomDrawLevelIndentPartEventArgs(rowIndex, level, g, bounds);
            CustomDrawLevelIndentPart(this, e);
            return e.DoDefault;
        }

        /// <summary>Raises CustomDrawCellBackground.</summary>
        protected virtual void OnCustomDrawCellBackground(iGCustomDrawCellEventArgs e)
        {
            CustomDrawCellBackground?.Invoke(this, e);
        }

        /// <summary>Raises CustomDrawCellForeground.</summary>
        protected virtual void OnCustomDrawCellForeground(iGCustomDrawCellEventArgs e)
        {
            CustomDrawCellForeground?.Invoke(this, e);
        }

        /// <summary>Raises CustomDrawColHdrBackground.</summary>
        protected virtual void OnCustomDrawColHdrBackground(iGCustomDrawColHdrEventArgs e)
        {
            CustomDrawColHdrBackground?.Invoke(this, e);
        }

        /// <summary>Raises CustomDrawColHdrForeground.</summary>
        protected virtual void OnCustomDrawColHdrForeground(iGCustomDrawColHdrEventArgs e)
        {
            CustomDrawColHdrForeground?.Invoke(this, e);
        }

        /// <summary>
        /// Occurs when the grid needs the width enough to display the contents of a custom draw
        /// cell without clipping.
        /// </summary>
        [System.ComponentModel.Category("Custom Draw")]
        [System.ComponentModel.Description(iGPropGridDescriptions.cCustomDrawCellGetWidth)]
        public event iGCustomDrawCellGetWidthEventHandler CustomDrawCellGetWidth;

        /// <summary>
        /// Occurs when the grid needs the height enough to display the contents of a custom draw
        /// cell without clipping.
        /// </summary>
        [System.ComponentModel.Category("Custom Draw")]
        [System.ComponentModel.Description(iGPropGridDescriptions.cCustomDrawCellGetHeight)]
        public event iGCustomDrawCellGetHeightEventHandler CustomDrawCellGetHeight;

        #endregion

        #region Dynamic formatting

        /// <summary>Lets the CellDynamicFormatting handler change the colors and font of a cell.</summary>
        private void DoCellDynamicFormatting(int rowIndex, int colIndex, bool cellSelected, bool rowSelected,
            ref Color backColor, ref Color foreColor, ref Font font)
        {
            if (CellDynamicFormatting == null)
                return;
            iGCellDynamicFormattingEventArgs e = new iGCellDynamicFormattingEventArgs(
                rowIndex, colIndex - 1, cellSelected, rowSelected, backColor, foreColor, font);
            CellDynamicFormatting(this, e);
            backColor = e.BackColor;
            foreColor = e.ForeColor;
            font = e.Font;
        }

        /// <summary>Lets the ColHdrDynamicFormatting handler change the colors and font of a column header.</summary>
        private void DoColHdrDynamicFormatting(int rowIndex, int colIndex, iGControlState state,
            ref Color backColor, ref Color foreColor, ref Font font)
        {
            if (ColHdrDynamicFormatting == null)
                return;
            iGColHdrDynamicFormattingEventArgs e = new iGColHdrDynamicFormattingEventArgs(
                rowIndex, colIndex - 1, state, backColor, foreColor, font);
            ColHdrDynamicFormatting(this, e);
            backColor = e.BackColor;
            foreColor = e.ForeColor;
            font = e.Font;
        }

        /// <summary>Lets the FooterCellDynamicFormatting handler change the colors and font of a footer cell.</summary>
        private void DoFooterCellDynamicFormatting(int rowIndex, int colIndex,
            ref Color backColor, ref Color foreColor, ref Font font)
        {
            if (FooterCellDynamicFormatting == null)
                return;
            iGFooterCellDynamicFormattingEventArgs e = new iGFooterCellDynamicFormattingEventArgs(
                rowIndex, colIndex - 1, backColor, foreColor, font);
            OnFooterCellDynamicFormatting(e);
            backColor = e.BackColor;
            foreColor = e.ForeColor;
            font = e.Font;
        }

        /// <summary>Lets the CellDynamicStringFormat handler change the string format of a cell.</summary>
        private void DoCellDynamicStringFormat(int rowIndex, int colIndex, ref StringFormat stringFormat)
        {
            if (CellDynamicStringFormat == null)
                return;
            iGCellDynamicStringFormatEventArgs e = new iGCellDynamicStringFormatEventArgs(
                rowIndex, colIndex - 1, stringFormat);
            CellDynamicStringFormat(this, e);
            stringFormat = e.StringFormat;
        }

        /// <summary>Lets the FooterCellDynamicStringFormat handler change the string format of a footer cell.</summary>
        private void DoFooterCellDynamicStringFormat(int rowIndex, int colIndex, ref StringFormat stringFormat)
        {
            if (FooterCellDynamicStringFormat == null)
                return;
            iGFooterCellDynamicStringFormatEventArgs e = new iGFooterCellDynamicStringFormatEventArgs(
                rowIndex, colIndex - 1, stringFormat);
            OnFooterCellDynamicStringFormat(e);
            stringFormat = e.StringFormat;
        }

        #endregion
    }
}
