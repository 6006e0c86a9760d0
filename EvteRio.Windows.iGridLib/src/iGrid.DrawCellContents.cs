/*
 * Paints one grid cell, column header cell or footer cell, and provides the image, text and
 * selection-fill helpers that this painting uses. DrawUniCellContents saves the GDI and GDI+ clip
 * and narrows both to the background rectangle. It resolves draw settings from the cell, row and
 * column styles and fills the background. It then carves the tree-button area, the X, ellipsis and
 * combo buttons and any header sort info off the contents rectangle. What is left receives the
 * image, checkbox or text through DrawImage and DrawText, or a custom-draw event, before both
 * clips are restored.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;
    using System.Security;

    public partial class iGrid
    {
        // unified part of several public and private methods that draw cell parts
        private void DrawUniCellContents(iGGridSection gridSection, Graphics g,
            IiGControlPaint cellCtrlsControlPaint, int rowIndex, int colIndex,
            bool drawContents, int contentsX, int contentsY, int contentsWidth, int contentsHeight,
            bool drawBackground, int backgroundX, int backgroundY, int backgroundWidth, int backgroundHeight,
            object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
            iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
            bool isCurCell, bool isCurRow, bool drawCellAsCurrent, bool drawCellAsSelected,
            bool drawCellAsRowSelected, iGControlState cellState, bool isReadOnly,
            bool singleClickEdit, bool drawAsFocused, iGTreeButtonState treeButtonState,
            bool isTreeButtonExpanded, Size fullTreeButtonSize, int treeButtonAreaWidth,
            iGTreeBranchState treeBranchState, Pen customTreeLinesPen, bool drawComboButton, bool drawEllipsisButton,
            bool plainElemControls, Color cellBackColor, Color cellForeColor, Font cellFont,
            IiGControlPaint headerControlPaint, iGSortOrder headerSortOrder, int headerSortIndex,
            bool headerForceDrawSortInfo, bool headerPlainSortInfo, bool drawXButton, bool displayCellValueInGroup)
        {
            // return when there is nothing to draw
            if (backgroundWidth <= 0 || backgroundHeight <= 0) return;
            //
            // do some preparations
            //
            // store the clip for both GDI and GDI+
            Region origGdiPlusClip;
            // An empty region handle is created first so GetClipRgn has a region to copy the
            // current GDI clip into; it is deleted with DeleteObject at the very end, after the
            // clip has been restored. The early return above runs before this handle exists, so
            // that path has nothing to free.
            IntPtr hOrigGdiClip = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
            bool hasGdiClip;
            // adjust clip to be intersection of old clip and the given rect for both GDI and GDI+
            origGdiPlusClip = g.Clip;
            // The GDI+ clip is captured into origGdiPlusClip before it is narrowed, so the restore
            // at the end can put back exactly what the caller had.
            SetClipRectGdiPlus(g, backgroundX, backgroundY, backgroundWidth, backgroundHeight);
            // adjust GDI clip
            {
                // GDI and GDI+ keep separate clip state, and native drawing such as
                // ImageList_DrawIndirect only respects the GDI clip, so the device context is
                // clipped to the same background rectangle as the Graphics object.
                IntPtr hdc = g.GetHdc();
                // GetClipRgn returns 1 only when the device context has a clip region; hasGdiClip
                // records this so the restore knows whether to reinstate the saved region or to
                // leave the context unclipped.
                hasGdiClip = iGNativeMethods.GetClipRgn(hdc, hOrigGdiClip) == 1;
                SetClipRectGdi(hdc, backgroundX, backgroundY, backgroundWidth, backgroundHeight);
                // The HDC must be released before any further GDI+ call on g; GDI+ drawing on a
                // Graphics whose HDC is still held fails.
                g.ReleaseHdc(hdc);
            }

            // RTL
            bool rightToLeft = RightToLeft == RightToLeft.Yes;

            // get effective selection colors
            Color rowSelColor;
            // Each of the three selection colours has a focused and an unfocused variant;
            // drawAsFocused picks the set used for every fill below.
            if (drawAsFocused)
                rowSelColor = GetSelRowsBackColorEffective();
            else
                rowSelColor = GetSelRowsBackColorNoFocusEffective();

            Color cellSelColor;
            if (drawAsFocused)
                cellSelColor = GetSelCellsBackColorEffective();
            else
                cellSelColor = GetSelCellsBackColorNoFocusEffective();

            Color curCellColor;
            if (drawAsFocused)
                curCellColor = fCurCellBackColor;
            else
                curCellColor = fCurCellBackColorNoFocus;

            // styles
            // set drawtype as TEXT for footer (draw type is not supported by footers)
            iGCellDrawType cellDrawType;
            iGCellDrawTypeFlags cellDrawTypeFlags;
            // Footers and cells that display their value in a group row are forced to plain text
            // with no flags, so in those cells no checkbox is drawn and the draw-type flags cannot
            // enable an ellipsis or combo button.
            if (gridSection == iGGridSection.Footer || displayCellValueInGroup)
            {
                cellDrawType = iGCellDrawType.Text;
                cellDrawTypeFlags = iGCellDrawTypeFlags.None;
            }
            else
            {
                cellDrawType = GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle);
                cellDrawTypeFlags = GetPropFromStyles_DrawTypeFlags(cellStyle, rowStyle, colStyle);
            }
            // Draw flags, the drop-down control and custom-draw flags are resolved from all three
            // styles for every section, unlike the draw type above.
            iGCellDrawFlags cellDrawFlags = GetPropFromStyles_DrawFlags(cellStyle, rowStyle, colStyle);
            IiGDropDownControl dropDownCtrl = GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle);
            iGCustomDrawFlags customDrawFlags =
                GetPropFromStyles_CustomDrawFlags(cellStyle, rowStyle, colStyle);

            // get cell content
            iGCellContents cellContents;
            cellContents = new iGCellContents();
            // When the foreground is custom drawn the contents are not fetched and stay a default
            // iGCellContents, because the CustomDraw...Foreground event replaces the built-in
            // image and text drawing further down.
            if ((customDrawFlags & iGCustomDrawFlags.Foreground) == 0)
            {
                cellContents = GetUniCellContentsInternal(
                    gridSection, rowIndex, colIndex, cellDataValue, cellDataAuxValue, cellDataImageIndex,
                    cellStyle, rowStyle, colStyle, cellDrawType, cellDrawTypeFlags, cellDrawFlags,
                    dropDownCtrl);
            }

            //
            // draw the background (including selection area and row backcolor)
            //
            if (drawBackground)
            {
                // With background custom drawing the event replaces only the back-colour fill; the
                // selection and current-cell fills further down still run on top of whatever the
                // handler painted.
                if ((customDrawFlags & iGCustomDrawFlags.Background) != 0)
                {
                    // only cell background should be custom drawn
                    Rectangle backgroundRect =
                        new Rectangle(backgroundX, backgroundY, backgroundWidth, backgroundHeight);
                    switch (gridSection)
                    {
                        case iGGridSection.Cells:
                            // Event arguments receive colIndex - 1, so column indices seen by the
                            // custom-draw handlers are one less than the colIndex this method is
                            // given; the same offset is used for header and footer events and in
                            // the foreground events.
                            iGCustomDrawCellEventArgs e =
                                new iGCustomDrawCellEventArgs(rowIndex, colIndex - 1, g, backgroundRect, cellState, drawCellAsSelected, drawCellAsRowSelected, fAdjustDrawingForPrinter);
                            OnCustomDrawCellBackground(e);
                            break;
                        case iGGridSection.Header:
                            iGCustomDrawColHdrEventArgs e2 =
                                new iGCustomDrawColHdrEventArgs(rowIndex, colIndex - 1, g, backgroundRect, cellState, fAdjustDrawingForPrinter);
                            OnCustomDrawColHdrBackground(e2);
                            break;
                        case iGGridSection.Footer:
                            iGCustomDrawFooterCellEventArgs e3 =
                                new iGCustomDrawFooterCellEventArgs(rowIndex, colIndex - 1, g, backgroundRect, cellState, fAdjustDrawingForPrinter);
                            OnCustomDrawFooterCellBackground(e3);
                            break;
                        default:
                            // Only reached for a section other than Cells, Header or Footer; the
                            // message is built only while a debugger is attached.
                            Debug.Fail(!Debugger.IsAttached ? null : iGStRes.GetString("IGE_UTILITYFUNSTDIDX",
                                new object[1] {gridSection.ToString()}));
                            break;
                    }
                }
                else
                {
                    // draw the cell backcolor
                    if (!cellBackColor.IsEmpty)
                    {
                        // An empty cellBackColor means no fill, so whatever was painted under the
                        // cell before this call stays visible.
                        using (SolidBrush brush = new SolidBrush(cellBackColor))
                        {
                            g.FillRectangle(brush, backgroundX, backgroundY, backgroundWidth, backgroundHeight);
                        }
                    }
                }
            }

            //
            // draw contents
            //
            if (contentsWidth > 0 && contentsHeight > 0)
            {
                // indent
                iGIndent indent = GetPropFromStyles_ContentIndent(cellStyle, rowStyle, colStyle);
                // Indents are stored for left-to-right layout; in RTL mode the indent is
                // translated so its left and right values apply to the mirrored sides.
                if (rightToLeft)
                {
                    indent = iGAligner.RtlTranslateIndent(indent);
                }
                // align property for the image                
                ContentAlignment imageAlign = GetPropFromStyles_ImageAlign(cellStyle, rowStyle, colStyle);

                // string format is needed to get the text align properties also for checkbox align
                StringFormat textStringFormat = GetUniCellStringFormat(gridSection, rowIndex, colIndex,
                    cellStyle, rowStyle, colStyle);

                // subsequently decrease contents rect by each button/special area
                Rectangle contentsRect = new Rectangle(contentsX, contentsY, contentsWidth, contentsHeight);

                // indent
                contentsRect.X += indent.fLeft;
                // The indent shrinks the rectangle from all four sides; a left indent of 2 and
                // right indent of 3 on a 100-pixel width leave X+2 and width 95.
                contentsRect.Y += indent.fTop;
                contentsRect.Width -= indent.fLeft + indent.fRight;
                contentsRect.Height -= indent.fTop + indent.fBottom;

                // Check draw type is captured once here; it decides both that a checkbox is drawn
                // and that no text is drawn further down.
                bool drawAsCheckBox = cellDrawType == iGCellDrawType.Check;
                // show buttons?
                bool showButtons = ShowButtonsInCell(gridSection, isCurRow, isCurCell, isReadOnly);

                // should be offset by one pixel when pressed (like a button)
                if (gridSection == iGGridSection.Header && cellState == iGControlState.Pressed)
                {
                    // Moving the contents one pixel right and down while a header is pressed
                    // mimics a pushed button; it happens before the buttons are carved off, so
                    // they shift with it.
                    contentsRect.X++;
                    contentsRect.Y++;
                }

                // tree button
                Rectangle treeButtonBounds = Rectangle.Empty;
                bool drawTreeButton = (treeButtonState == iGTreeButtonState.Visible);
                // Visible draws a tree button, while Hidden still reserves its area without
                // drawing it, so sibling rows at the same level keep their contents aligned.
                bool treeButtonArea = drawTreeButton || treeButtonState == iGTreeButtonState.Hidden;

                if (treeButtonArea)
                {
                    // get the tree button bounds
                    treeButtonBounds = GetTreeButtonBounds(contentsX, contentsY, contentsWidth,
                        contentsHeight, rightToLeft);
                    // decrease contents width by tree button indent width
                    if (rightToLeft)
                    {
                        // When the tree-button area is wider than the remaining contents, the
                        // contents width drops to zero and X is parked just past the button and
                        // its indent, so nothing is drawn over the button.
                        if (treeButtonAreaWidth > contentsRect.Width)
                        {
                            contentsRect.X = treeButtonBounds.X + fTreeButtonIndent;
                            contentsRect.Width = 0;
                        }
                        else
                        {
                            // In RTL the button sits at the right, so only the width shrinks; in
                            // left-to-right X also moves right by the same amount.
                            contentsRect.Width -= treeButtonAreaWidth;
                        }
                    }
                    else
                    {
                        if (treeButtonAreaWidth > contentsRect.Width)
                        {
                            contentsRect.X = treeButtonBounds.Right + fTreeButtonIndent;
                            contentsRect.Width = 0;
                        }
                        else
                        {
                            contentsRect.X += treeButtonAreaWidth;
                            contentsRect.Width -= treeButtonAreaWidth;
                        }
                    }
                }

                // x button
                Rectangle xButtonBounds = Rectangle.Empty;
                // The X button, ellipsis button and combo button are taken in this order, each
                // from the rectangle left by the one before, so they stack inward from the edge;
                // with width 100 and 16-pixel buttons the contents shrink to 83, then 66, then 49.
                bool drawXButtonEffective = ShouldDrawXButton(gridSection, drawXButton);

                // Keeping X fixed while shrinking the width removes the right strip in
                // left-to-right layout; in RTL X also moves right by the button width plus one,
                // removing the left strip instead. The extra pixel separates each button from the
                // contents.
                if (drawXButtonEffective)
                {
                    // get the button bounds
                    xButtonBounds = GetCellButtonBounds(contentsRect.X, contentsRect.Y,
                        contentsRect.Width, contentsRect.Height, rightToLeft);
                    // decrease contents width by 1 + width of the button
                    contentsRect.Width -= xButtonBounds.Width + 1;
                    if (rightToLeft)
                    {
                        contentsRect.X += xButtonBounds.Width + 1;
                    }
                }

                // ellipsis button
                Rectangle ellipsisButtonBounds = Rectangle.Empty;
                // The ellipsis button needs a draw-type flag that allows it, buttons shown for
                // this row and cell, and the caller's drawEllipsisButton permission.
                bool drawEllipsisButtonEffective =
                    ShouldDrawEllipsisButton(cellDrawTypeFlags) && showButtons && drawEllipsisButton;

                if (drawEllipsisButtonEffective)
                {
                    // get the button bounds
                    ellipsisButtonBounds = GetCellButtonBounds(contentsRect.X, contentsRect.Y,
                        contentsRect.Width, contentsRect.Height, rightToLeft);
                    // decrease contents width by 1 + width of the button
                    contentsRect.Width -= ellipsisButtonBounds.Width + 1;
                    if (rightToLeft)
                    {
                        contentsRect.X += ellipsisButtonBounds.Width + 1;
                    }

                }

                // dropdown button
                Rectangle comboButtonBounds = Rectangle.Empty;
                // The combo button needs the same three kinds of permission; ShouldDrawComboButton
                // also receives the draw type and the drop-down control resolved from the styles.
                bool drawComboButtonEffective = showButtons && drawComboButton &&
                    ShouldDrawComboButton(cellDrawType, cellDrawTypeFlags, dropDownCtrl);

                if (drawComboButtonEffective)
                {
                    // get the button bounds
                    comboButtonBounds = GetCellButtonBounds(contentsRect.X, contentsRect.Y,
                        contentsRect.Width, contentsRect.Height, rightToLeft);
                    // decrease contents width by 1 + width of the button
                    contentsRect.Width -= comboButtonBounds.Width + 1;
                    if (rightToLeft)
                    {
                        contentsRect.X += comboButtonBounds.Width + 1;
                    }
                }

                // special for header, get and adjust for sort image size
                SortInfoParams sortInfoParams;
                sortInfoParams = new SortInfoParams();
                // sortTextStartX is the visual left edge of the sort info block; it stays 0
                // outside headers or when there is no sort info, and is only read when sort info
                // is drawn.
                int sortTextStartX = 0;
                if (gridSection == iGGridSection.Header)
                {
                    // The style arguments are cast to iGColHdrStyle with as, so a style of any
                    // other type reaches GetSortInfoParams as null.
                    sortInfoParams = GetSortInfoParams(g, headerSortIndex, headerControlPaint, cellFont,
                        cellStyle as iGColHdrStyle, colStyle as iGColHdrStyle, headerForceDrawSortInfo, headerPlainSortInfo);
                    if (sortInfoParams.WholeSize.Width > 0)
                    {
                        // If the sort info does not fit beside any contents, the contents width
                        // becomes zero and the sort info is pinned to the right end in
                        // left-to-right layout or to X in RTL; for example width 30 and sort width
                        // 40 give sortTextStartX = Right - 40.
                        if (sortInfoParams.WholeSize.Width >= contentsRect.Width)
                        {
                            if (!rightToLeft)
                                sortTextStartX = contentsRect.Right - sortInfoParams.WholeSize.Width;
                            else
                                sortTextStartX = contentsRect.X;
                            contentsRect.Width = 0;
                        }
                        else
                        {
                            int shrinkBy;
                            StringAlignment textHAlign = GetPropFromStyles_TextHAlign(cellStyle,
                                rowStyle, colStyle);
                            // image and text horizontally
                            // - the contents rect is intersected with it to prevent the info to be drawn when not possible
                            if ((imageAlign == ContentAlignment.TopLeft || imageAlign == ContentAlignment.MiddleLeft ||
                                imageAlign == ContentAlignment.BottomLeft) && textHAlign == StringAlignment.Near &&
                                (textStringFormat.FormatFlags & StringFormatFlags.DirectionRightToLeft) == 0)
                            {
                                // With a left-aligned image, near-aligned text and a format that
                                // is not right-to-left, the contents keep only the width of image
                                // plus text, so the sort info follows the text directly. The limit
                                // of width minus sort width keeps the sort info inside the cell:
                                // width 120, sort 20 and text 50 give shrinkBy 50; text 110 gives
                                // min(110, 100) = 100.
                                shrinkBy = Math.Min(GetImageAndTextWidth(gridSection, g,
                                    cellContents, rowIndex, colIndex, cellFont, cellStyle, rowStyle,
                                    colStyle, contentsRect.Height),
                                    contentsRect.Width - sortInfoParams.WholeSize.Width);
                            }
                            else
                            {
                                // For any other alignment the contents keep everything except the
                                // sort info, which is pushed to the far edge; width 120 and sort
                                // 20 give shrinkBy 100.
                                shrinkBy = contentsRect.Width - sortInfoParams.WholeSize.Width;
                            }
                            // sort icon start position
                            if (!rightToLeft)
                            {
                                sortTextStartX = contentsRect.X + shrinkBy;
                            }
                            else
                            {
                                // In RTL the contents are kept at the right end and the sort info
                                // sits just left of them; with Right 200, shrinkBy 50 and sort
                                // width 20, X becomes 150 and sortTextStartX 130.
                                contentsRect.X = contentsRect.Right - shrinkBy;
                                sortTextStartX = contentsRect.X - sortInfoParams.WholeSize.Width;
                            }

                            contentsRect.Width = shrinkBy;
                        }
                    }
                }

                //
                // draw the background (selection and row color)
                //
                if (drawBackground)
                {
                    // Row selection, cell selection and current-cell colours are painted in this
                    // order, each over the previous one, so the current-cell colour ends up on
                    // top. The areas beside contentsRect, where the buttons are, are filled now
                    // only when the colour is opaque or control highlighting is off. A
                    // semitransparent colour with highlighting on is left for the second pass
                    // after the buttons are drawn, so those areas get one coat, not two.
                    if (drawCellAsRowSelected)
                    {
                        // draw row selected
                        FillCellPartsWithSemitransparentSelColor(g, rowSelColor,
                            backgroundX, backgroundY, backgroundWidth, backgroundHeight,
                            contentsRect.X,
                            contentsRect.Width,
                            rowSelColor.A == 255 || (fHighlightSelCellItems &
                                iGHighlightSelCellItems.Controls) != iGHighlightSelCellItems.Controls,
                            rowSelColor.A == 255 || (fHighlightSelCellItems &
                                iGHighlightSelCellItems.Images) != iGHighlightSelCellItems.Images,
                            false);
                    }
                    if (drawCellAsSelected)
                    {
                        // draw cell selected
                        FillCellPartsWithSemitransparentSelColor(g, cellSelColor,
                            backgroundX, backgroundY, backgroundWidth, backgroundHeight,
                            contentsRect.X,
                            contentsRect.Width,
                            cellSelColor.A == 255 || (fHighlightSelCellItems &
                                iGHighlightSelCellItems.Controls) != iGHighlightSelCellItems.Controls,
                            cellSelColor.A == 255 || (fHighlightSelCellItems &
                                iGHighlightSelCellItems.Images) != iGHighlightSelCellItems.Images,
                            false);
                    }
                    // The contents area follows the same rule with the Images highlight flag: it
                    // is filled here unless a semitransparent colour will be laid over the image
                    // after it is drawn.
                    if (drawCellAsCurrent)
                    {
                        // draw cell as current
                        FillCellPartsWithSemitransparentSelColor(g, curCellColor,
                            backgroundX, backgroundY, backgroundWidth, backgroundHeight,
                            contentsRect.X,
                            contentsRect.Width,
                            curCellColor.A == 255 || (fHighlightSelCellItems &
                                iGHighlightSelCellItems.Controls) != iGHighlightSelCellItems.Controls,
                            curCellColor.A == 255 || (fHighlightSelCellItems &
                                iGHighlightSelCellItems.Images) != iGHighlightSelCellItems.Images,
                            false);
                    }
                }

                // drawContents only gates this painting; the rectangle arithmetic above has
                // already run, and the string format is still disposed and the clip restored when
                // it is false.
                if (drawContents)
                {
                    //
                    // draw lower level tree lines
                    //
                    if (treeButtonArea && treeBranchState != iGTreeBranchState.NoLines &&
                        treeBranchState != iGTreeBranchState.NotSpecified)
                    {
                        int treeBranchX;
                        int branchLeft;
                        bool drawTreeBranch;
                        if (rightToLeft)
                        {
                            // treeBranchX is the vertical line through the centre of the full tree
                            // button, measured from the button's right edge in RTL and from its
                            // left edge otherwise; for a left-to-right button at X 10 with full
                            // width 9, the line runs at x 14.
                            treeBranchX = treeButtonBounds.X +
                                treeButtonBounds.Width - fullTreeButtonSize.Width / 2 - 1;
                            // The horizontal branch ends beyond the button and its indent, clamped
                            // into the contents so it never leaves the cell; in RTL it reaches
                            // left to the button's X minus the indent but not past contentsX.
                            branchLeft = treeButtonBounds.X - fTreeButtonIndent;
                            if (branchLeft < contentsX) branchLeft = contentsX;
                            drawTreeBranch = (treeBranchX >= contentsX);
                        }
                        else
                        {
                            treeBranchX = treeButtonBounds.X + fullTreeButtonSize.Width / 2;
                            // In left-to-right layout, a button at X 10 with full width 9 and
                            // indent 4 gives branchLeft 23, clamped to the last pixel of the
                            // contents when the cell is narrower.
                            branchLeft = treeButtonBounds.X + fullTreeButtonSize.Width + fTreeButtonIndent;
                            if (branchLeft >= contentsX + contentsWidth) branchLeft = contentsX + contentsWidth - 1;
                            // The branch is skipped entirely when the vertical line itself would
                            // fall outside the contents, as happens in very narrow columns.
                            drawTreeBranch = (treeBranchX < contentsX + contentsWidth);
                        }
                        if (drawTreeBranch)
                        {
                            // vertical part
                            if (treeBranchState == iGTreeBranchState.Up || treeBranchState == iGTreeBranchState.Full)
                            {
                                // Up and Full draw from the top of the contents to the button's
                                // mid-height, connecting to the row above; Down and Full continue
                                // to the bottom of the contents for rows below.
                                DrawTreeBranch(g, treeBranchX, contentsY, treeBranchX,
                                    treeButtonBounds.Y + treeButtonBounds.Height / 2, customTreeLinesPen);
                            }
                            // vertical part
                            if (treeBranchState == iGTreeBranchState.Down || treeBranchState == iGTreeBranchState.Full)
                            {
                                DrawTreeBranch(g, treeBranchX, treeButtonBounds.Y + treeButtonBounds.Height / 2,
                                    treeBranchX, contentsY + contentsHeight, customTreeLinesPen);
                            }
                            // horizontal part is drawn always (is drawn even for Up and Down)
                            DrawTreeBranch(g, treeBranchX, treeButtonBounds.Y + treeButtonBounds.Height / 2,
                                branchLeft, treeButtonBounds.Y + treeButtonBounds.Height / 2, customTreeLinesPen);

                        }
                    }

                    //
                    // draw special buttons (tree button)
                    //
                    if (drawTreeButton)
                    {
                        // std implementation or a custom?
                        IiGControlPaint controlPaint;
                        // The custom painter is used only when it reports TreeButton among its
                        // supported functions; otherwise the cell controls painter draws the
                        // button.
                        if (fCustomControlPaint != null &&
                            ((iGControlPaintFunctions.TreeButton & fCustomControlPaint.SupportedFunctions) != 0))
                        {
                            controlPaint = fCustomControlPaint;
                        }
                        else
                        {
                            controlPaint = cellCtrlsControlPaint;
                        }
                        controlPaint.DrawTreeButton(this, g, treeButtonBounds.X, treeButtonBounds.Y,
                            treeButtonBounds.Width, treeButtonBounds.Height, isTreeButtonExpanded, GetControlPaintColorMode());
                    }

                    //
                    // draw special buttons (XButton)
                    //
                    if (drawXButtonEffective)
                    {
                        iGControlState xBtnState = iGControlState.Normal;
                        // The X button shows Hot or Pressed only when the mouse is tracked over an
                        // X button in this row and in the column whose display order maps to
                        // colIndex through fColIdxFromOrd, and no drop-down is open.
                        if (fMouseData.ElemControl == iGElemControl.XButton &&
                            fMouseData.RowIndex == rowIndex &&
                            fColIdxFromOrd[fMouseData.ColOrder] == colIndex && !IsAnyDropDownActive())
                        {
                            // Pressed needs the left mouse button down and the pointer still
                            // inside the tracked control bounds; with the button down but the
                            // pointer moved outside, the state stays Hot.
                            xBtnState = fMouseData.MouseButton == MouseButtons.Left &&
                                fMouseData.ElemControlBounds.Contains(fMouseData.MousePos) ?
                                iGControlState.Pressed : iGControlState.Hot;
                        }
                        if (xBtnState == iGControlState.Hot)
                        {
                            // A Hot state falls back to Normal unless both general and header hot
                            // tracking are enabled, so the button keeps its pressed look while hot
                            // highlighting is turned off.
                            if (!(fHotTracking && fHeaderHotTracking))
                            {
                                xBtnState = iGControlState.Normal;
                            }
                        }
                        // The X button is drawn as a header part by headerControlPaint in every
                        // section, with fHeaderControlsForeColor and no style colours.
                        headerControlPaint.DrawHeader(this, g, xButtonBounds.X, xButtonBounds.Y,
                            xButtonBounds.Width, xButtonBounds.Height, iGHeaderPart.XButton, xBtnState,
                            fHeaderControlsForeColor, Color.Empty, Color.Empty, true, true, true,
                            rightToLeft, GetControlPaintColorMode());
                    }

                    //
                    // draw special buttons (ellipsis and combo)
                    //
                    if (drawEllipsisButtonEffective)
                    {
                        DrawEllipsisButton(g, cellCtrlsControlPaint, rowIndex, colIndex, cellState,
                            isReadOnly, singleClickEdit, plainElemControls, ellipsisButtonBounds,
                            rightToLeft);
                    }
                    if (drawComboButtonEffective)
                    {
                        // The combo button is told whether text can be typed into the cell, which
                        // is the case when the NoTextEdit flag is absent.
                        DrawComboButton(gridSection, g, cellCtrlsControlPaint, rowIndex, colIndex, cellState,
                            isCurCell, (cellDrawTypeFlags & iGCellDrawTypeFlags.NoTextEdit) == 0, singleClickEdit,
                            isReadOnly, plainElemControls, comboButtonBounds);
                    }

                    //
                    // draw the special header area info (sorting)
                    //
                    if (gridSection == iGGridSection.Header && sortInfoParams.WholeSize.Width > 0)
                    {
                        // the visually top-left point where the image of sorting info is drawn
                        Point sortImagePt = new Point();
                        // the visually top-left point where the string of sorting info is drawn
                        Point sortStrPt = new Point();

                        if (!rightToLeft)
                        {
                            // In left-to-right layout the icon comes first, two pixels after the
                            // start, and the text follows the icon; in RTL the text comes first
                            // and the icon follows the text, so the icon stays on the outer side.
                            sortImagePt.X = sortTextStartX + 2;
                            sortStrPt.X = sortImagePt.X + sortInfoParams.IconSize.Width;
                        }
                        else
                        {
                            sortStrPt.X = sortTextStartX + 2;
                            sortImagePt.X = sortStrPt.X + sortInfoParams.TextSize.Width;
                        }

                        // Icon and text are each centred vertically in the contents rectangle; a
                        // contents height of 20 and icon height of 8 put the icon at Y + 6. The
                        // height is still valid when the width has been cut to zero above.
                        sortImagePt.Y = contentsRect.Y + (contentsRect.Height - sortInfoParams.IconSize.Height) / 2;
                        sortStrPt.Y = contentsRect.Y + (contentsRect.Height - sortInfoParams.TextSize.Height) / 2;
                        
                        // prepare forecolor
                        Color forecolor;
                        // The hot-track colour replaces the sort-info colour only while the header
                        // is hot and the SortInfo hot-track flag is set; the same colour is passed
                        // to the icon so both parts change together.
                        if (cellState == iGControlState.Hot && IsHeaderHotTrackFlagSet(iGHdrHotTrackFlags.SortInfo))
                        {
                            forecolor = fHeaderHotTrackForeColor;
                        }
                        else
                        {
                            forecolor = fHeaderSortInfoColor;
                        }

                        // Text is drawn only when it has measured width and a font is available.
                        if (sortInfoParams.TextSize.Width > 0 && cellFont != null)
                        {
                            using (Brush textBrush = new SolidBrush(forecolor))
                            {
                                // The rendering hint is set on each text draw so sort text renders
                                // with the grid's configured quality whatever the Graphics held
                                // before.
                                g.TextRenderingHint = fTextRenderingHint;
                                g.DrawString(sortInfoParams.Text, cellFont, textBrush, sortStrPt.X, sortStrPt.Y);
                            }
                        }
                        if (sortInfoParams.IconSize.Width > 0)
                        {
                            // draw the sorting image
                            // - let's draw this image by the headerControlPaint,
                            //   although we could draw it by iGrid's method that
                            //   would be capable of drawing it plain only
                            IiGControlPaint sortInfoControlPaint;
                            if (headerPlainSortInfo)
                            {
                                // With plain sort info the fixed plain painter draws the arrow
                                // instead of the header's painter.
                                sortInfoControlPaint = cControlPaintPlain;
                            }
                            else
                            {
                                sortInfoControlPaint = headerControlPaint;
                            }
                            // Only Ascending gives the up arrow; any other order, including one
                            // without a sort direction, gives the down arrow.
                            iGHeaderPart sortHeaderPart = headerSortOrder == iGSortOrder.Ascending ?
                                iGHeaderPart.SortArrowUp : iGHeaderPart.SortArrowDown;

                            // let the header control object draw the image, ignore style
                            sortInfoControlPaint.DrawHeader(this, g, sortImagePt.X, sortImagePt.Y,
                                sortInfoParams.IconSize.Width, sortInfoParams.IconSize.Height,
                                sortHeaderPart, iGControlState.Normal, forecolor, Color.Empty, Color.Empty,
                                true, true, true, rightToLeft, GetControlPaintColorMode());
                        }
                    }

                    //
                    // draw contents
                    if (contentsRect.Width > 0 && contentsRect.Height > 0)
                    {
                        // Contents are drawn only when buttons, tree area and sort info left a
                        // non-empty rectangle, and here only when the foreground is not custom
                        // drawn.
                        if ((customDrawFlags & iGCustomDrawFlags.Foreground) == 0)
                        {
                            // cellImageRealSize stays Empty for checkbox cells and cells without a
                            // drawn image, so GetCellTextRect reserves no image space for them.
                            Size cellImageRealSize = Size.Empty;

                            // password chars
                            if ((cellDrawTypeFlags & iGCellDrawTypeFlags.Password) != 0)
                            {
                                // The effective password character is computed lazily on first
                                // use; '\0' marks it as not yet set.
                                if (fPasswordCharEffective == '\0')
                                    SetPasswordCharEffective();
                                // The text is replaced by one password character per original
                                // character, so "abc" is painted as three copies of the character
                                // and the width hints at the length only.
                                cellContents.Text = new string(fPasswordCharEffective, cellContents.Text.Length);
                            }

                            // when DrawAsCheckBox property is true then ignore the string value and draw just the checkbox
                            if (drawAsCheckBox)
                            {
                                // A checkbox cell paints only the check state; it reuses
                                // imageAlign for placement and draws no image.
                                DrawCheckBox(g, cellCtrlsControlPaint, cellContents.CheckState,  cellState, isReadOnly,
                                    singleClickEdit, isCurCell, contentsRect.X, contentsRect.Y,
                                    contentsRect.Width, contentsRect.Height, imageAlign, plainElemControls, rightToLeft);
                            }
                            // draw image and real image rect width
                            else if (IsCellImageReallyDrawn(cellContents))
                            {
                                // The image list's nominal size, not the bitmap's own size, is
                                // what the text rectangle is later reduced by.
                                cellImageRealSize = cellContents.ImageList.ImageSize;

                                // draw hot effect image when: header & hot/pressed state & icon hottracking flag is on
                                bool hotImage = gridSection == iGGridSection.Header &&
                                    (cellState == iGControlState.Hot || cellState == iGControlState.Pressed) &&
                                    IsHeaderHotTrackFlagSet(iGHdrHotTrackFlags.Icon);

                                // DrawImage receives the contents rectangle after all buttons and
                                // sort info are removed, and crops the image to it.
                                DrawImage(g, cellContents.ImageList, cellContents.ImageIndex,
                                    contentsRect, imageAlign, rightToLeft, hotImage, fHeaderHotTrackIconDegree);
                            }

                            // paint a selection color over the picture and controls
                            if (drawBackground && fHighlightSelCellItems != 0)
                            {
                                // Second selection pass: a semitransparent layer is laid over
                                // buttons and images that were painted above, and opaque colours
                                // are turned semitransparent so the items stay visible through the
                                // tint.
                                bool highlightCtrls = (fHighlightSelCellItems &
                                    iGHighlightSelCellItems.Controls) == iGHighlightSelCellItems.Controls;
                                bool highlightImages = (fHighlightSelCellItems &
                                    iGHighlightSelCellItems.Images) == iGHighlightSelCellItems.Images;
                                if (drawCellAsRowSelected)
                                {
                                    // Areas excluded by a false highlight flag here were already
                                    // filled in the first pass, before the items were drawn.
                                    FillCellPartsWithSemitransparentSelColor(g, rowSelColor,
                                        backgroundX, backgroundY, backgroundWidth, backgroundHeight,
                                        contentsRect.X,
                                        contentsRect.Width,
                                        highlightCtrls,
                                        highlightImages,
                                        true);
                                }
                                if (drawCellAsSelected)
                                {
                                    FillCellPartsWithSemitransparentSelColor(g, cellSelColor,
                                        backgroundX, backgroundY, backgroundWidth, backgroundHeight,
                                        contentsRect.X,
                                        contentsRect.Width,
                                        highlightCtrls,
                                        highlightImages,
                                        true);
                                }
                                if (drawCellAsCurrent)
                                {
                                    FillCellPartsWithSemitransparentSelColor(g, curCellColor,
                                        backgroundX, backgroundY, backgroundWidth, backgroundHeight,
                                        contentsRect.X,
                                        contentsRect.Width,
                                        highlightCtrls,
                                        highlightImages,
                                        true);
                                }
                            }

                            // a check box cell shows no text
                            if (!drawAsCheckBox && IsCellTextReallyDrawn(cellContents))
                            {
                                // draw text
                                // - skip the text of the current cell while it is being edited
                                if (!(isCurCell && !fEditCell.IsEmpty && fEditType == default(iGEditType)))
                                {
                                    // the text rectangle after removing the possibility of display image and sort image
                                    Rectangle textRect = GetCellTextRect(contentsRect, cellImageRealSize, imageAlign,
                                        cellStyle, rowStyle, colStyle, rightToLeft);

                                    // Text is drawn last, over the image, the checkbox area and
                                    // both selection passes, in the cell's fore colour. It is
                                    // skipped for the current cell when fEditCell is not empty and
                                    // fEditType has its default value.
                                    using (SolidBrush fontBrush = new SolidBrush(cellForeColor))
                                    {
                                        // DrawText clones textStringFormat, so the format disposed
                                        // below is never altered by the rotation handling.
                                        DrawText(g, cellContents.Text, cellFont, fontBrush,
                                            textStringFormat, textRect, rightToLeft);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With foreground custom drawing the handler receives the contents
                            // rectangle left after buttons, tree area and sort info, not the full
                            // cell.
                            switch (gridSection)
                            {
                                case iGGridSection.Cells:
                                    iGCustomDrawCellEventArgs e =
                                        new iGCustomDrawCellEventArgs(rowIndex, colIndex - 1, g, contentsRect, cellState, drawCellAsSelected, drawCellAsRowSelected, fAdjustDrawingForPrinter);
                                    OnCustomDrawCellForeground(e);
                                    break;

                                case iGGridSection.Header:
                                    iGCustomDrawColHdrEventArgs e2 =
                                        new iGCustomDrawColHdrEventArgs(rowIndex, colIndex - 1, g, contentsRect, cellState, fAdjustDrawingForPrinter);
                                    OnCustomDrawColHdrForeground(e2);
                                    break;

                                case iGGridSection.Footer:
                                    iGCustomDrawFooterCellEventArgs e3 =
                                        new iGCustomDrawFooterCellEventArgs(rowIndex, colIndex - 1, g, contentsRect, cellState, fAdjustDrawingForPrinter);
                                    OnCustomDrawFooterCellForeground(e3);
                                    break;

                                default:
                                    Debug.Fail(!Debugger.IsAttached ? null : iGStRes.GetString("IGE_UTILITYFUNSTDIDX",
                                        new object[1] {gridSection.ToString()}));
                                    break;
                            }
                        }
                    }
                }

                // dispose
                if (textStringFormat != null)
                {
                    // The string format was created for this call by GetUniCellStringFormat and is
                    // owned here, so it is disposed once painting is done.
                    textStringFormat.Dispose();
                    textStringFormat = null;
                }
            }

            //
            // final job
            //

            // restore the clip for both GDI and GDI+
            RestoreGdiPlusAndGdiClipRegions(g, origGdiPlusClip, hOrigGdiClip, hasGdiClip);
            // The saved GDI+ region and GDI handle are freed only after the restore has used them.
            if (origGdiPlusClip != null) origGdiPlusClip.Dispose();
            iGNativeMethods.DeleteObject(hOrigGdiClip);
        }

        /// <summary>
        /// Draws one image from an ImageList aligned inside contentsRect and cropped to it. Hot
        /// images go through GDI+ with a brightening colour matrix, printing uses plain GDI+, and
        /// screen drawing uses ImageList_DrawIndirect with a GDI+ fallback when the native call
        /// reports failure.
        /// </summary>
        private void DrawImage(Graphics g, ImageList imageList, int imageIndex, Rectangle contentsRect,
            ContentAlignment align, bool rightToLeft, bool hot, int hotDegree)
        {
            if (imageList == null) return;
            // An index at or beyond the image count draws nothing instead of throwing.
            if (imageIndex >= imageList.Images.Count) return;

            // nothing for empty rects
            if (contentsRect.Width <= 0) return;
            // A zero or negative width or height also draws nothing, which covers contents
            // squeezed out by buttons.
            if (contentsRect.Height <= 0) return;

            // image size
            Size iLSize = imageList.ImageSize;
            // get the left top x, y
            int x = contentsRect.X;
            // x and y start at the contents corner and are moved by the alignment; they may end up
            // left of or above the rectangle when the image is larger than it.
            int y = contentsRect.Y;
            // adjust for image alignment
            // - pass no indent because the indent is subtracted in the contents rectangle already
            iGAligner.AdjustImageLocation(ref x, ref y, contentsRect.Width, contentsRect.Height,
                iLSize.Width, iLSize.Height, align, iGIndent.Zero, rightToLeft);

            // The hot path draws the whole image through GDI+ so a colour matrix can be applied;
            // cropping relies on the clip set by the caller.
            if (hot)
            {
                // hot tracking
                // - this is fast hottracking and must be fast but ImageList_DrawIndirect can be not used
                //   because does not support the color matrix
                if (fHighlightIconImageAttributes == null || fHighlightIconDegreeCached != hotDegree)
                {
                    DisposeHighlightIconImageAttributes();
                    fHighlightIconDegreeCached = hotDegree;
                    fHighlightIconImageAttributes = new ImageAttributes();
                    ColorMatrix highlightMatrix = new ColorMatrix();
                    // An identity matrix leaves colours and alpha unchanged; the translation row
                    // then adds hotDegree/100 to red, green and blue, so a degree of 30 adds 0.3
                    // to each channel and brightens the icon toward white while alpha is
                    // untouched.
                    highlightMatrix.Matrix00 =
                    highlightMatrix.Matrix11 =
                    highlightMatrix.Matrix22 =
                    highlightMatrix.Matrix33 =
                    highlightMatrix.Matrix44 = 1;
                    highlightMatrix.Matrix40 = highlightMatrix.Matrix41 = highlightMatrix.Matrix42 = hotDegree / 100.0f;
                    fHighlightIconImageAttributes.SetColorMatrix(highlightMatrix);
                }
                g.DrawImage(imageList.Images[imageIndex],
                    new Rectangle(new Point(x, y), iLSize),
                    0, 0, iLSize.Width, iLSize.Height, GraphicsUnit.Pixel, fHighlightIconImageAttributes);
            }
            else
            {
                // fAdjustDrawingForPrinter should be true when printing and the y offset math
                // below is disturbing when printing -> prevent it
                if (fAdjustDrawingForPrinter)
                {
                    // In printer mode the image is drawn at full size through GDI+, with only the
                    // clip limiting it.
                    g.DrawImage(imageList.Images[imageIndex], new Rectangle(x, y, iLSize.Width, iLSize.Height));
                }
                else
                {
                    {
                        iGNativeMethods.IMAGELISTDRAWPARAMS imgListParams =
                            new iGNativeMethods.IMAGELISTDRAWPARAMS();
                        // The HDC is taken for the native call and released in the finally block
                        // even if that call throws, because no GDI+ drawing may happen on g while
                        // it is held.
                        IntPtr hDC = g.GetHdc();

                        imgListParams.himl = imageList.Handle;
                        imgListParams.hdcDst = hDC;
                        // cbSize is set from the marshalled size of the structure, as the native
                        // function requires.
                        imgListParams.cbSize = Marshal.SizeOf(imgListParams.GetType());

                        imgListParams.i = imageIndex;

                        // The destination is clamped to the contents corner and the source offsets
                        // below skip the hidden part; an image placed at rect.X - 4 is drawn from
                        // rect.X starting at bitmap column 4.
                        imgListParams.x = Math.Max(x, contentsRect.X);
                        imgListParams.y = Math.Max(y, contentsRect.Y);

                        // The drawn size is at most the contents size, so an image larger than the
                        // cell is not drawn past it.
                        imgListParams.cx = Math.Min(iLSize.Width, contentsRect.Width);
                        imgListParams.cy = Math.Min(iLSize.Height, contentsRect.Height);

                        // specify explicitly which part of image to draw
                        if (x < contentsRect.X)
                        {
                            imgListParams.xBitmap = contentsRect.X - x;
                        }
                        if (y < contentsRect.Y)
                        {
                            imgListParams.yBitmap = contentsRect.Y - y;
                        }

                        imgListParams.rgbBk = -1; // CLR_NONE
                        imgListParams.rgbFg = -1; // CLR_NONE
                        imgListParams.fStyle = 1; // ILD_TRANSPARENT

                        bool drawn = false;
                        try
                        {
                            // A false result from the native call leaves drawn false and triggers
                            // the GDI+ fallback below.
                            drawn = iGNativeMethods.ImageList_DrawIndirect(ref imgListParams);
                        }
                        finally
                        {
                            g.ReleaseHdc(hDC);
                        }
                        // Without a native image list (Mono) the image is drawn through GDI+, cropped the same way.
                        if (!drawn)
                            g.DrawImage(imageList.Images[imageIndex], new Rectangle(imgListParams.x, imgListParams.y, imgListParams.cx, imgListParams.cy),
                                imgListParams.xBitmap, imgListParams.yBitmap, imgListParams.cx, imgListParams.cy, GraphicsUnit.Pixel);

                    }
                }
            }
        }

        /// <summary>
        /// Draws text into rect with a copy of the given format, honouring vertical and reverse
        /// direction by rotating the Graphics rather than relying on format flags. Any exception
        /// during drawing is replaced by a white box with a red cross.
        /// </summary>
        private void DrawText(Graphics g, string text, Font font, Brush brush, StringFormat stringFormat,
            Rectangle rect, bool rightToLeft)
        {
            // These two values are not members of StringFormatFlags; they are read from the
            // format's flags by the names given here and are never passed on to GDI+ as direction.
            const StringFormatFlags reverseDirectionFlag = (StringFormatFlags)0x10000;
            const StringFormatFlags ignoreRightToLeftFlag = (StringFormatFlags)0x20000;

            // nothing for empty rect
            if (rect.Height <= 0 || rect.Width <= 0)
            {
                // An empty rectangle draws nothing and the format is never cloned.
                return;
            }

            // work with copy
            StringFormat sf = (StringFormat) stringFormat.Clone();
            // Flags are read once from the copy before any change, so the decisions below depend
            // on the caller's original flags.
            StringFormatFlags stringFormatFlags = sf.FormatFlags;

            bool directionVertical = ((stringFormatFlags & StringFormatFlags.DirectionVertical) != 0);
            bool directionRightToLeft = ((stringFormatFlags & reverseDirectionFlag) != 0);

            // remove the vertical direction flag because the text is rotated instead
            if (directionVertical)
            {
                // The bit is known to be set here, so XOR clears it; rotation then produces
                // vertical text without GDI+ also applying its own vertical layout.
                sf.FormatFlags ^= StringFormatFlags.DirectionVertical;
            }

            // use given RTL
            if ((stringFormatFlags & ignoreRightToLeftFlag) != 0)
            {
                // The flag named ignoreRightToLeftFlag removes right-to-left even when the grid is
                // RTL; otherwise a RTL grid adds it.
                sf.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;
            }
            else
            {
                if (rightToLeft)
                {
                    sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
            }
                
            g.TextRenderingHint = fTextRenderingHint;
            try
            {
                // Only text without either direction flag goes straight to DrawString; all other
                // cases rotate the coordinate system and draw into a rectangle placed at the new
                // origin.
                if (!directionVertical && !directionRightToLeft)
                {
                    // horizontal
                    g.DrawString(text, font, brush, rect, sf);

                }
                else
                {
                    // rotated
                    RectangleF rectF = RectangleF.Empty;

                    if (directionVertical && !directionRightToLeft)
                    {
                        // Translating to the top-right corner and rotating 90 degrees clockwise
                        // makes local x run downward and local y run leftward. The original
                        // horizontal alignment therefore becomes an inverted line alignment, left
                        // Near giving Far, while the vertical alignment maps unchanged to
                        // Alignment.
                        g.TranslateTransform(rect.X + rect.Width, rect.Y);
                        g.RotateTransform(90);
                        switch (stringFormat.Alignment)
                        {
                            case StringAlignment.Near:
                                sf.LineAlignment = StringAlignment.Far;
                                break;
                            case StringAlignment.Center:
                                sf.LineAlignment = StringAlignment.Center;
                                break;
                            case StringAlignment.Far:
                                sf.LineAlignment = StringAlignment.Near;
                                break;
                        }
                        switch (stringFormat.LineAlignment)
                        {
                            case StringAlignment.Near:
                                sf.Alignment = StringAlignment.Near;
                                break;
                            case StringAlignment.Center:
                                sf.Alignment = StringAlignment.Center;
                                break;
                            case StringAlignment.Far:
                                sf.Alignment = StringAlignment.Far;
                                break;
                        }
                        // Width and height are swapped because the rotated text runs along the
                        // rectangle's height.
                        rectF = new RectangleF(0, 0, rect.Height, rect.Width);
                    }
                    else if (directionVertical && directionRightToLeft)
                    {
                        // Translating to the bottom-left corner and rotating 90 degrees
                        // counter-clockwise makes local x run upward and local y run rightward.
                        // Horizontal alignment maps unchanged to line alignment, while vertical
                        // alignment is inverted, top Near giving Far.
                        g.TranslateTransform(rect.X, rect.Y + rect.Height);
                        g.RotateTransform(-90);
                        switch (stringFormat.Alignment)
                        {
                            case StringAlignment.Near:
                                sf.LineAlignment = StringAlignment.Near;
                                break;
                            case StringAlignment.Center:
                                sf.LineAlignment = StringAlignment.Center;
                                break;
                            case StringAlignment.Far:
                                sf.LineAlignment = StringAlignment.Far;
                                break;
                        }
                        switch (stringFormat.LineAlignment)
                        {
                            case StringAlignment.Near:
                                sf.Alignment = StringAlignment.Far;
                                break;
                            case StringAlignment.Center:
                                sf.Alignment = StringAlignment.Center;
                                break;
                            case StringAlignment.Far:
                                sf.Alignment = StringAlignment.Near;
                                break;
                        }
                        rectF = new RectangleF(0, 0, rect.Height, rect.Width);
                    }
                    else if (directionRightToLeft)
                    {
                        // Reverse without vertical rotates 180 degrees around the rectangle
                        // centre; for width 100 and height 20 the origin moves to X+50, Y+10 and
                        // the rectangle spans -50..50 by -10..10, covering the cell upside down.
                        int moveToLeft = (int) Math.Floor((double) (rect.Width/2f));
                        int move = (int) Math.Floor((double) (rect.Height/2f));

                        g.TranslateTransform(rect.X + rect.Width/2f, rect.Y + rect.Height/2f);
                        g.RotateTransform(180);

                        // After a half turn both axes point the other way, so Near and Far swap in
                        // both directions while Center stays.
                        if (sf.Alignment == StringAlignment.Near)
                        {
                            sf.Alignment = StringAlignment.Far;
                        }
                        else if (sf.Alignment == StringAlignment.Far)
                        {
                            sf.Alignment = StringAlignment.Near;
                        }

                        if (sf.LineAlignment == StringAlignment.Near)
                        {
                            sf.LineAlignment = StringAlignment.Far;
                        }
                        else if (sf.LineAlignment == StringAlignment.Far)
                        {
                            sf.LineAlignment = StringAlignment.Near;
                        }

                        rectF = new RectangleF(-moveToLeft, -move, rect.Width, rect.Height);
                    }

                    g.DrawString(text, font, brush, rectF, sf);
                    // The transform is reset right after drawing so later drawing on g is not
                    // rotated.
                    g.ResetTransform();

                }
            }
            catch (Exception)
            {
                // this could be usually exception regarding out of memory only, but could be exception concerning
                // out of range parameters as well
                SmoothingMode prevSM = g.SmoothingMode;
                // The failure marker fills the text rectangle white and crosses it with two red
                // diagonals ending on its last pixel, with high-quality smoothing that is restored
                // afterwards.
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.FillRectangle(Brushes.White, rect);
                g.DrawLine(Pens.Red, rect.X, rect.Y, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(Pens.Red, rect.X, rect.Bottom - 1, rect.Right - 1, rect.Y);
                g.SmoothingMode = prevSM;
            }

            // dispose
            sf.Dispose();

        }

        /// <summary>
        /// Fills parts of a cell row area with a selection colour. The span
        /// withoutControlsX..withoutControlsX+withoutControlsWidth is the contents area; what lies
        /// left and right of it inside the fill rectangle is the controls area. Each part is filled
        /// only when its flag asks for it.
        /// </summary>
        private void FillCellPartsWithSemitransparentSelColor(Graphics g, Color color,
            int fillX, int fillY, int fillWidth, int fillHeight,
            int withoutControlsX, int withoutControlsWidth,
            bool highlightControlsArea, bool highlightContentsArea, bool makeOpaqueColorSemitransparent)
        {
            if (makeOpaqueColorSemitransparent)
            {
                // Only a fully opaque colour is weakened, to alpha 90 of 255; a colour that is
                // already semitransparent keeps its own alpha.
                if (color.A == 255)
                {
                    color = Color.FromArgb(90, color);
                }
            }
            
            using (Brush brush = new SolidBrush(color))
            {
                if (highlightControlsArea)
                {
                    // The left strip exists only when the contents start right of the fill, and
                    // the right strip only when they end before it; for a fill of 0..100 and
                    // contents 10..60, strips 0..10 and 60..100 are filled.
                    if (fillX < withoutControlsX)
                    {
                        g.FillRectangle(brush, fillX, fillY, withoutControlsX - fillX, fillHeight);
                    }
                    if (fillX + fillWidth > withoutControlsX + withoutControlsWidth)
                    {
                        g.FillRectangle(brush, withoutControlsX + withoutControlsWidth, fillY,
                            (fillX + fillWidth) - (withoutControlsX + withoutControlsWidth), fillHeight);
                    }
                }
                // Contents of zero width, as when the tree area or sort info took all space, get
                // no contents fill.
                if (highlightContentsArea && withoutControlsWidth > 0)
                {
                    g.FillRectangle(brush, withoutControlsX, fillY, withoutControlsWidth,
                                    fillHeight);
                }
            }
        }

        /// <summary>
        /// Text counts as drawn only when the contents allow text and it is non-null and non-empty;
        /// an empty string is treated like no text.
        /// </summary>
        private bool IsCellTextReallyDrawn(iGCellContents cellContents)
        {
            return cellContents.DrawText && cellContents.Text != null && cellContents.Text.Length > 0;
        }

    }
}
