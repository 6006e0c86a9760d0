/*
 * Works out how each grid cell is formatted and drawn in three sections: header, cells and footer.
 * Colors, fonts and string formats come from the cell, row and column styles in that order of
 * priority, then from grid-wide defaults. The result then passes through per-section dynamic
 * formatting hooks and, when drawing for a printer, is converted to light-mode colors and
 * pixel-unit fonts. Selection colors fall back from explicit fields to theme colors supplied by a
 * paint object. The same resolved values decide whether a cell's image or text is clipped; helpers
 * also draw the hatched focus rectangle and invalidate single cells or rows.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;


namespace EvteRio.Windows.iGridLib
{
public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
{
    #region Properties

    #region Private props

    #region Cells

    /// <summary>
    /// True only when image drawing is on, an image list is set, and ImageIndex is inside the list:
    /// index 3 with a 3-image list gives false. The clipping code relies on this before it reads
    /// ImageList.ImageSize.
    /// </summary>
    private bool IsCellImageReallyDrawn(iGCellContents cellContents)
    {
        if (cellContents.DrawImage && cellContents.ImageList != null
            && cellContents.ImageIndex >= 0
            && cellContents.ImageIndex < cellContents.ImageList.Images.Count)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    #endregion
    #region Selected rows colors

    /// <summary>
    /// The explicit selected-row color wins. Otherwise it defers to the selected-cells color, so
    /// rows fall back through that to the theme color.
    /// </summary>
    Color GetSelRowsBackColorEffective()
    {
        if (!fSelRowsBackColor.IsEmpty)
        {
            // Selected rows back color
            return fSelRowsBackColor;
        }
        else
        {
            return GetSelCellsBackColorEffective();
        }
    }

    /// <summary>
    /// Same fallback as the focused variant, but it uses the no-focus field and the no-focus cell
    /// color.
    /// </summary>
    Color GetSelRowsBackColorNoFocusEffective()
    {
        if (!fSelRowsBackColorNoFocus.IsEmpty)
        {
            // Selected rows back color no focus
            return fSelRowsBackColorNoFocus;
        }
        else
        {
            return GetSelCellsBackColorNoFocusEffective();
        }
    }

    #endregion
    #region Selected cells colors

    /// <summary>
    /// An explicit field wins. Otherwise the theme supplies the color: from the custom paint object
    /// only when its SupportedFunctions include ThemeColors, and from the cell paint style's object
    /// otherwise. The result depends on iGAppInfo.ColorMode.
    /// </summary>
    Color GetSelCellsBackColorEffective()
    {
        if (!fSelCellsBackColor.IsEmpty)
        {
            // Selected cells back color
            return fSelCellsBackColor;
        }
        else
        {
            IiGControlPaint controlPaint;
            if (fCustomControlPaint != null
                && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ThemeColors) != 0)
            {
                controlPaint = fCustomControlPaint;
            }
            else
            {
                controlPaint = fCellControlPaintStyle.ControlPaint;
            }
            return controlPaint.GetThemeColor(
                iGThemeArea.Cells, iGThemeToken.SelectionBackground, iGAppInfo.ColorMode);
        }
    }

    /// <summary>
    /// Same resolution as GetSelCellsBackColorEffective, with the no-focus field and the
    /// SelectionBackgroundNoFocus theme token.
    /// </summary>
    Color GetSelCellsBackColorNoFocusEffective()
    {
        if (!fSelCellsBackColorNoFocus.IsEmpty)
        {
            // Selected cells back color no focus
            return fSelCellsBackColorNoFocus;
        }
        else
        {
            IiGControlPaint controlPaint;
            if (fCustomControlPaint != null
                && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ThemeColors) != 0)
            {
                controlPaint = fCustomControlPaint;
            }
            else
            {
                controlPaint = fCellControlPaintStyle.ControlPaint;
            }
            return controlPaint.GetThemeColor(
                iGThemeArea.Cells, iGThemeToken.SelectionBackgroundNoFocus, iGAppInfo.ColorMode);
        }
    }

    /// <summary>
    /// Same resolution as the back color getters, applied to the text color;
    /// AdjustCellForeColorWithSelColors uses it for selected cells and as a fallback for selected
    /// rows.
    /// </summary>
    Color GetSelCellsForeColorEffective()
    {
        if (!fSelCellsForeColor.IsEmpty)
        {
            // Selected cells fore color
            return fSelCellsForeColor;
        }
        else
        {
            IiGControlPaint controlPaint;
            if (fCustomControlPaint != null
                && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ThemeColors) != 0)
            {
                controlPaint = fCustomControlPaint;
            }
            else
            {
                controlPaint = fCellControlPaintStyle.ControlPaint;
            }
            return controlPaint.GetThemeColor(
                iGThemeArea.Cells, iGThemeToken.SelectionForeground, iGAppInfo.ColorMode);
        }
    }

    /// <summary>
    /// No-focus counterpart of GetSelCellsForeColorEffective, using the SelectionForegroundNoFocus
    /// token.
    /// </summary>
    Color GetSelCellsForeColorNoFocusEffective()
    {
        if (!fSelCellsForeColorNoFocus.IsEmpty)
        {
            // Selected cells fore color no focus
            return fSelCellsForeColorNoFocus;
        }
        else
        {
            IiGControlPaint controlPaint;
            if (fCustomControlPaint != null
                && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ThemeColors) != 0)
            {
                controlPaint = fCustomControlPaint;
            }
            else
            {
                controlPaint = fCellControlPaintStyle.ControlPaint;
            }
            return controlPaint.GetThemeColor(
                iGThemeArea.Cells, iGThemeToken.SelectionForegroundNoFocus, iGAppInfo.ColorMode);
        }
    }

    #endregion

    #endregion

    #endregion
    #region Methods

    #region Cells Drawing

    #region Focus rectangle

    /// <summary>
    /// Fills the rectangle outline with a 50% hatch of the two focus colors. The color order
    /// follows the parity of the scroll value, vertical when fScrollWindowVert is set and
    /// horizontal otherwise, so the pattern phase flips with each scroll step.
    /// </summary>
    private void DrawFocusRect(Graphics g, int x, int y, int width, int height)
    {
        int offset;
        if (fScrollWindowVert)
            offset = fVScrollBar.Value % 2;
        else
            offset = fHScrollBar.Value % 2;
        HatchBrush hb;
        // Even values, such as 4, put color 1 in front; odd values, such as 7, swap the two
        // colors.
        if (offset == 0)
            hb = new HatchBrush(HatchStyle.Percent50,
                fFocusRectColor1, fFocusRectColor2);
        else
            hb = new HatchBrush(HatchStyle.Percent50,
                fFocusRectColor2, fFocusRectColor1);
        iGUIPartRenderer.DrawRectangleWithBrush(g, hb, x, y, width, height);
        // A new brush is created on every call, so it is released here once the outline is drawn.
        hb.Dispose();
    }

    #endregion

    #region Clipping

    /// <summary>
    /// Resolves the cell's displayed contents from the raw value, aux value, image index and
    /// styles, then hands them to the overload that does the geometry.
    /// </summary>
    internal bool IsUniCellPartClippedInternal(iGGridSection gridSection, int rowIndex, int colIndex,
        iGClippedCellParts parts, bool checkIfPartiallyHidden, object cellDataValue,
        object? cellDataAuxValue, int cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle,
        iGStyleBase colStyle, bool colHdrInGroupBox)
    {
        iGCellContents cellContents = GetUniCellContentsInternal(gridSection, rowIndex, colIndex,
            cellDataValue, cellDataAuxValue, cellDataImageIndex, cellStyle, rowStyle, colStyle);
        return IsUniCellPartClippedInternal(gridSection, rowIndex, colIndex, parts,
            checkIfPartiallyHidden, cellContents, cellStyle, rowStyle, colStyle, colHdrInGroupBox);
    }

    /// <summary>
    /// Returns true when a requested part does not fit its area. When checkIfPartiallyHidden is
    /// set, it also returns true when the part lies partly outside the section's visible area.
    /// Check-box cells in the cells section are tested against the check-box size instead. Every
    /// other case returns false.
    /// </summary>
    private bool IsUniCellPartClippedInternal(iGGridSection gridSection, int rowIndex, int colIndex,
        iGClippedCellParts parts, bool checkIfPartiallyHidden, iGCellContents cellContents,
        iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool colHdrInGroupBox)
    {
        // When the foreground is custom drawn, the grid cannot measure what is painted, so no
        // measurement is attempted.
        if ((GetPropFromStyles_CustomDrawFlags(cellStyle, rowStyle, colStyle) & iGCustomDrawFlags.Foreground) != 0)
        {
            return false; // assume it is not clipped
        }

        bool rightToLeft = RightToLeft == RightToLeft.Yes;

        // Despite its name, this holds the visible area of whichever section is queried. It is
        // narrowed below for content that scrolls.
        Rectangle colHdrsAreaBounds = Rectangle.Empty;
        switch (gridSection)
        {
            case iGGridSection.Header:
                colHdrsAreaBounds = GetColumnHeadersAreaBoundsNoRowHdr(rightToLeft);
                break;
            case iGGridSection.Cells:
                colHdrsAreaBounds = GetCellsAreaBoundsNoRowHdr(rightToLeft);
                break;
            case iGGridSection.Footer:
                colHdrsAreaBounds = GetFooterAreaBoundsNoRowHdr(rightToLeft);
                break;
        }

        // Frozen status needs the column's display position, not its index. The disposition is
        // also looked up by that position.
        int colPos = GetColOrder(colIndex);
        iGColDisposition colDisposition = GetColDisposition(colPos);
        bool inFrozenCols = false;
        switch (gridSection)
        {
            case iGGridSection.Header:
            case iGGridSection.Footer:
                inFrozenCols = colPos < fFrozenColCount;
                break;
            case iGGridSection.Cells:
                // In group rows every column is treated as Auxiliary, and Auxiliary always counts
                // as frozen.
                if (IsGroupRow(rowIndex))
                    colDisposition = iGColDisposition.Auxiliary;
                switch (colDisposition)
                {
                    case iGColDisposition.Normal:
                    case iGColDisposition.AboveRowText:
                        inFrozenCols = colPos < fFrozenColCount;
                        break;
                    case iGColDisposition.RowText:
                        // Row-text content is frozen or not according to the column where the row
                        // text starts, not this column's own position.
                        inFrozenCols = fRowTextStartColNear < fFrozenColCount;
                        break;
                    case iGColDisposition.Auxiliary:
                        inFrozenCols = true;
                        break;
                    default:
                        inFrozenCols = true;
                        break;
                }
                break;
        }

        // Only scrolling content is cut to the non-frozen area. A column clips horizontally unless
        // it is Auxiliary or frozen. A row clips vertically only in the cells section when
        // rowIndex is at least fFrozenRowCount: with 2 frozen rows, row 2 clips and row 1 does
        // not.
        bool clipColumn = (colDisposition != iGColDisposition.Auxiliary) && !inFrozenCols;
        bool clipRow = gridSection == iGGridSection.Cells && !(rowIndex < fFrozenRowCount);
        if (clipColumn || clipRow)
        {
            // We get the bounds of the NonFrozenCellsArea.
            Rectangle nonFrozenCellsAreaBounds = GetNonFrozenCellsAreaBounds(rightToLeft);

            // The whole column or a part of it must be in the NonFrozenCellsArea
            // so we can cut off the columns not scrolled and the rows not scrolled.
            if (clipColumn)
                colHdrsAreaBounds.Intersect(new Rectangle(
                    nonFrozenCellsAreaBounds.X, 0, nonFrozenCellsAreaBounds.Width, this.Height));
            // Each intersection uses a strip spanning the whole control in the other direction, so
            // the column step changes only X and width, and the row step changes only Y and
            // height.
            if (clipRow)
                colHdrsAreaBounds.Intersect(new Rectangle(0,
                    nonFrozenCellsAreaBounds.Y, this.Width, nonFrozenCellsAreaBounds.Height));
        }

        var cellDrawType = GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle);
        // Check-box cells ignore the parts mask. They count as clipped when the area, intersected
        // with the visible area if requested, is narrower or shorter than the full check box;
        // otherwise the method falls through to false.
        if (gridSection == iGGridSection.Cells && cellDrawType == iGCellDrawType.Check)
        {
            Size fullCheckBoxSize = GetCheckBoxFullSize(fCellControlPaintStyle.ControlPaint);
            Rectangle imageAndTextAreaBounds = GetCellImageAndTextAreaBounds(rowIndex, colIndex, false);
            if (checkIfPartiallyHidden)
                imageAndTextAreaBounds.Intersect(colHdrsAreaBounds);
            if (imageAndTextAreaBounds.Width < fullCheckBoxSize.Width
                || imageAndTextAreaBounds.Height < fullCheckBoxSize.Height)
            {
                return true;
            }
        }
        else
        {
            // The image is tested in two steps. First, an area smaller than the image size means
            // it is clipped. Then, if requested, the image is placed by its alignment and must lie
            // wholly inside the visible area.
            if ((parts & iGClippedCellParts.Image) == iGClippedCellParts.Image
                && IsCellImageReallyDrawn(cellContents))
            {
                Rectangle imageAndTextAreaBounds = Rectangle.Empty;
                switch (gridSection)
                {
                    case iGGridSection.Header:
                        imageAndTextAreaBounds = GetColHdrImageAndTextAreaBounds(rowIndex, colIndex, false, colHdrInGroupBox);
                        break;
                    case iGGridSection.Cells:
                        imageAndTextAreaBounds = GetCellImageAndTextAreaBounds(rowIndex, colIndex, false);
                        break;
                    case iGGridSection.Footer:
                        imageAndTextAreaBounds = GetFooterCellImageAndTextAreaBounds(rowIndex, colIndex, false);
                        break;
                }
                if (imageAndTextAreaBounds.Width < cellContents.ImageList.ImageSize.Width
                    || imageAndTextAreaBounds.Height < cellContents.ImageList.ImageSize.Height)
                {
                    return true;
                }
                if (checkIfPartiallyHidden)
                {
                    int x = imageAndTextAreaBounds.X, y = imageAndTextAreaBounds.Y;
                    int width = cellContents.ImageList.ImageSize.Width;
                    int height = cellContents.ImageList.ImageSize.Height;
                    ContentAlignment imageAlign = GetPropFromStyles_ImageAlign(cellStyle, rowStyle, colStyle);
                    // A default indent adds no margin, so the image is placed flush against the
                    // area edges according to imageAlign.
                    iGIndent margin = default(iGIndent);
                    iGAligner.AdjustImageLocation(ref x, ref y, imageAndTextAreaBounds.Width, imageAndTextAreaBounds.Height,
                        width, height, imageAlign, margin, rightToLeft);
                    Rectangle imageBounds = new Rectangle(x, y, width, height);
                    if (!colHdrsAreaBounds.Contains(imageBounds))
                    {
                        return true;
                    }
                }
            }

            // The text is measured with the same string format and font used for drawing, bounded
            // by the area size. A new Graphics is created and disposed on each call, and the
            // StringFormat is disposed with it.
            if ((parts & iGClippedCellParts.Text) == iGClippedCellParts.Text
                && IsCellTextReallyDrawn(cellContents))
            {
                Rectangle textAreaBounds = Rectangle.Empty;
                switch (gridSection)
                {
                    case iGGridSection.Header:
                        textAreaBounds = GetColHdrTextAreaBounds(rowIndex, colIndex, colHdrInGroupBox);
                        break;
                    case iGGridSection.Cells:
                        textAreaBounds = GetCellTextAreaBounds(rowIndex, colIndex);
                        break;
                    case iGGridSection.Footer:
                        textAreaBounds = GetFooterCellTextAreaBounds(rowIndex, colIndex);
                        break;
                }
                using (Graphics g = this.CreateGraphics())
                using (StringFormat textStringFormat = GetUniCellStringFormat(
                    gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle))
                {
                    // Even/odd and selection flags only exist for the cells section; header and
                    // footer keep them false. They go to font resolution because dynamic
                    // formatting receives them.
                    bool rowEven = false, rowOdd = false;
                    bool cellSelected = false, rowSelected = false;
                    switch (gridSection)
                    {
                        case iGGridSection.Cells:
                            rowEven = IsEvenRowInternal(rowIndex);
                            rowOdd = !rowEven;
                            cellSelected = GetCellSelectedInternal(rowIndex, colIndex);
                            rowSelected = GetRowSelectedInternal(rowIndex);
                            break;
                        case iGGridSection.Header:
                            break;
                        case iGGridSection.Footer:
                            break;
                    }
                    Font cellFont = GetUniCellFont(gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle,
                        iGControlState.Normal, rowEven, rowOdd, cellSelected, rowSelected);
                    Size cellTextSize = GetTextSize(cellContents.Text, g, cellFont,
                        textStringFormat, textAreaBounds.Width, textAreaBounds.Height);
                    if (textAreaBounds.Width < cellTextSize.Width
                        || textAreaBounds.Height < cellTextSize.Height)
                    {
                        return true;
                    }
                    if (checkIfPartiallyHidden)
                    {
                        // Places the measured text as drawing would. Example: an area at X=10 and
                        // width 100 holding text 40 wide gives X=10 for Near, X=40 for Center and
                        // X=70 for Far.
                        Rectangle textBounds = new Rectangle(0, 0, cellTextSize.Width, cellTextSize.Height);
                        switch (textStringFormat.Alignment)
                        {
                            case StringAlignment.Near:
                                textBounds.X = textAreaBounds.X; break;
                            case StringAlignment.Center:
                                textBounds.X = textAreaBounds.X + (textAreaBounds.Width - cellTextSize.Width) / 2;
                                break;
                            case StringAlignment.Far:
                                textBounds.X = textAreaBounds.X + textAreaBounds.Width - cellTextSize.Width; break;
                        }
                        if (rightToLeft)
                        {
                            // Mirrors the offset inside the area. Near text at X=10, width 40, in
                            // an area at 10 with width 100 becomes 10+100-(0+40)=70.
                            textBounds.X = textAreaBounds.X + textAreaBounds.Width -
                                (textBounds.X - textAreaBounds.X + textBounds.Width);
                        }
                        switch (textStringFormat.LineAlignment)
                        {
                            case StringAlignment.Near:
                                textBounds.Y = textAreaBounds.Y; break;
                            case StringAlignment.Center:
                                textBounds.Y = textAreaBounds.Y + (textAreaBounds.Height - cellTextSize.Height) / 2;
                                break;
                            case StringAlignment.Far:
                                textBounds.Y = textAreaBounds.Y + textAreaBounds.Height - cellTextSize.Height; break;
                        }
                        // Any pixel of the text outside the visible area counts as clipped.
                        if (!colHdrsAreaBounds.Contains(textBounds))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    #endregion

    #region Invalidation

    private void InvalidateCell(int rowIndex, int colIndex)
    {
        // GetCellBounds takes the column's display position, so the index is converted first.
        Invalidate(GetCellBounds(rowIndex, GetColOrder(colIndex), false));
    }

    /// <summary>
    /// A merged cell spanning rows can paint outside this row's strip. When the grid has any
    /// vertically merged cells and this row holds a cell whose SpanRows is not 1, the whole control
    /// is repainted. Otherwise only a full-width strip at the row's Y and height is repainted.
    /// </summary>
    private void InvalidateRow(int rowIndex)
    {
        // If one of the cells is spanning rows we must invalidate
        // the entire rectangle, it might influence even the other rows.
        if (fMergedCellCountVert > 0)
        {
            for (int colPos = 1; colPos < fColCount; colPos++)
            {
                if (GetCellDataInternal(rowIndex, fColIdxFromOrd[colPos]).SpanRows != 1)
                {
                    Invalidate();
                    return;
                }
            }
        }

        int y = RowToY(rowIndex);
        int height = GetRowDataInternal(rowIndex).Height;
        Invalidate(new Rectangle(0, y, Width, height));
    }

    #endregion

    #region Formatting

    /// <summary>
    /// Starts from the static style values and the section defaults. Dynamic formatting for the
    /// section can then change all three by ref. Cells with rowIndex -1 skip dynamic formatting.
    /// The selection flags go only to the cells hook; selection colors are not applied here.
    /// Printer adjustment runs last.
    /// </summary>
    private void GetUniCellFormattingNoSelected(
        iGGridSection gridSection, int rowIndex, int colIndex,
        iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
        iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected,
        out Color backColor, out Color foreColor, out Font font)
    {
        backColor = GetUniCellBackColorNoDynamicNoSelected(
            gridSection, cellStyle, rowStyle, colStyle, isEven, isOdd);
        foreColor = GetUniCellForeColorNoDynamicNoSelected(
            gridSection, cellStyle, rowStyle, colStyle, state);
        font = GetUniCellFontNoDynamic(gridSection, cellStyle, rowStyle, colStyle);

        switch (gridSection)
        {
            case iGGridSection.Header:
                DoColHdrDynamicFormatting(rowIndex, colIndex, state,
                    ref backColor, ref foreColor, ref font);
                break;
            case iGGridSection.Cells:
                if (rowIndex != -1)
                {
                    DoCellDynamicFormatting(rowIndex, colIndex, cellSelected, rowSelected,
                        ref backColor, ref foreColor, ref font);
                }
                break;
            case iGGridSection.Footer:
                DoFooterCellDynamicFormatting(rowIndex, colIndex, ref backColor, ref foreColor, ref font);
                break;
        }

        // For printing, header cells convert only the text color to light mode; cells and footer
        // convert both colors.
        if (fAdjustDrawingForPrinter)
        {
            switch (gridSection)
            {
                case iGGridSection.Header:
                    foreColor = iGSysColorResolver.ToLightMode(foreColor);
                    break;
                case iGGridSection.Cells:
                case iGGridSection.Footer:
                    backColor = iGSysColorResolver.ToLightMode(backColor);
                    foreColor = iGSysColorResolver.ToLightMode(foreColor);
                    break;
            }
            // Fonts in Point, Inch, Millimeter or Document units are replaced by pixel fonts sized
            // from points and the vertical DPI: 9 pt at 96 DPI gives 9*96/72 = 12 px. Fonts
            // already in other units are kept.
            switch (font.Unit)
            {
                case GraphicsUnit.Point:
                case GraphicsUnit.Inch:
                case GraphicsUnit.Millimeter:
                case GraphicsUnit.Document:
                    Font pixelFont;
                    // The cache is keyed by the original font, so every cell sharing a font reuses
                    // one pixel font.
                    if (!fPixelFontsForPrinting.TryGetValue(font, out pixelFont))
                    {
                        pixelFont = new Font(font.Name, font.SizeInPoints * iGDpiManager.DpiY / 72.0f,
                            font.Style, GraphicsUnit.Pixel, font.GdiCharSet, font.GdiVerticalFont);
                        fPixelFontsForPrinting.Add(font, pixelFont);
                    }
                    font = pixelFont;
                    break;
            }
        }
    }

    /// <summary>
    /// Runs the full formatting pass and keeps only the back color, so each call repeats the style
    /// lookup and dynamic hooks.
    /// </summary>
    internal Color GetUniCellBackColorNoSelected(
        iGGridSection gridSection, int rowIndex, int colIndex,
        iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
        iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected)
    {
        Color backColor;
        Color foreColor;
        Font font;
        GetUniCellFormattingNoSelected(
            gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle, state,
            isEven, isOdd, cellSelected, rowSelected, out backColor, out foreColor, out font);
        return backColor;
    }

    /// <summary>
    /// Like GetUniCellBackColorNoSelected, but returns the text color.
    /// </summary>
    internal Color GetUniCellForeColorNoSelected(
        iGGridSection gridSection, int rowIndex, int colIndex,
        iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
        iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected)
    {
        Color backColor;
        Color foreColor;
        Font font;
        GetUniCellFormattingNoSelected(
            gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle, state,
            isEven, isOdd, cellSelected, rowSelected, out backColor, out foreColor, out font);
        return foreColor;
    }

    /// <summary>
    /// Like GetUniCellBackColorNoSelected, but returns the font, including any printer pixel-font
    /// substitution.
    /// </summary>
    internal Font GetUniCellFont(
        iGGridSection gridSection, int rowIndex, int colIndex,
        iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
        iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected)
    {
        Color backColor;
        Color foreColor;
        Font font;
        GetUniCellFormattingNoSelected(
            gridSection, rowIndex, colIndex, cellStyle, rowStyle, colStyle, state,
            isEven, isOdd, cellSelected, rowSelected, out backColor, out foreColor, out font);
        return font;
    }

    /// <summary>
    /// Uses the style back color first. Cells with no style color fall back to the even or odd row
    /// color when set. The footer falls back to its own back color. Headers, and cells where
    /// neither isEven nor isOdd is true, can return Color.Empty.
    /// </summary>
    internal Color GetUniCellBackColorNoDynamicNoSelected(
        iGGridSection gridSection, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool isEven, bool isOdd)
    {
        Color backColor = GetPropFromStyles_BackColor(cellStyle, rowStyle, colStyle);
        switch (gridSection)
        {
            case iGGridSection.Cells:
                if (backColor.IsEmpty)
                {
                    if (isEven)
                    {
                        if (!fBackColorEvenRows.IsEmpty)
                        {
                            backColor = fBackColorEvenRows;
                        }
                    }
                    else if (isOdd)
                    {
                        if (!fBackColorOddRows.IsEmpty)
                        {
                            backColor = fBackColorOddRows;
                        }
                    }
                }
                break;
            case iGGridSection.Footer:
                if (backColor.IsEmpty)
                {
                    backColor = GetFooterBackColor();
                }
                break;
        }
        return backColor;
    }

    /// <summary>
    /// Leaves the color unchanged when disabled. Otherwise the first non-empty choice wins: the
    /// current-cell color, then the selected-cells color, then the selected-rows color. The focus
    /// flag decides between focused and no-focus fields.
    /// </summary>
    private void AdjustCellForeColorWithSelColors(ref Color cellForeColor,
        IiGControlPaint controlPaint, bool isCurCell, bool isCellSelected, bool isRowSelected,
        bool isEnabled, bool drawAsFocused)
    {
        if (!isEnabled)
        {
            return;
        }
        if (isCurCell)
        {
            if (drawAsFocused)
            {
                if (!fCurCellForeColor.IsEmpty)
                {
                    cellForeColor = fCurCellForeColor;
                    return;
                }
            }
            else
            {
                if (!fCurCellForeColorNoFocus.IsEmpty)
                {
                    cellForeColor = fCurCellForeColorNoFocus;
                    return;
                }
            }
        }
        // A current cell without its own current-cell color falls through to this step. Example:
        // unfocused, fCurCellForeColorNoFocus empty and cell selected gives the no-focus
        // selected-cells color.
        if (isCellSelected)
        {
            if (drawAsFocused)
            {
                Color cellTextColorNotNullEffective = GetSelCellsForeColorEffective();
                if (!cellTextColorNotNullEffective.IsEmpty)
                {
                    cellForeColor = cellTextColorNotNullEffective;
                    return;
                }
            }
            else
            {
                Color cellTextColorNoFocusNotNullEffective = GetSelCellsForeColorNoFocusEffective();
                if (!cellTextColorNoFocusNotNullEffective.IsEmpty)
                {
                    cellForeColor = cellTextColorNoFocusNotNullEffective;
                    return;
                }
            }
        }
        // An explicit selected-row color wins. When the field is empty, the row uses the
        // selected-cells color, the same fallback the row back color uses.
        if (isRowSelected)
        {
            if (drawAsFocused)
            {
                if (fSelRowsForeColor.IsEmpty)
                {
                    Color cellTextColorNotNullEffective = GetSelCellsForeColorEffective();
                    if (!cellTextColorNotNullEffective.IsEmpty)
                    {
                        cellForeColor = cellTextColorNotNullEffective;
                        return;
                    }
                }
                else
                {
                    cellForeColor = fSelRowsForeColor;
                    return;
                }
            }
            else
            {
                if (fSelRowsForeColorNoFocus.IsEmpty)
                {
                    Color cellTextColorNoFocusNotNullEffective = GetSelCellsForeColorNoFocusEffective();
                    if (!cellTextColorNoFocusNotNullEffective.IsEmpty)
                    {
                        cellForeColor = cellTextColorNoFocusNotNullEffective;
                        return;
                    }
                }
                else
                {
                    cellForeColor = fSelRowsForeColorNoFocus;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Disabled cells always get fForeColorDisabled, ignoring styles. A hot or pressed header with
    /// text hot-tracking gets the hot-track color. Otherwise the style chain applies, then the
    /// section default.
    /// </summary>
    private Color GetUniCellForeColorNoDynamicNoSelected(
        iGGridSection gridSection, iGStyleBase cellStyle, iGStyleBase rowStyle,
        iGStyleBase colStyle, iGControlState state)
    {
        if (state == iGControlState.Disabled)
        {
            return fForeColorDisabled;
        }
        if (gridSection == iGGridSection.Header
            && (state == iGControlState.Hot || state == iGControlState.Pressed)
            && IsHeaderHotTrackFlagSet(iGHdrHotTrackFlags.Text))
        {
            return fHeaderHotTrackForeColor;
        }
        Color foreColor = GetPropFromStyles_ForeColor(cellStyle, rowStyle, colStyle);
        if (foreColor.IsEmpty)
        {
            switch (gridSection)
            {
                case iGGridSection.Header:
                    foreColor = fHeaderForeColor; break;
                case iGGridSection.Cells:
                    foreColor = this.ForeColor; break;
                case iGGridSection.Footer:
                    foreColor = GetFooterForeColor(); break;
            }
        }
        return foreColor;
    }

    /// <summary>
    /// Style font first; if none is set anywhere, the header font, the control font or the footer
    /// font, by section.
    /// </summary>
    private Font GetUniCellFontNoDynamic(
        iGGridSection gridSection, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        Font font = GetPropFromStyles_Font(cellStyle, rowStyle, colStyle);
        if (font == null)
        {
            switch (gridSection)
            {
                case iGGridSection.Header:
                    font = GetHeaderFont(); break;
                case iGGridSection.Cells:
                    font = this.Font; break;
                case iGGridSection.Footer:
                    font = GetFooterFont(); break;
            }
        }
        return font;
    }

    /// <summary>
    /// Flips bit 0x1000 before the cast, so the bit comes out set when the input has it clear, and
    /// the reverse.
    /// </summary>
    private static StringFormatFlags ToStringFormatFlags(iGStringFormatFlags value)
    {
        return (StringFormatFlags)((int)value ^ 0x1000);
    }

    /// <summary>
    /// Alignment, flags and trimming are each taken from the most specific style that sets them.
    /// The defaults are Near/Center, None and EllipsisCharacter. Dynamic hooks then run for real
    /// cell rows and for the footer. colStyle must be non-null. The caller owns the returned
    /// StringFormat and must dispose it.
    /// </summary>
    private StringFormat GetUniCellStringFormat(
        iGGridSection gridSection, int rowIndex, int colIndex,
        iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        StringFormat stringFormat = new StringFormat();
        if (cellStyle == null || cellStyle.fNotSetTextAlignment)
        {
            if (rowStyle == null || rowStyle.fNotSetTextAlignment)
            {
                if (colStyle.fNotSetTextAlignment)
                {
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Center;
                }
                else
                {
                    stringFormat.Alignment = colStyle.fTextHAlign;
                    stringFormat.LineAlignment = colStyle.fTextVAlign;
                }
            }
            else
            {
                stringFormat.Alignment = rowStyle.fTextHAlign;
                stringFormat.LineAlignment = rowStyle.fTextVAlign;
            }
        }
        else
        {
            stringFormat.Alignment = cellStyle.fTextHAlign;
            stringFormat.LineAlignment = cellStyle.fTextVAlign;
        }
        if (cellStyle == null || cellStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
        {
            if (rowStyle == null || rowStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
            {
                if (colStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
                {
                    stringFormat.FormatFlags = ToStringFormatFlags(iGStringFormatFlags.None);
                }
                else
                {
                    stringFormat.FormatFlags = ToStringFormatFlags(colStyle.TextFormatFlags);
                }
            }
            else
            {
                stringFormat.FormatFlags = ToStringFormatFlags(rowStyle.TextFormatFlags);
            }
        }
        else
        {
            stringFormat.FormatFlags = ToStringFormatFlags(cellStyle.TextFormatFlags);
        }
        if (cellStyle == null || cellStyle.TextTrimming == iGStringTrimming.NotSet)
        {
            if (rowStyle == null || rowStyle.TextTrimming == iGStringTrimming.NotSet)
            {
                if (colStyle.TextTrimming == iGStringTrimming.NotSet)
                {
                    stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                }
                else
                {
                    // The cast maps iGStringTrimming to StringTrimming by numeric value.
                    stringFormat.Trimming = (StringTrimming)colStyle.TextTrimming;
                }
            }
            else
            {
                stringFormat.Trimming = (StringTrimming)rowStyle.TextTrimming;
            }
        }
        else
        {
            stringFormat.Trimming = (StringTrimming)cellStyle.TextTrimming;
        }

        switch (gridSection)
        {
            case iGGridSection.Cells:
                if (rowIndex != -1)
                {
                    DoCellDynamicStringFormat(rowIndex, colIndex, ref stringFormat);
                }
                break;
            case iGGridSection.Footer:
                DoFooterCellDynamicStringFormat(rowIndex, colIndex, ref stringFormat);
                break;
        }

        return stringFormat;
    }

    /// <summary>
    /// Color.Empty means "not set" at each level. Unlike the other getters, this one accepts a null
    /// column style and returns Color.Empty for it.
    /// </summary>
    private Color GetPropFromStyles_BackColor(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        return (cellStyle == null || cellStyle.BackColor.IsEmpty)
            ? ((rowStyle == null || rowStyle.BackColor.IsEmpty)
                ? (colStyle == null ? Color.Empty : colStyle.BackColor)
                : rowStyle.BackColor)
            : cellStyle.BackColor;
    }

    /// <summary>
    /// Same cell, then row, then column order; colStyle must be non-null. The result may be
    /// Color.Empty when no level sets a color.
    /// </summary>
    private Color GetPropFromStyles_ForeColor(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        return (cellStyle == null || cellStyle.ForeColor.IsEmpty)
            ? ((rowStyle == null || rowStyle.ForeColor.IsEmpty) ? colStyle.ForeColor : rowStyle.ForeColor)
            : cellStyle.ForeColor;
    }

    /// <summary>
    /// A null font at every level returns the column's null, which GetUniCellFontNoDynamic replaces
    /// with a section default.
    /// </summary>
    private Font GetPropFromStyles_Font(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        return (cellStyle == null || cellStyle.Font == null)
            ? ((rowStyle == null || rowStyle.Font == null) ? colStyle.Font : rowStyle.Font)
            : cellStyle.Font;
    }

    /// <summary>
    /// Null means "not set"; the result is null when no level sets a format string.
    /// </summary>
    internal string? GetPropFromStyles_FormatString(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        return (cellStyle == null || cellStyle.FormatString == null)
            ? ((rowStyle == null || rowStyle.FormatString == null) ? colStyle.FormatString : rowStyle.FormatString)
            : cellStyle.FormatString;
    }

    /// <summary>
    /// Same null-means-unset cascade, ending at the column's provider.
    /// </summary>
    internal IFormatProvider GetPropFromStyles_FormatProvider(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
    {
        return (cellStyle == null || cellStyle.FormatProvider == null)
            ? ((rowStyle == null || rowStyle.FormatProvider == null) ? colStyle.FormatProvider : rowStyle.FormatProvider)
            : cellStyle.FormatProvider;
    }

    /// <summary>
    /// Same cascade over cell styles; it returns the column's type, which may be null.
    /// </summary>
    internal Type GetPropFromStyles_ValueType(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
    {
        return (cellStyle == null || cellStyle.ValueType == null)
            ? ((rowStyle == null || rowStyle.ValueType == null) ? colStyle.ValueType : rowStyle.ValueType)
            : cellStyle.ValueType;
    }

    internal iGEmptyStringAs GetPropFromStyles_EmptyStringAs(
        iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
    {
        // NotSpecified at every level resolves to Null, so callers never see NotSpecified.
        return (cellStyle == null || cellStyle.EmptyStringAs == iGEmptyStringAs.NotSpecified)
            ? ((rowStyle == null || rowStyle.EmptyStringAs == iGEmptyStringAs.NotSpecified)
                ? (colStyle.EmptyStringAs == iGEmptyStringAs.NotSpecified)
                    ? iGEmptyStringAs.Null
                    : colStyle.EmptyStringAs
                : rowStyle.EmptyStringAs)
            : cellStyle.EmptyStringAs;
    }

    /// <summary>
    /// Gets the cell's specified text alignment value in the combined form.
    /// </summary>
    /// <param name="cellStyle">The cell style.</param>
    /// <param name="rowStyle">The row style.</param>
    /// <param name="colStyle">The column style.</param>
    /// <returns>The cell's specified text alignment value in the combined form.</returns>
    internal iGContentAlignment GetPropFromStyles_TextAlign(
        iGStyleBase? cellStyle, iGStyleBase? rowStyle, iGStyleBase? colStyle)
    {
        // The MiddleLeft default matches the Near horizontal and Center vertical defaults of the
        // two split helpers below and of GetUniCellStringFormat.
        return cellStyle == null || cellStyle.fNotSetTextAlignment
            ? (rowStyle == null || rowStyle.fNotSetTextAlignment
                ? (colStyle.fNotSetTextAlignment
                    ? iGContentAlignment.MiddleLeft
                    : colStyle.TextAlign)
                : rowStyle.TextAlign)
            : cellStyle.TextAlign;
    }

    private StringAlignment GetPropFromStyles_TextHAlign(
        iGStyleBase? cellStyle, iGStyleBase? rowStyle, iGStyleBase? colStyle)
    {
        // The same fNotSetTextAlignment chain as GetUniCellStringFormat, returning only the
        // horizontal part with Near as the default.
        return cellStyle == null || cellStyle.fNotSetTextAlignment
            ? (rowStyle == null || rowStyle.fNotSetTextAlignment
                ? (colStyle.fNotSetTextAlignment
                    ? StringAlignment.Near
                    : colStyle.fTextHAlign)
                : rowStyle.fTextHAlign)
            : cellStyle.fTextHAlign;
    }

    private StringAlignment GetPropFromStyles_TextVAlign(
        iGStyleBase? cellStyle, iGStyleBase? rowStyle, iGStyleBase? colStyle)
    {
        // The vertical counterpart, with Center as the default.
        return cellStyle == null || cellStyle.fNotSetTextAlignment
            ? (rowStyle == null || rowStyle.fNotSetTextAlignment
                ? (colStyle.fNotSetTextAlignment
                    ? StringAlignment.Center
                    : colStyle.fTextVAlign)
                : rowStyle.fTextVAlign)
            : cellStyle.fTextVAlign;
    }

    internal iGCellEditorBase? GetPropFromStyles_CustomEditor(
        iGCellStyle? cellStyle, iGCellStyle? rowStyle, iGCellStyle? colStyle)
    {
        // Null means "not set"; a cell- or row-level editor overrides the column's.
        return (cellStyle == null || cellStyle.CustomEditor == null)
            ? ((rowStyle == null || rowStyle.CustomEditor == null) ? colStyle.CustomEditor : rowStyle.CustomEditor)
            : cellStyle.CustomEditor;
    }

    internal int GetPropFromStyles_MaxInputLength(
        iGCellStyle? cellStyle, iGCellStyle? rowStyle, iGCellStyle? colStyle)
    {
        // Unlike the other getters, this picks the most specific style that exists, whatever its
        // value. A cell style with MaxInputLength 0 yields 0 even if the column sets 50.
        return cellStyle == null
            ? (rowStyle == null ? colStyle.MaxInputLength : rowStyle.MaxInputLength)
            : cellStyle.MaxInputLength;
    }

    #endregion

    #endregion

    #endregion
}

}
