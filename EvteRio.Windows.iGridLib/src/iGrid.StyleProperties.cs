/*
 * Resolves cell display properties by checking the cell style first, then the row style, then the
 * column style, and finally a built-in or grid-wide default. From those resolved values it builds
 * the text, image, image list and check state a cell shows. The GetPropFromStyles_* resolvers feed
 * GetUniCellContentsInternal, and the text and image accessors wrap it; once the static values are
 * computed, body cells and footer cells pass through dynamic-content hooks that may override them.
 * The column style is read without a null check in every resolver, so callers must always supply
 * one, while the cell and row styles may be null. The file also fits the text rectangle beside an
 * image, picks the header and combo painters, and draws the group box with the clip and printer
 * flag restored afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Microsoft.Win32;



using BOOL = System.Boolean;
using DWORD = System.UInt32;
using UINT = System.UInt32;
using INT = System.Int32;
using INT_PTR = System.IntPtr;
using HWND = System.IntPtr;


namespace EvteRio.Windows.iGridLib;



public partial class iGrid : Control, System.ComponentModel.ISupportInitialize, ICustomTypeDescriptor
{
/// <summary>
/// Resolves each of the four sides on its own, so one side may come from the cell style and another
/// from the column style. A side counts as unset when it equals the same side of
/// iGIndent.fNotSetIndent. Example: the cell sets left 5 with the other sides unset, the row sets
/// top 3, and the column sets nothing; the result has left 5, top 3, and right and bottom taken
/// from iGStyleBase.cSuperIndent.
/// </summary>
internal iGIndent GetPropFromStyles_ContentIndent(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    // Starts from the default value; each of the four blocks below then assigns exactly one side,
    // so no side is left over from the default.
    iGIndent indent = default(iGIndent);

    if (cellStyle == null || cellStyle.ContentIndent.fLeft == iGIndent.fNotSetIndent.fLeft)
        if (rowStyle == null || rowStyle.ContentIndent.fLeft == iGIndent.fNotSetIndent.fLeft)
            if (colStyle.ContentIndent.fLeft == iGIndent.fNotSetIndent.fLeft)
                indent.fLeft = iGStyleBase.cSuperIndent.fLeft;
            else
                indent.fLeft = colStyle.ContentIndent.fLeft;
        else
            indent.fLeft = rowStyle.ContentIndent.fLeft;
    else
        indent.fLeft = cellStyle.ContentIndent.fLeft;

    if (cellStyle == null || cellStyle.ContentIndent.fRight == iGIndent.fNotSetIndent.fRight)
        if (rowStyle == null || rowStyle.ContentIndent.fRight == iGIndent.fNotSetIndent.fRight)
            if (colStyle.ContentIndent.fRight == iGIndent.fNotSetIndent.fRight)
                indent.fRight = iGStyleBase.cSuperIndent.fRight;
            else
                indent.fRight = colStyle.ContentIndent.fRight;
        else
            indent.fRight = rowStyle.ContentIndent.fRight;
    else
        indent.fRight = cellStyle.ContentIndent.fRight;

    if (cellStyle == null || cellStyle.ContentIndent.fTop == iGIndent.fNotSetIndent.fTop)
        if (rowStyle == null || rowStyle.ContentIndent.fTop == iGIndent.fNotSetIndent.fTop)
            if (colStyle.ContentIndent.fTop == iGIndent.fNotSetIndent.fTop)
                indent.fTop = iGStyleBase.cSuperIndent.fTop;
            else
                indent.fTop = colStyle.ContentIndent.fTop;
        else
            indent.fTop = rowStyle.ContentIndent.fTop;
    else
        indent.fTop = cellStyle.ContentIndent.fTop;

    if (cellStyle == null || cellStyle.ContentIndent.fBottom == iGIndent.fNotSetIndent.fBottom)
        if (rowStyle == null || rowStyle.ContentIndent.fBottom == iGIndent.fNotSetIndent.fBottom)
            if (colStyle.ContentIndent.fBottom == iGIndent.fNotSetIndent.fBottom)
                indent.fBottom = iGStyleBase.cSuperIndent.fBottom;
            else
                indent.fBottom = colStyle.ContentIndent.fBottom;
        else
            indent.fBottom = rowStyle.ContentIndent.fBottom;
    else
        indent.fBottom = cellStyle.ContentIndent.fBottom;

    return indent;
}

/// <summary>
/// Falls back to Horizontally when no style sets a position, so text sits beside the image unless a
/// style asks for it to sit above or below.
/// </summary>
internal iGTextPosToImage GetPropFromStyles_TextPosToImage(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.TextPosToImage == iGTextPosToImage.NotSet)
        if (rowStyle == null || rowStyle.TextPosToImage == iGTextPosToImage.NotSet)
            if (colStyle.TextPosToImage == iGTextPosToImage.NotSet)
                return iGTextPosToImage.Horizontally;
            else
                return colStyle.TextPosToImage;
        else
            return rowStyle.TextPosToImage;
    else
        return cellStyle.TextPosToImage;
}

/// <summary>
/// An unset value at every level yields None rather than NotSet, so callers never have to handle
/// NotSet themselves.
/// </summary>
internal iGStringFormatFlags GetPropFromStyles_TextFormatFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
        if (rowStyle == null || rowStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
            if (colStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
                return iGStringFormatFlags.None;
            else
                return colStyle.TextFormatFlags;
        else
            return rowStyle.TextFormatFlags;
    else
        return cellStyle.TextFormatFlags;
}

/// <summary>
/// Returns the part of the combined image-and-text rectangle that is left for text once the image
/// and a 2-pixel gap are reserved on the image's side. Example: X 0, width 100, image width 16,
/// horizontal layout, MiddleLeft gives X 18 and width 82; MiddleRight keeps X 0 and gives width 82.
/// Center alignments in horizontal mode, and middle alignments in vertical mode, leave the
/// rectangle unchanged.
/// </summary>
private Rectangle GetCellTextRect(Rectangle imageAndTextRect, Size imageSize, ContentAlignment imageAlign, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool rightToLeft)
{
    Rectangle textRect = imageAndTextRect;
    // Under right-to-left layout the alignment is first passed through
    // iGAligner.RtlTranslateContentAlignment, so the cases below match the translated alignment
    // rather than the one given.
    var realImageAlign = rightToLeft ? iGAligner.RtlTranslateContentAlignment(imageAlign) : imageAlign;
    // An empty image size reserves nothing, and the whole rectangle is returned as the text area.
    if (!imageSize.IsEmpty)
    {
        switch (GetPropFromStyles_TextPosToImage(cellStyle, rowStyle, colStyle))
        {
            case iGTextPosToImage.Horizontally:
                {
                    switch (realImageAlign)
                    {
                        case ContentAlignment.TopLeft:
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.BottomLeft:
                            textRect.X += imageSize.Width + 2;
                            textRect.Width -= imageSize.Width + 2;
                            break;
                        case ContentAlignment.TopRight:
                        case ContentAlignment.MiddleRight:
                        case ContentAlignment.BottomRight:
                            textRect.Width -= imageSize.Width + 2;
                            break;
                    }
                    break;
                }

            // A top-aligned image pushes the text down by the image height plus 2 and shortens it
            // by the same amount; a bottom-aligned image only shortens it. Example: Y 0, height
            // 40, image height 16 gives Y 18 and height 22 for top alignment.
            case iGTextPosToImage.Vertically:
                {
                    switch (realImageAlign)
                    {
                        case ContentAlignment.TopLeft:
                        case ContentAlignment.TopCenter:
                        case ContentAlignment.TopRight:
                            textRect.Y += imageSize.Height + 2;
                            textRect.Height -= imageSize.Height + 2;
                            break;
                        case ContentAlignment.BottomLeft:
                        case ContentAlignment.BottomCenter:
                        case ContentAlignment.BottomRight:
                            textRect.Height -= imageSize.Height + 2;
                            break;
                    }
                    break;
                }
        }
    }
    return textRect;
}

/// <summary>
/// Never returns NotSet; if no style sets an alignment the result is MiddleLeft.
/// </summary>
internal iGContentAlignment GetPropFromStyles_ImageAlignNative(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.ImageAlign == iGContentAlignment.NotSet)
        if (rowStyle == null || rowStyle.ImageAlign == iGContentAlignment.NotSet)
            if (colStyle.ImageAlign == iGContentAlignment.NotSet)
                return iGContentAlignment.MiddleLeft;
            else
                return colStyle.ImageAlign;
        else
            return rowStyle.ImageAlign;
    else
        return cellStyle.ImageAlign;
}

/// <summary>
/// The cast converts by numeric value, so the result is only correct while iGContentAlignment
/// members hold the same values as their ContentAlignment counterparts.
/// </summary>
private ContentAlignment GetPropFromStyles_ImageAlign(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) => (ContentAlignment)GetPropFromStyles_ImageAlignNative(cellStyle, rowStyle, colStyle);

/// <summary>
/// With no draw type set at any level the cell is treated as a plain Text cell.
/// </summary>
internal iGCellDrawType GetPropFromStyles_DrawType(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.DrawType == iGCellDrawType.NotSet)
        if (rowStyle == null || rowStyle.DrawType == iGCellDrawType.NotSet)
            if (colStyle.DrawType == iGCellDrawType.NotSet)
                return iGCellDrawType.Text;
            else
                return colStyle.DrawType;
        else
            return rowStyle.DrawType;
    else
        return cellStyle.DrawType;
}

/// <summary>
/// Unset at every level gives None, so no custom-draw flags apply.
/// </summary>
private iGCustomDrawFlags GetPropFromStyles_CustomDrawFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.CustomDrawFlags == iGCustomDrawFlags.NotSet)
        if (rowStyle == null || rowStyle.CustomDrawFlags == iGCustomDrawFlags.NotSet)
            if (colStyle.CustomDrawFlags == iGCustomDrawFlags.NotSet)
                return iGCustomDrawFlags.None;
            else
                return colStyle.CustomDrawFlags;
        else
            return rowStyle.CustomDrawFlags;
    else
        return cellStyle.CustomDrawFlags;
}

/// <summary>
/// Unset at every level gives None, so no type flags such as ComboPreferValue apply.
/// </summary>
internal iGCellDrawTypeFlags GetPropFromStyles_DrawTypeFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.DrawTypeFlags == iGCellDrawTypeFlags.NotSet)
        if (rowStyle == null || rowStyle.DrawTypeFlags == iGCellDrawTypeFlags.NotSet)
            if (colStyle.DrawTypeFlags == iGCellDrawTypeFlags.NotSet)
                return iGCellDrawTypeFlags.None;
            else
                return colStyle.DrawTypeFlags;
        else
            return rowStyle.DrawTypeFlags;
    else
        return cellStyle.DrawTypeFlags;
}

/// <summary>
/// The default shows both text and image; a style that sets flags replaces this default completely
/// rather than adding to it.
/// </summary>
internal iGCellDrawFlags GetPropFromStyles_DrawFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.DrawFlags == iGCellDrawFlags.NotSet)
        if (rowStyle == null || rowStyle.DrawFlags == iGCellDrawFlags.NotSet)
            if (colStyle.DrawFlags == iGCellDrawFlags.NotSet)
                return iGCellDrawFlags.DisplayText | iGCellDrawFlags.DisplayImage;
            else
                return colStyle.DrawFlags;
        else
            return rowStyle.DrawFlags;
    else
        return cellStyle.DrawFlags;
}

/// <summary>
/// Takes iGCellStyle rather than iGStyleBase; unset at every level gives None.
/// </summary>
private iGCellFitContentsInViewport GetPropFromStyles_FitContentsInViewport(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
{
    if (cellStyle == null || cellStyle.FitContentsInViewport == iGCellFitContentsInViewport.NotSet)
        if (rowStyle == null || rowStyle.FitContentsInViewport == iGCellFitContentsInViewport.NotSet)
            if (colStyle.FitContentsInViewport == iGCellFitContentsInViewport.NotSet)
                return iGCellFitContentsInViewport.None;
            else
                return colStyle.FitContentsInViewport;
        else
            return rowStyle.FitContentsInViewport;
    else
        return cellStyle.FitContentsInViewport;
}

/// <summary>
/// A style that sets a value other than True makes the result false. Only when every level is
/// NotSet does the cell default to enabled.
/// </summary>
internal BOOL GetPropFromStyles_Enabled(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
{
    if (cellStyle == null || cellStyle.Enabled == iGBool.NotSet)
        if (rowStyle == null || rowStyle.Enabled == iGBool.NotSet)
            if (colStyle.Enabled == iGBool.NotSet)
                return true;
            else
                return colStyle.Enabled == iGBool.True;
        else
            return rowStyle.Enabled == iGBool.True;
    else
        return cellStyle.Enabled == iGBool.True;
}

/// <summary>
/// When no style decides, the grid-wide fReadOnly value is used, so style values act as overrides
/// of the grid setting.
/// </summary>
private BOOL GetPropFromStyles_ReadOnly(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
{
    if (cellStyle == null || cellStyle.ReadOnly == iGBool.NotSet)
        if (rowStyle == null || rowStyle.ReadOnly == iGBool.NotSet)
            if (colStyle.ReadOnly == iGBool.NotSet)
                return fReadOnly;
            else
                return colStyle.ReadOnly == iGBool.True;
        else
            return rowStyle.ReadOnly == iGBool.True;
    else
        return cellStyle.ReadOnly == iGBool.True;
}

/// <summary>
/// Falls back to the grid-wide fSingleClickEdit when no style sets the value.
/// </summary>
private BOOL GetPropFromStyles_SingleClickEdit(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
{
    if (cellStyle == null || cellStyle.SingleClickEdit == iGBool.NotSet)
        if (rowStyle == null || rowStyle.SingleClickEdit == iGBool.NotSet)
            if (colStyle.SingleClickEdit == iGBool.NotSet)
                return fSingleClickEdit;
            else
                return colStyle.SingleClickEdit == iGBool.True;
        else
            return rowStyle.SingleClickEdit == iGBool.True;
    else
        return cellStyle.SingleClickEdit == iGBool.True;
}

/// <summary>
/// Cells are selectable by default; only an explicit non-True value at the first level that sets it
/// turns selection off.
/// </summary>
internal BOOL GetPropFromStyles_Selectable(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
{
    if (cellStyle == null || cellStyle.Selectable == iGBool.NotSet)
        if (rowStyle == null || rowStyle.Selectable == iGBool.NotSet)
            if (colStyle.Selectable == iGBool.NotSet)
                return true;
            else
                return colStyle.Selectable == iGBool.True;
        else
            return rowStyle.Selectable == iGBool.True;
    else
        return cellStyle.Selectable == iGBool.True;
}

/// <summary>
/// Unlike the other resolvers it has no default: if the cell and row set nothing, the column's
/// fDropDownControl is returned even when it is null, so callers must allow a null result.
/// </summary>
private IiGDropDownControl GetPropFromStyles_DropDownControl(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    if (cellStyle == null || cellStyle.fDropDownControl == null)
        if (rowStyle == null || rowStyle.fDropDownControl == null)
            return colStyle.fDropDownControl;
        else
            return rowStyle.fDropDownControl;
    else
        return cellStyle.fDropDownControl;
}

/// <summary>
/// Builds the full cell contents only to take the image index, so the dynamic-content hook for the
/// section still runs and may change the index.
/// </summary>
internal INT GetUniCellImageIndexInternal(iGGridSection gridSection, INT rowIndex, INT colIndex, object cellDataValue, object cellDataAuxValue, INT cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    return GetUniCellContentsInternal(gridSection, rowIndex, colIndex, cellDataValue, cellDataAuxValue, cellDataImageIndex,
      cellStyle, rowStyle, colStyle).ImageIndex;
}

/// <summary>
/// The caller passes draw type, type flags, draw flags and drop-down that it has already resolved,
/// so the style chain is not walked again; all three out values come from one contents computation.
/// </summary>
internal void GetUniCellImageParamsInternal(iGGridSection gridSection, INT rowIndex, INT colIndex, object cellDataValue, object cellDataAuxValue, INT cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
  iGCellDrawType cellType, iGCellDrawTypeFlags cellTypeFlags, iGCellDrawFlags cellFlags, IiGDropDownControl dropDownControl, out BOOL drawCellImage, out INT cellImageIndex, out ImageList cellImageList)
{
    iGCellContents cc = GetUniCellContentsInternal(gridSection, rowIndex, colIndex,
      cellDataValue, cellDataAuxValue, cellDataImageIndex, cellStyle, rowStyle, colStyle,
      cellType, cellTypeFlags, cellFlags, dropDownControl);
    drawCellImage = cc.DrawImage;
    cellImageIndex = cc.ImageIndex;
    cellImageList = cc.ImageList;
}

/// <summary>
/// Checks that the indexes are in range before doing the unchecked lookup.
/// </summary>
internal string GetCellText(INT rowIndex, INT colIndex)
{
    CheckCellIndexes(rowIndex, colIndex);
    return GetCellTextInternal(rowIndex, colIndex);
}

/// <summary>
/// Collects the cell's own style, its row style and its column style so the normal
/// cell-then-row-then-column precedence applies; the Cells section makes the cell dynamic-contents
/// hook run.
/// </summary>
internal string GetCellTextInternal(INT rowIndex, INT colIndex)
{
    iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
    iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
    iGCellStyle colStyle = fColDatas[colIndex].CellStyle;

    return GetUniCellContentsInternal(iGGridSection.Cells, rowIndex, colIndex, cellData.Value, cellData.AuxValue, cellData.ImageIndex,
      cellData.Style, rowStyle, colStyle).Text;
}

internal string GetFooterCellText(INT rowIndex, INT colIndex)
{
    CheckFooterCellIndexes(rowIndex, colIndex);
    return GetFooterCellTextInternal(rowIndex, colIndex);
}

/// <summary>
/// Footer cells have no row style, so null is passed and resolution goes straight from the footer
/// cell style to the column's cell style.
/// </summary>
internal string GetFooterCellTextInternal(INT rowIndex, INT colIndex)
{
    iGFooterCellData cellData = GetFooterCellData(rowIndex, colIndex);
    iGFooterCellStyle rowStyle = null;
    iGColData col = fColDatas[colIndex];

    return GetUniCellContentsInternal(iGGridSection.Footer, rowIndex, colIndex, cellData.Value, cellData.AuxValue, cellData.ImageIndex,
      cellData.Style, rowStyle, col.CellStyle).Text;
}

/// <summary>
/// Returns only the text; draw settings are resolved from the styles inside the contents call.
/// </summary>
internal string GetUniCellTextInternal(iGGridSection gridSection, INT rowIndex, INT colIndex, object cellDataValue, object cellDataAuxValue, INT cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    return GetUniCellContentsInternal(gridSection, rowIndex, colIndex, cellDataValue, cellDataAuxValue, cellDataImageIndex,
      cellStyle, rowStyle, colStyle).Text;
}

/// <summary>
/// Same as the overload above, but uses the draw settings the caller has already resolved.
/// </summary>
internal string GetUniCellTextInternal(iGGridSection gridSection, INT rowIndex, INT colIndex, object cellDataValue, object cellDataAuxValue, INT cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
  iGCellDrawType cellType, iGCellDrawTypeFlags cellTypeFlags, iGCellDrawFlags cellFlags, IiGDropDownControl dropDownControl)
{
    return GetUniCellContentsInternal(gridSection, rowIndex, colIndex, cellDataValue, cellDataAuxValue, cellDataImageIndex,
      cellStyle, rowStyle, colStyle, cellType, cellTypeFlags, cellFlags, dropDownControl).Text;
}

/// <summary>
/// Resolves draw type, type flags, draw flags and drop-down from the styles, then forwards to the
/// full overload, so both overloads produce the same result for the same styles.
/// </summary>
private iGCellContents GetUniCellContentsInternal(iGGridSection gridSection, INT rowIndex, INT colIndex, object cellDataValue, object cellDataAuxValue, INT cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    return GetUniCellContentsInternal(gridSection, rowIndex, colIndex, cellDataValue, cellDataAuxValue, cellDataImageIndex,
      cellStyle, rowStyle, colStyle,
      GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle),
      GetPropFromStyles_DrawTypeFlags(cellStyle, rowStyle, colStyle),
      GetPropFromStyles_DrawFlags(cellStyle, rowStyle, colStyle),
      GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle));
}

/// <summary>
/// Computes static contents first, lets the section's dynamic hook adjust them, then replaces a
/// null text with an empty string. A Check cell keeps its value text but does not draw it, has no
/// image, and derives its check state from the value and type flags. Any other type gets the text
/// and draw decision from GetCellTextNoDynamicInternal, the image index from the cell data, and
/// Indeterminate as the starting check state.
/// </summary>
private iGCellContents GetUniCellContentsInternal(iGGridSection gridSection, INT rowIndex, INT colIndex, object cellDataValue, object cellDataAuxValue, INT cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
  iGCellDrawType cellType, iGCellDrawTypeFlags cellTypeFlags, iGCellDrawFlags cellFlags, IiGDropDownControl dropDownControl)
{
    iGCellContents cc = new();

    if (cellType == iGCellDrawType.Check)
    {
        cc.DrawText = false;
        cc.Text = cellDataValue == null ? null : cellDataValue.ToString();
        cc.DrawImage = false;
        cc.ImageIndex = -1;
        cc.ImageList = null;
        cc.CheckState = GetCheckStateFromObjectValue(cellDataValue, cellTypeFlags);
    }
    else
    {
        cc.DrawText = GetCellTextNoDynamicInternal(gridSection, cellDataValue, cellDataAuxValue,
          cellStyle, rowStyle, colStyle, cellType, cellTypeFlags, cellFlags, dropDownControl, out cc.Text);
        cc.ImageIndex = cellDataImageIndex;
        cc.ImageList = GetUniCellImageList(gridSection, cellStyle, rowStyle, colStyle, cellType, dropDownControl);
        // Whether the image is drawn depends only on the DisplayImage flag; an image index of -1
        // or a null image list is not checked here.
        cc.DrawImage = (cellFlags & iGCellDrawFlags.DisplayImage) != 0;
        cc.CheckState = CheckState.Indeterminate;
    }

    switch (gridSection)
    {
        case iGGridSection.Cells:
            // The hook runs after the static values are filled in, so it receives them and any
            // change it makes wins; only body cells may change the check state.
            DoCellDynamicContents(rowIndex, colIndex, ref cc.Text, ref cc.ImageIndex, ref cc.CheckState);
            break;
        // Footer hooks can change text and image index but not check state; header and any other
        // section get no dynamic step.
        case iGGridSection.Footer:
            DoFooterCellDynamicContents(rowIndex, colIndex, ref cc.Text, ref cc.ImageIndex);
            break;
    }

    // Placed after the hooks so that a null coming from the value, from Check cells, or from a
    // hook all end up as an empty string.
    if (cc.Text == null)
        cc.Text = string.Empty;

    return cc;
}

/// <summary>
/// Resolves the draw type and drop-down from the styles, then forwards to the overload that chooses
/// the list.
/// </summary>
internal ImageList GetUniCellImageList(iGGridSection gridSection, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
{
    return GetUniCellImageList(gridSection, cellStyle, rowStyle, colStyle,
      GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle),
      GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle));
}

/// <summary>
/// Precedence is: the first style image list found on cell, row, then column; then the drop-down's
/// list if the cell can be edited with that drop-down; then the section's grid-wide list. The
/// column's list is read from its fImageList field, while the cell and row lists are read through
/// the ImageList property.
/// </summary>
internal ImageList GetUniCellImageList(iGGridSection gridSection, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, iGCellDrawType type, IiGDropDownControl dropDown)
{
    ImageList styleImageList;
    if (cellStyle == null || cellStyle.ImageList == null)
        if (rowStyle == null || rowStyle.ImageList == null)
            styleImageList = colStyle.fImageList;
        else
            styleImageList = rowStyle.ImageList;
    else
        styleImageList = cellStyle.ImageList;

    if (styleImageList != null)
        return styleImageList;

    // The drop-down's list is used only when CanEditCellWithDropDown accepts the type and
    // drop-down pair and the list itself is not null; otherwise the section list is used.
    if (CanEditCellWithDropDown(type, dropDown) && dropDown.ImageList != null)
        return dropDown.ImageList;

    // Sections other than Header, Cells and Footer leave this null, so no image list is returned
    // for them.
    ImageList sectionImageList = null;
    switch (gridSection)
    {
        case iGGridSection.Header:
            sectionImageList = fHeaderImageList;
            break;
        case iGGridSection.Cells:
            sectionImageList = fImageList;
            break;
        case iGGridSection.Footer:
            sectionImageList = fFooterImageList;
            break;
    }
    return sectionImageList;
}

/// <summary>
/// The return value depends only on the DisplayText flag; how the text is produced is decided
/// separately. The text is the aux value for qualifying combo cells, otherwise null for a null
/// value, ToString when no format string is resolved, or string.Format with the value as argument
/// 0. Example: format "{0:0.00}" and value 3.5 give "3.50" under a provider that uses '.' as the
/// decimal separator.
/// </summary>
internal BOOL GetCellTextNoDynamicInternal(iGGridSection gridSection, object cellDataValue, object cellDataAuxValue, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
  iGCellDrawType type, iGCellDrawTypeFlags typeFlags, iGCellDrawFlags flags, IiGDropDownControl dropDownControl, out string text)
{
    BOOL drawText = (flags & iGCellDrawFlags.DisplayText) == iGCellDrawFlags.DisplayText;

    // Only in the Cells section, for a cell editable with a non-null drop-down that has an aux
    // value, and only when ComboPreferValue is not set; setting that flag makes the cell show its
    // value instead.
    if (gridSection == iGGridSection.Cells && CanEditCellWithDropDown(type, dropDownControl) &&
      (typeFlags & iGCellDrawTypeFlags.ComboPreferValue) != iGCellDrawTypeFlags.ComboPreferValue &&
      dropDownControl != null && cellDataAuxValue != null)
    {
        text = cellDataAuxValue.ToString();
        return drawText;
    }

    if (cellDataValue == null)
    {
        text = null;
        return drawText;
    }

    string formatString = GetPropFromStyles_FormatString(cellStyle, rowStyle, colStyle);
    if (formatString == null)
    {
        text = cellDataValue.ToString();
        return drawText;
    }

    IFormatProvider formatProvider = GetPropFromStyles_FormatProvider(cellStyle, rowStyle, colStyle);
    text = string.Format(formatProvider, formatString, cellDataValue);
    return drawText;
}

/// <summary>
/// With a system background, a custom painter is used for the header only if it reports the Header
/// function, and for the combo button only if it reports ComboButton; each falls back to the header
/// paint style on its own. Without a system background both use the plain painter. Indent and
/// border are always queried from whichever header painter was chosen.
/// </summary>
private void GetHeaderDrawParams(BOOL drawSystemBackground, out IiGControlPaint headerControlPaint, out IiGControlPaint comboControlPaint, out iGIndent headerControlPaintIndent, out BOOL headerHasBorder, out BOOL comboRenderWithXPStyles)
{
    if (drawSystemBackground)
    {
        if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) != 0)
            headerControlPaint = fCustomControlPaint;
        else
            headerControlPaint = fHeaderControlPaintStyle.ControlPaint;

        if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ComboButton) != 0)
        {
            comboControlPaint = fCustomControlPaint;
            // A custom combo painter never renders with XP styles; only the paint-style fallback
            // takes its RenderWithXPStyles setting.
            comboRenderWithXPStyles = false;
        }
        else
        {
            comboControlPaint = fHeaderControlPaintStyle.ControlPaint;
            comboRenderWithXPStyles = fHeaderControlPaintStyle.RenderWithXPStyles;
        }
    }
    else
    {
        headerControlPaint = cControlPaintPlain;
        comboControlPaint = cControlPaintPlain;
        comboRenderWithXPStyles = false;
    }

    headerControlPaintIndent = headerControlPaint.GetHeaderIndent(RightToLeft == RightToLeft.Yes);
    headerHasBorder = headerControlPaint.HeaderHasBorder;
}

/// <summary>
/// Uses the same painter choice as the header, then measures content height from header row 0 with
/// the chosen painter's border setting.
/// </summary>
private void GetGroupBoxDrawParams(BOOL drawSystemBackground, out INT contentsWithIndentsHeight, out IiGControlPaint headerControlPaint, out IiGControlPaint comboControlPaint, out iGIndent headerControlPaintIndent, out BOOL headerHasBorder, out BOOL comboRenderWithXPStyles)
{
    GetHeaderDrawParams(drawSystemBackground, out headerControlPaint, out comboControlPaint, out headerControlPaintIndent, out headerHasBorder, out comboRenderWithXPStyles);
    contentsWithIndentsHeight = GetColHdrContentsHeight(0, headerHasBorder);
}

/// <summary>
/// Row height minus the horizontal grid-line width; for example height 20 and line width 1 give 19.
/// </summary>
private INT GetColHdrContentsHeight(INT headerRowIndex, BOOL headerHasBorder)
{
    return fHeaderRows[headerRowIndex].Height - GetHeaderHGridLineWidth(headerRowIndex, headerHasBorder);
}

/// <summary>
/// Returns 0 when there is no last group object, so callers need no null check.
/// </summary>
private INT GetGroupObjectColCount()
{
    if (fLastGroupObject != null)
        return fLastGroupObject.Count;
    return 0;
}

/// <summary>
/// One indent per grouped column; for example 3 columns with fLevelIndent 16 give 48.
/// </summary>
private INT GetGroupLevelsExtraWidth()
{
    return GetGroupObjectColCount() * fLevelIndent;
}

/// <summary>
/// Public drawing entry point: it validates the arguments, limits drawing to the given rectangle,
/// and sets the printer flag only for the duration of the call. The value passed on is the inverse
/// of adjustForPrinter, and right-to-left comes from the control's own RightToLeft setting.
/// </summary>
public void DrawGroupBox(Graphics g, int x, int y, int width, int height, Color lineColor, bool drawBackground, bool drawColHdrBackground, bool drawSystemBackground, bool plainSortInfo, bool drawComboButton, bool drawXButton, bool plainElemControls, bool adjustForPrinter)
{
    if (g == null)
        throw new ArgumentNullException("g");
    if (width < 0)
        throw new ArgumentOutOfRangeException("width", "Width cannot be negative");
    if (height < 0)
        throw new ArgumentOutOfRangeException("height", "Height cannot be negative");

    // The current clip is saved so it can be restored after the intersection below narrows drawing
    // to the group box rectangle.
    Region oldClip = g.Clip;
    g.IntersectClip(new Rectangle(x, y, width, height));
    // Set before the try block so the finally block always clears it; other drawing done later on
    // the grid never sees the printer adjustment, even if drawing throws.
    fAdjustDrawingForPrinter = adjustForPrinter;
    try
    {
        DrawGroupBoxInternal(g, x, y, width, height, lineColor, drawBackground, drawColHdrBackground, drawSystemBackground,
          plainSortInfo, drawComboButton, drawXButton, plainElemControls, !adjustForPrinter, RightToLeft == RightToLeft.Yes);
    }
    finally
    {
        fAdjustDrawingForPrinter = false;
        // Restores the caller's clip whether drawing succeeded or threw.
        g.Clip = oldClip;
        // After it has been assigned back to the Graphics, the saved Region object is no longer
        // needed and is disposed here.
        oldClip.Dispose();
    }
}
}
