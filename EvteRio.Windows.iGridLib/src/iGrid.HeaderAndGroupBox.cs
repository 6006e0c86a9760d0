using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EvteRio.Windows.iGridLib
{
  public partial class iGrid
  {
    // Constants

    internal const int cDefaultHScrollSmallChange = 10;

    // Private data

    private int fRowTextEndColFar;

    ///////////////////////////////////////////////////////////////////////////
    // Other data
    ///////////////////////////////////////////////////////////////////////////

    // components
    internal iGVScrollBar fVScrollBar;

#pragma warning disable 67
    /// <summary>
    /// Occurs when the grid needs to know a custom footer summary value.
    /// </summary>
    [Category("Summaries")]
    [Description("Occurs when the grid needs to know a custom footer summary value.")]
    public event iGCustomFooterSummaryEventHandler CustomFooterSummary;

    /// <summary>
    /// Occurs when footer summaries should be recalculated.
    /// </summary>
    [Category("Summaries")]
    [Description("Occurs when footer summaries should be recalculated.")]
    public event EventHandler FooterSummariesNeedUpdate;

    /// <summary>
    /// Occurs after the automatic summaries in the footer have been updated.
    /// </summary>
    [Category("Summaries")]
    [Description("Occurs after the automatic summaries in the footer have been updated.")]
    public event EventHandler FooterSummariesUpdated;
#pragma warning restore 67

    internal bool fAutoResizeCols;

    internal int fColCount;
    internal iGColPattern fDefaultCol;

    private int fVisibleColsWidth;

    ///////////////////////////////////////////////////////////////////////////
    // Fields for the group box
    ///////////////////////////////////////////////////////////////////////////

    // Complex properties
    private iGGroupBox fGroupBoxObject;

    // Simple properties
    internal bool fGroupBoxVisible;
    internal iGGroupBoxLayout fGroupBoxLayout;
    private int[] fGroupBoxColHdrWidths;

    ///////////////////////////////////////////////////////////////////////////
    // Fields for the header
    ///////////////////////////////////////////////////////////////////////////

    // Complex properties
    private iGHeader fHeader;

    // Simple properties
    private int[] fHeaderSpanMap;
    private iGHdrRowData[] fHeaderRows;
    /// <summary>
    /// fColHdrs and fHeaderSpanMap hold one entry per header cell in row-major order, index row *
    /// fColCount + colIndex. A span map entry is the flat index of the cell that owns the merged
    /// area the cell belongs to, and a cell that is not merged maps to itself.
    /// </summary>
    private iGColHdrData[] fColHdrs;

    ///////////////////////////////////////////////////////////////////////////
    // Fields for the row header
    ///////////////////////////////////////////////////////////////////////////

    private iGRowHeader fRowHeader;

    private iGSortObject fLastGroupObject;

    internal bool fRedraw;

    private int fRowTextStartColNear;

    ///////////////////////////////////////////////////////////////////////////
    // ADDITIONAL COLUMN OPTIONS
    ///////////////////////////////////////////////////////////////////////////
    internal iGColData[] fColDatas;

    // Fields which store the mapping between a column order and a column index
    internal int[] fColIdxFromOrd;

    internal int fGroupBoxColHdrSpace;

    ///////////////////////////////////////////////////////////////////////////
    // GROUP BOX DRAWING PARAMETERS
    ///////////////////////////////////////////////////////////////////////////

    private int fGroupBoxDrawPadding;
    private int fGroupBoxDrawColHdrDX;
    private int fGroupBoxDrawColHdrDY;
    private int fGroupBoxDrawHLineWidth;

    internal int fHeaderRowCount;
    private bool fHeaderVisible;

    private iGPenStyle fHeaderVGridLinesStyle;
    private iGPenStyle fHeaderHGridLinesStyle;

    internal Font fHeaderFont;
    internal iGAutoHeightEvents fHeaderAutoHeightEvents;

    protected virtual void OnCustomDrawFooterCellBackground(iGCustomDrawFooterCellEventArgs e)
    {
      CustomDrawFooterCellBackground?.Invoke(this, e);
    }

    protected virtual void OnCustomDrawFooterCellForeground(iGCustomDrawFooterCellEventArgs e)
    {
      CustomDrawFooterCellForeground?.Invoke(this, e);
    }

    protected virtual void OnCustomDrawFooterRowHdr(iGCustomDrawFooterRowHdrEventArgs e)
    {
      CustomDrawFooterRowHdr?.Invoke(this, e);
    }

    protected virtual void OnCustomDrawFooterCellGetWidth(iGCustomDrawFooterCellGetWidthEventArgs e)
    {
      CustomDrawFooterCellGetWidth?.Invoke(this, e);
    }

    protected virtual void OnCustomDrawFooterCellGetHeight(iGCustomDrawFooterCellGetHeightEventArgs e)
    {
      CustomDrawFooterCellGetHeight?.Invoke(this, e);
    }

    protected virtual void OnFooterCellDynamicContents(iGFooterCellDynamicContentsEventArgs e)
    {
      FooterCellDynamicContents?.Invoke(this, e);
    }

    protected virtual void OnFooterCellDynamicFormatting(iGFooterCellDynamicFormattingEventArgs e)
    {
      FooterCellDynamicFormatting?.Invoke(this, e);
    }

    protected virtual void OnFooterCellDynamicStringFormat(iGFooterCellDynamicStringFormatEventArgs e)
    {
      FooterCellDynamicStringFormat?.Invoke(this, e);
    }

    /// <summary>
    /// Raises the IncludeCellInFooterSummary event.
    /// </summary>
    protected virtual void OnIncludeCellInFooterSummary(iGIncludeCellInFooterSummaryEventArgs e)
    {
      IncludeCellInFooterSummary?.Invoke(this, e);
    }

    /// <summary>
    /// Raises the CustomFooterSummary event.
    /// </summary>
    protected virtual void OnCustomFooterSummary(iGCustomFooterSummaryEventArgs e)
    {
      CustomFooterSummary?.Invoke(this, e);
    }

    /// <summary>
    /// Raises the FooterSummariesNeedUpdate event.
    /// </summary>
    protected virtual void OnFooterSummariesNeedUpdate(EventArgs e)
    {
      FooterSummariesNeedUpdate?.Invoke(this, e);
    }

    /// <summary>
    /// Raises the FooterSummariesUpdated event.
    /// </summary>
    protected virtual void OnFooterSummariesUpdated(EventArgs e)
    {
      FooterSummariesUpdated?.Invoke(this, e);
    }
    #region GroupBox related stuff

    /// <summary>
    /// Gets iGGroupBox complex property.
    /// </summary>
    /// <remarks>
    /// The group box area can be visible on the top of column headers.
    /// See iGrid Areas for the proper use of this complex property.
    /// </remarks>
    [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("iGrid Areas")]
    [Description("The set of properties which allow you to set up the group box.")]
    public iGGroupBox GroupBox
    {
      get
      {
        // The group box object is created on first access.
        if (fGroupBoxObject == null)
          fGroupBoxObject = new iGGroupBox(this);
        return fGroupBoxObject;
      }
    }

    private void ResetGroupBox()
    {
      iGInternalInfrastructure.ResetComplexProperty(GroupBox);
    }

    private bool ShouldSerializeGroupBox()
    {
      return iGInternalInfrastructure.IsComplexPropertyModified(GroupBox);
    }

    internal void UpdateGroupBoxColHdrSizes()
    {
      // Header contents changed, so the group box widths and the header height may both need to be
      // recomputed.
      ReAdjustGroupBoxColHdrWidthsWhenRequired();
      AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnContentsChange, true);
    }

    internal void ReAdjustGroupBoxColHdrWidthsWhenRequired()
    {
      // Clearing the cache makes the next AdjustGroupBoxColHdrWidths call measure the widths
      // again.
      fGroupBoxColHdrWidths = null;
    }

    private void AdjustGroupBoxColHdrWidths(Graphics g, bool drawSystemBackground)
    {
      if (fLastGroupObject == null)
        return;

      // The cached widths are reused until ReAdjustGroupBoxColHdrWidthsWhenRequired clears them.
      // Each entry corresponds to one grouped column, in grouping order.
      if (fGroupBoxColHdrWidths != null)
        return;

      int grpCols = GetGroupObjectColCount();
      fGroupBoxColHdrWidths = new int[grpCols];
      iGSortData[] columnGroups = iGSortObject.GetData(fLastGroupObject);

      // Retrieve necessary drawing data
      int drawWidth;
      IiGControlPaint paintWithThemes, paintWithoutThemes;
      iGIndent gbIndent;
      bool isGridHorizontal, useEmbossedLook;
      GetGroupBoxDrawParams(drawSystemBackground, out drawWidth, out paintWithThemes, out paintWithoutThemes, out gbIndent, out useEmbossedLook, out isGridHorizontal);

      for (int cn = 0; cn < grpCols; cn++)
      {
        int ci = columnGroups[cn].ColIndex;

        iGColData colData = fColDatas[ci];
        iGColHdrData hdrData = fColHdrs[ci];

        Font f = GetUniCellFont(iGGridSection.Header, 0, ci, hdrData.Style,
                                        null, colData.ColHdrStyle,
                                        iGControlState.Normal, false, false, false, false);
        // The extent available for contents is drawWidth less the top and bottom indents. This is
        // the same drawWidth that GetGroupBoxColHdrHeight uses as the header height.
        int textWidth = drawWidth - gbIndent.fTop - gbIndent.fBottom;
        int txtWidth = GetUniCellContentsWithIndentsWidth(iGGridSection.Header, g, f,
                textWidth, hdrData.Value, null,
                hdrData.ImageIndex, 0, ci,
                hdrData.Style, null,
                colData.ColHdrStyle, paintWithThemes,
                0, true, true);

        // Add the column indents of column header cells
        // that belong to this grid object
        txtWidth += gbIndent.fLeft + gbIndent.fRight;

        // This matches the extra 2 pixels that GetGroupBoxColHdrHeight adds for the non-embossed
        // border, so widths and height agree.
        if (!useEmbossedLook)
          txtWidth += 2; // The border adds 2 cell pixel

        fGroupBoxColHdrWidths[cn] = txtWidth;
      }
    }

    private int GetGroupBoxColHdrHeight()
    {
      int drawWidth;
      IiGControlPaint paintWithThemes, paintWithoutThemes;
      iGIndent gbIndent;
      bool isGridHorizontal, useEmbossedLook;
      GetGroupBoxDrawParams(true, out drawWidth, out paintWithThemes, out paintWithoutThemes, out gbIndent, out useEmbossedLook, out isGridHorizontal);

      int height = drawWidth;

      if (!useEmbossedLook)
        height += 2; // The border adds 2 cell pixel

      return height;
    }

    internal int GetGroupBoxHeight()
    {
      // The group box takes no height unless both it and the header are shown.
      if (!fGroupBoxVisible || !fHeaderVisible)
        return 0;

      // Leave space for the padding around the headers
      int headerHeight = GetGroupBoxColHdrHeight() + 2 * fGroupBoxDrawPadding;

      int groupCols = GetGroupObjectColCount();

      // In stair mode the height of the last column header may not be added.
      // This is assured by the minus 1.
      if (groupCols > 0 && fGroupBoxLayout == iGGroupBoxLayout.Steps)
        headerHeight += fGroupBoxDrawColHdrDY * (groupCols - 1);

      iGPenStyleParams bp = GetGridLineStyleParams(fHeaderHGridLinesStyle, null, Color.Empty);

      if (bp.Visible)
        headerHeight += fHeaderHGridLinesStyle.Width;

      return headerHeight;
    }

    // Area where the group box is drawn
    private Rectangle GetGroupBoxBounds(bool rightToLeft)
    {
      if (!fGroupBoxVisible)
        return Rectangle.Empty;

      int bw = GetEffectiveBorderWidth();
      int vSBW = GetVScrollBarWidth();

      int x;
      // In right-to-left layout the vertical scroll bar width is reserved on the left, otherwise
      // on the right.
      if (rightToLeft)
        x = bw + vSBW;
      else
        x = bw;

      return new Rectangle(x, bw, Width - 2 * bw - vSBW, GetGroupBoxHeight());
    }

    internal void UpdateGroupBoxDrawParams()
    {
      // All group box spacing is derived from fGroupBoxColHdrSpace. Example: a space of 4 gives
      // padding 4, DX 4, DY 6 and a line width of 14. The cast truncates, so a space of 5 gives DY
      // 7.
      fGroupBoxDrawPadding = fGroupBoxColHdrSpace;
      fGroupBoxDrawColHdrDX = fGroupBoxColHdrSpace;
      fGroupBoxDrawColHdrDY = (int) (fGroupBoxColHdrSpace * 1.5);
      fGroupBoxDrawHLineWidth = fGroupBoxColHdrSpace + cDefaultHScrollSmallChange;
    }
    #endregion

    #region Header related stuff
    /// <summary>
    /// Gets iGHeader complex property.
    /// </summary>
    /// <remarks>
    /// The header area can be visible just below the group box (if that is
    /// visible) and just to the right of the row header (if that is visible).
    /// See iGrid Areas for the proper use of this complex property.
    /// </remarks>
    [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("iGrid Areas")]
    [Description("The set of properties which allow you to set up the header.")]
    public iGHeader Header
    {
      get { return fHeader; }
    }

    // Used for serializing and resetting complex properties

    private bool ShouldSerializeHeader()
    {
      return iGInternalInfrastructure.IsComplexPropertyModified(Header);
    }

    private void ResetHeader()
    {
      iGInternalInfrastructure.ResetComplexProperty(Header);
    }
    // Simple properties related methods

    internal int HeaderVisibleRowsTotalHeight
    {
      get
      {
        int fRowTotalHeight = 0;

        for (int ri = 0; ri < fHeaderRowCount; ri++)
        {
          if (fHeaderRows[ri].Visible)
            fRowTotalHeight += fHeaderRows[ri].Height;
        }

        return fRowTotalHeight;
      }
      set
      {
        if (value <= 0)
          throw new ArgumentOutOfRangeException("value", "Value cannot be less than or equal to zero");

        int oldValue = HeaderVisibleRowsTotalHeight;

        if (value == oldValue)
          return;

        int visHdrRows = 0;

        for (int ri = 0; ri < fHeaderRowCount; ri++)
        {
          if (fHeaderRows[ri].Visible)
            visHdrRows++;
        }

        // Prevent division by zero exception
        if (visHdrRows == 0)
          return;

        // The difference is spread evenly over the visible rows, and the remainder goes to the
        // first visible row, so the total comes out exactly equal to value. Example: 3 visible
        // rows, 38 to 40 gives 0 per row and +2 to the first row. Division truncates toward zero,
        // so shrinking by 7 gives -2 per row and -1 extra to the first row.
        int rowHeightDiff = (value - oldValue) / visHdrRows;

        fHeaderRows[GetHeaderFirstVisibleRowIndex()].Height += (value - oldValue) % visHdrRows;

        for (int ri = 0; ri < fHeaderRowCount; ri++)
        {
          if (fHeaderRows[ri].Visible)
            fHeaderRows[ri].Height += rowHeightDiff;
        }

        InvalidateGridAndAdjustScrollBarsIfRedraw();
      }
    }

    internal bool HeaderVisible
    {
      get { return fHeaderVisible; }
      set
      {
        if (fHeaderVisible == value)
          return;

        fHeaderVisible = value;

        // Make sure we have up-to-date auto resized columns
        if (fAutoResizeCols)
          DoAutoResizeCols(0, 0, false, value, false);

        InvalidateGridAndAdjustScrollBarsIfRedraw();
      }
    }

    internal iGPenStyle HeaderVGridLinesStyle
    {
      get { return fHeaderVGridLinesStyle; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();

        if (Equals(fHeaderVGridLinesStyle, value))
          return;

        fHeaderVGridLinesStyle = value;

        if (fRedraw)
          Invalidate();
      }
    }

    internal iGPenStyle HeaderHGridLinesStyle
    {
      get { return fHeaderHGridLinesStyle; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();

        if (Equals(fHeaderHGridLinesStyle, value))
          return;

        fHeaderHGridLinesStyle = value;

        if (fRedraw)
          Invalidate();
      }
    }

    private Rectangle GetColumnHeadersAreaBoundsNoRowHdr(bool rightToLeft)
    {
      // can be the beginning of the header area
      Rectangle columnHeadersBounds = GetColumnHeadersAreaBounds_NoRightToLeft();

      // Cut out the row header if that is to the left
      int rowHdrRightEdge = GetRowHeaderAreaLeft_NoRighToLeft() + fRowHeader.EffectiveWidth();
      columnHeadersBounds.Width -= rowHdrRightEdge - columnHeadersBounds.Left;
      columnHeadersBounds.X = rowHdrRightEdge;

      // Change if rightToLeft has been set to true
      if (rightToLeft)
        columnHeadersBounds.X = Width - columnHeadersBounds.X - columnHeadersBounds.Width;

      return columnHeadersBounds;
    }

    private Rectangle GetColumnHeadersAreaBounds_NoRightToLeft()
    {
      // can be the beginning of the header area
      int bw = GetEffectiveBorderWidth();
      int x = GetRowHeaderAreaLeft_NoRighToLeft();
      int y = GetColumnHeaderAreaTopEdge();
      int width = Width - bw - x;
      // The height is clipped so the area never reaches past the bottom border.
      int height = Math.Min(HeaderVisibleRowsTotalHeight, Height - bw - y);

      return new Rectangle(x, y, width, height);
    }

    /////////

    private int GetHeaderAreaTop()
    {
      return GetEffectiveBorderWidth();
    }

    private int GetColumnHeaderAreaTopEdge()
    {
      return GetHeaderAreaTop() + GetGroupBoxHeight();
    }

    internal int GetHeaderAreaHeight()
    {
      if (fHeaderVisible)
        return HeaderVisibleRowsTotalHeight + GetGroupBoxHeight();

      return 0;
    }

    // Area where the header is drawn (if visible)
    internal Rectangle GetHeaderAreaBounds()
    {
      int h = GetHeaderAreaHeight();
      int bw = GetEffectiveBorderWidth();
      int x = bw;
      int w = Width - 2 * bw;

      if (fVScrollBar.Visible)
      {
	w -= fVScrollBar.Width;

	// Adjust for RightToLeft
	if (RightToLeft == RightToLeft.Yes)
	  x += fVScrollBar.Width;
      }

      // The width of the area is limited because some width has to be saved for the row scroll bar
      return new Rectangle(x, bw, w, h);
    }

    // Empty cell area which exists when both row header and header are visible, to the side of the visible columns
    private Rectangle GetHeaderExtraCellBounds(bool rightToLeft)
    {
      int bw = GetEffectiveBorderWidth();
      int rowHdrW = fRowHeader.EffectiveWidth();
      int vSBW = GetVScrollBarWidth();
      int h = GetHeaderAreaHeight();
      int gbHeight = GetGroupBoxHeight();

      // Change if rightToLeft is set to true
      if (rightToLeft)
        return new Rectangle(vSBW + bw, bw + gbHeight, Width - 2 * bw - rowHdrW - vSBW - fVisibleColsWidth, h - gbHeight);

      // This covers whatever width is left after the row header, the visible columns and the
      // scroll bar, starting below the group box. The width can be zero or negative when the
      // columns fill the control.
      return new Rectangle(bw + rowHdrW + fVisibleColsWidth, bw + gbHeight, Width - 2 * bw - rowHdrW - vSBW - fVisibleColsWidth, h - gbHeight);
    }

    internal void CheckColHdrIndexes(int rowIndex, int colIndex)
    {
      CheckHeaderRowIndex(rowIndex);
      CheckColIndex(colIndex);
    }

    internal void CheckHeaderRowIndex(int rowIndex)
    {
      if (rowIndex >= fHeaderRowCount || rowIndex < 0)
        throw new ArgumentOutOfRangeException();
    }

    private void CheckHeaderRowIndexAndCount(int rowIndex, int rowCount)
    {
      if (rowIndex < 0 || rowCount <= 0)
        throw new ArgumentOutOfRangeException();

      // rowIndex + rowCount must not exceed the row count.
      if (rowIndex + rowCount > fHeaderRowCount)
        throw new ArgumentException("Invalid row index or count");
    }

    private int GetHeaderFirstVisibleRowIndex()
    {
      int firstIndex = -1;

      for (int i = 0; i < fHeaderRowCount; i++)
      {
        if (fHeaderRows[i].Visible)
        {
          firstIndex = i;
          break;
        }
      }

      // This returns -1 when no header row is visible.
      return firstIndex;
    }

    private int GetHeaderLastVisibleRowIndex()
    {
      int lastIndex = -1;

      for (int i = fHeaderRowCount - 1; i >= 0; i--)
      {
        if (fHeaderRows[i].Visible)
        {
          lastIndex = i;
          break;
        }
      }

      return lastIndex;
    }

    private bool ShallHeaderAutoHeightOnEvent(iGAutoHeightEvents @event)
    {
      // The events are flags, so any overlap with the configured events triggers auto height.
      return (fHeaderAutoHeightEvents & @event) != 0;
    }

    internal void AutoHeightHeaderOnEvent(iGAutoHeightEvents @event, bool adjustScrollBarsIfRedraw)
    {
      if (ShallHeaderAutoHeightOnEvent(@event))
      {
        if (fRedraw)
        {
          // When redraw is off, the resize is not done now; the flag records that the header still
          // needs auto height.
          AutoHeightHeader(adjustScrollBarsIfRedraw);
        }
        else
        {
          fAutoHeightHeaderWhenSetRedrawToTrue = true;
        }
      }
    }

    internal int GetColIndexOfMergedColHdrs(int rowIndex, int colOrder)
    {
      // The span entry is a flat index, so the remainder gives the owner's column. Example:
      // fColCount = 5, entry 6 means column 1 of row 1.
      return fHeaderSpanMap[rowIndex * fColCount + fColIdxFromOrd[colOrder]] % fColCount;
    }

    private bool fAutoHeightHeaderWhenSetRedrawToTrue;

    internal Font GetHeaderFont()
    {
      if (fHeaderFont is not null)
        return fHeaderFont;

      return Font;
    }

    internal void InvalidateHeaderIfRedraw()
    {
      if (fRedraw)
        Invalidate(GetHeaderAreaBounds(), false);
    }

    /***** Header Row Management Methods  *****/

    // Note: Rows and Columns are indexed from 0.

    internal void SetHeaderRowCount(int newRowCount)
    {
      if (fHeaderRowCount == newRowCount)
        return;

      if (newRowCount > fHeaderRowCount)
      {
        AddHeaderRows(newRowCount - fHeaderRowCount);
      }
      else
      {
        // Shrinking trims trailing rows. Because the layout is row-major, cutting the arrays to
        // newRowCount * fColCount keeps exactly the remaining rows.
        Array.Resize(ref fHeaderRows, newRowCount);

        int newCellCount = newRowCount * fColCount;

        Array.Resize(ref fColHdrs, newCellCount);
        Array.Resize(ref fHeaderSpanMap, newCellCount);

        fHeaderRowCount = newRowCount;

        InvalidateGridAndAdjustScrollBarsIfRedraw();
      }
    }

    internal void CreateHeaderData()
    {
      // We always have at least one row in the header, in which the column titles are displayed
      fHeaderRowCount = 1;
      int fColHdrCellCount = fColCount * fHeaderRowCount;

      fHeaderRows = new iGHdrRowData[fHeaderRowCount];
      fHeaderSpanMap = new int[fColHdrCellCount];
      fColHdrs = new iGColHdrData[fColHdrCellCount];

      for (int ri = 0; ri < fHeaderRowCount; ri++)
        fHeaderRows[ri] = new iGHdrRowData(19, true);

      for (int i = 0; i < fColHdrCellCount; i++)
      {
        fHeaderSpanMap[i] = i;
        fColHdrs[i] = new iGColHdrData(null, -1); // null means that no custom value has been supplied by the column definition
      }
    }

    /// <summary>
    /// Adds the specified number of header rows to the grid.
    /// </summary>
    /// <param name="count">Number of rows to add.</param>
    /// <returns>The index of the first row added.</returns>
    /// <remarks>
    /// A default header row pattern will be used for the new rows. The cells added
    /// get the column header data of the default column, and the span map is extended
    /// for them.
    ///
    /// To add rows using a different <see cref="iGHdrRowPattern">header row pattern</see> use the
    /// method AddHeaderRows(count, headerRowPattern).
    /// </remarks>
    internal int AddHeaderRows(int count)
    {
      return AddHeaderRows(count, new iGHdrRowPattern());
    }
    /// <summary>
    /// Adds the specified number of header rows to the grid using the specified headerRowPattern.
    /// </summary>
    /// <param name="count">Number of rows to add.</param>
    /// <param name="headerRowPattern"><see cref="iGHdrRowPattern">Header rows pattern</see></param>
    /// <returns>The index of the first row added.</returns>
    /// <remarks>
    /// The specified header rows pattern will be used for the new rows.
    /// </remarks>
    internal int AddHeaderRows(int count, iGHdrRowPattern headerRowPattern)
    {
      if (headerRowPattern == null)
        throw new ArgumentNullException();
      // Adding rows only appends to the row-major arrays, so existing flat indexes and span
      // entries stay valid and are copied unchanged. The new cells own themselves.
      fHeaderRowCount += count;
      int newColHdrCellCount = fColCount * fHeaderRowCount;

      // Add header rows
      iGHdrRowData[] hdrRows = new iGHdrRowData[fHeaderRowCount];

      Array.Copy(fHeaderRows, 0, hdrRows, 0, fHeaderRowCount - count);

      for (int i = fHeaderRowCount - count; i < fHeaderRowCount; i++)
        hdrRows[i] = headerRowPattern.fData;

      fHeaderRows = hdrRows;

      // Add header cells
      iGColHdrData[] colHdrItems = new iGColHdrData[newColHdrCellCount];
      int[] spanMap = new int[newColHdrCellCount];

      Array.Copy(fColHdrs, 0, colHdrItems, 0, newColHdrCellCount - count * fColCount);
      Array.Copy(fHeaderSpanMap, 0, spanMap, 0, newColHdrCellCount - count * fColCount);

      for (int i = newColHdrCellCount - count * fColCount; i < newColHdrCellCount; i++)
      {
        colHdrItems[i] = fDefaultCol.ColHdr;
        spanMap[i] = i;
      }

      fHeaderSpanMap = spanMap;
      fColHdrs = colHdrItems;

      InvalidateGridAndAdjustScrollBarsIfRedraw();

      // This returns the index of the first added row.
      return fHeaderRowCount - count;
    }

    /// <summary>
    /// Removes the specified number of row headers.
    /// </summary>
    /// <param name="rowIndex">Index of first header row to remove.</param>
    /// <param name="count">Number of header rows to remove.</param>
    /// <exception cref="ArgumentOutOfRangeException">If <i>count</i> is less than 0.</exception>
    /// <exception cref="ArgumentOutOfRangeException">If <i>rowIndex</i> is less than 1 or greater than the highest index of existing header rows.</exception>
    /// <remarks>
    /// Will update the mapping of cells affected by the remove, remove the header cell values,
    /// adjust scrollbars when needed, and redraw the grid if Redraw property is true.
    /// </remarks>
    internal void RemoveHeaderRowRange(int rowIndex, int count)
    {
      CheckHeaderRowIndex(rowIndex);

      if (count == 0)
        return;

      if (count < 0)
        throw new ArgumentOutOfRangeException();

      // Row 0 always stays, because it is the row that shows the column titles.
      if (rowIndex < 1)
        throw new ArgumentOutOfRangeException();

      int newRowCount = fHeaderRowCount - count;

      iGHdrRowData[] hdrRows = new iGHdrRowData[newRowCount];

      Array.Copy(fHeaderRows, hdrRows, rowIndex);

      for (int i = 0; i < fHeaderRowCount - rowIndex - count; i++)
        hdrRows[rowIndex + i] = fHeaderRows[rowIndex + i + count];

      fHeaderRows = hdrRows;

      // Collaps the header rows
      // Ensure that cell data does not have indexes pointing to data behind the collapsed headers

      int newColHdrCellCount = newRowCount * fColCount;

      iGColHdrData[] colHdrItems = new iGColHdrData[newColHdrCellCount];

      Array.Copy(fColHdrs, colHdrItems, rowIndex * fColCount);

      for (int i = 0; i < fHeaderRowCount - rowIndex - count; i++)
      {
        for (int ci = 0; ci < fColCount; ci++)
          colHdrItems[(rowIndex + i) * fColCount + ci] = fColHdrs[((rowIndex + i + count) * fColCount) + ci];
      }

      fColHdrs = colHdrItems;

      int[] spanMap = new int[newColHdrCellCount];
      Array.Copy(fHeaderSpanMap, spanMap, rowIndex * fColCount);

      int cIndexToAfter = (rowIndex + count) * fColCount;

      for (int i = 0; i < fHeaderRowCount - rowIndex - count; i++)
      {
        for (int ci = 0; ci < fColCount; ci++)
        {
          int cIndex = fHeaderSpanMap[(rowIndex + i + count) * fColCount + ci];
          // Span entries pointing at or past the removed block move up by the removed cell count.
          // Example: fColCount = 4, removing row 1 with count 1 gives cIndexToAfter = 8, so entry
          // 9 becomes 5.
          if (cIndex >= cIndexToAfter)
            cIndex -= count * fColCount;
          spanMap[(rowIndex + i) * fColCount + ci] = cIndex;
        }
      }

      fHeaderSpanMap = spanMap;

      fHeaderRowCount = newRowCount;

      // Scroll bars are not adjusted here because the next call invalidates and adjusts them once.
      AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnRemoveRow, false);
      InvalidateGridAndAdjustScrollBarsIfRedraw();
    }

    internal bool SetHeaderRowHeight(int rowIndex, int value, bool adjustScrollBarsIfRedraw)
    {
      CheckHeaderRowIndex(rowIndex);
      CheckRowHeight(value);

      if (fHeaderRows[rowIndex].Height == value)
        return false;

      fHeaderRows[rowIndex].Height = value;

      if (fAutoResizeCols)
        DoAutoResizeCols(0, 0, false, false, false);

      InvalidateGridAndAdjustScrollBarsIfRedraw(adjustScrollBarsIfRedraw);

      return true;
    }

    internal void SetHeaderRowVisible(int rowIndex, bool value)
    {
      CheckHeaderRowIndex(rowIndex);

      if (fHeaderRows[rowIndex].Visible == value)
        return;

      fHeaderRows[rowIndex].Visible = value;

      if (fAutoResizeCols)
        DoAutoResizeCols(0, 0, false, false, false);

      InvalidateGridAndAdjustScrollBarsIfRedraw();
    }

    internal void SetHeaderRow(int rowIndex, iGHdrRowData value)
    {
      CheckHeaderRowIndex(rowIndex);
      CheckRowHeight(value.Height);

      iGHdrRowData oldValue = fHeaderRows[rowIndex];
      fHeaderRows[rowIndex] = value;

      // Scroll bars are adjusted only when the height or visibility changed, because only those
      // move the layout.
      InvalidateGridAndAdjustScrollBarsIfRedraw(oldValue.Height != value.Height || oldValue.Visible != value.Visible);
    }

    internal void SetHeaderRowDirect(int rowIndex, iGHdrRowData value)
    {
      // This neither checks the index nor invalidates or adjusts scroll bars.
      fHeaderRows[rowIndex] = value;
    }

    internal iGHdrRowData GetHeaderRow(int rowIndex)
    {
      CheckHeaderRowIndex(rowIndex);
      return fHeaderRows[rowIndex];
    }

    /***** Header Cell Management Method  *****/
    internal void SetColHdrValueAndInvalidateGrid(int rowIndex, int colIndex, object value)
    {
      CheckColHdrIndexes(rowIndex, colIndex);

      fColHdrs[rowIndex * fColCount + colIndex].Value = value;
      // A caption change can alter the width of its group box header, so the cached widths are
      // reset.
      UpdateGroupBoxColHdrSizes();

      if (fRedraw)
        Invalidate();
    }

    internal void SetColHdrAuxValueAndInvalidateGrid(int rowIndex, int colIndex, object value)
    {
      CheckColHdrIndexes(rowIndex, colIndex);
      // AuxValue does not feed the group box measurement, so the cached sizes are kept.
      fColHdrs[rowIndex * fColCount + colIndex].AuxValue = value;

      if (fRedraw)
        Invalidate();
    }

    internal void SetColHdrStyle(int rowIndex, int colIndex, iGColHdrStyle value)
    {
      CheckColHdrIndexes(rowIndex, colIndex);
      // Only the style is stored; nothing is invalidated or remeasured here.
      fColHdrs[rowIndex * fColCount + colIndex].Style = value;
    }

    internal void SetColHdrImageIndexAndInvalidateGrid(int rowIndex, int colIndex, int imageIndex)
    {
      CheckColHdrIndexes(rowIndex, colIndex);
      fColHdrs[rowIndex * fColCount + colIndex].ImageIndex = imageIndex;
      UpdateGroupBoxColHdrSizes();

      if (fRedraw)
        Invalidate();
    }

    internal void SetColHdrDataAndInvalidateGrid( int rowIndex, int colIndex, iGColHdrData colHdrData )
    {
      CheckColHdrIndexes( rowIndex, colIndex );
      fColHdrs[ rowIndex * fColCount + colIndex ] = colHdrData;

      // Expand cells
      Span__PropertySpanColsSet(iGGridSection.Header, rowIndex, colIndex, colHdrData.SpanCols);
      Span__PropertySpanRowsSet(iGGridSection.Header, rowIndex, colIndex, colHdrData.SpanRows);

      UpdateGroupBoxColHdrSizes();

      if ( fRedraw )
        Invalidate();
    }

    internal iGColHdrData GetColHdrData(int rowIndex, int colIndex)
    {
      CheckColHdrIndexes( rowIndex, colIndex );
      return GetColHdrDataInternal(rowIndex, colIndex);
    }

    internal iGColHdrData GetColHdrDataInternal(int rowIndex, int colIndex)
    {
      // There is no bounds check; callers must pass a valid row and column.
      return fColHdrs[rowIndex * fColCount + colIndex];
    }

    private void HeaderOnColAdded(iGColHdrData[] cells, int colBefore, int count)
    {
      iGColHdrData defaultHeaderCell = new(null, -1);

      int colHdrCellCount = fColCount * fHeaderRowCount;

      int[] spanMap = new int[colHdrCellCount];
      iGColHdrData[] content = new iGColHdrData[colHdrCellCount];

      // Old column count
      int oc = fColCount - count;

      int dst = 0;
      int src = 0;

      // Ordinal to index diff
      int odi = oc - colBefore;

      for (int ri = 0; ri < fHeaderRowCount; ri++)
      {
        for (int ci = 0; ci < fColCount; ci++)
        {
          //
          // If the first time to add a range of columns or a new column
          //
          if (fHeaderSpanMap == null || (ci >= colBefore && ci < colBefore + count))
          {
            spanMap[dst] = dst;

            if (cells != null)
              content[dst] = cells[ci - colBefore];
            else
              content[dst] = defaultHeaderCell;
          }
          else
          {
            int si = fHeaderSpanMap[src];
            // Remaps an old flat index to the wider row-major layout; fColCount already includes
            // the added columns, so oc is the old width. (si + odi) / oc equals the old row plus 1
            // when the owning column is at or after colBefore, so each row gains count and later
            // columns gain count more. Example: oc = 3, colBefore = 1, count = 2, old index 4 (row
            // 1, column 1) gives (4 + 2) / 3 = 2, so 4 + 4 = 8, which is row 1, column 3 in width
            // 5.
            si += ((si + odi) / oc) * count;

            spanMap[dst] = si;
            content[dst] = fColHdrs[src];

            src++;
          }

          dst++;
        }
      }

      fHeaderSpanMap = spanMap;
      fColHdrs = content;
    }

    private void HeaderOnColRemoved(int colIndex, int count)
    {
      int newColHdrCellCount = fColCount * fHeaderRowCount;

      int[] spanMap = new int[newColHdrCellCount];
      iGColHdrData[] colHdrCellData = new iGColHdrData[newColHdrCellCount];
      int toIndex = colIndex + count;
      // fColCount has already been reduced, so oc_c is the old width that fHeaderSpanMap and
      // fColHdrs are still laid out with.
      int oc_c = fColCount + count;
      int dst = 0;
      int src = 0;

      if (fColCount > 0)
      {
        for (int ri = 0; ri < fHeaderRowCount; ri++)
        {
          // The loop runs one step past the last column so that the skip over the removed columns
          // also happens when they are the trailing ones; the break then stops before reading a
          // cell. Without it, src would drift by count for every later row.
          for (int ci = 0; ci <= fColCount; ci++)
          {
            if (ci == colIndex)
              src += count;

            if (ci >= fColCount)
              break;

            int mo = fHeaderSpanMap[src];
            int i = mo % oc_c;
            // The old span owner sits in a removed column. The owner is moved to colIndex, which
            // is the first column after the removed range in the new layout. That cell takes its
            // data from the old owner, so a merged caption survives the removal.
            if (i >= colIndex && i < toIndex)
            {
              if (ci == colIndex)
              {
                // Save the cell data the span is coming from
                colHdrCellData[dst] = fColHdrs[mo];
              }

              mo -= i - colIndex;
            }
            else
            {
              colHdrCellData[dst] = fColHdrs[src];

              if (i >= toIndex)
                mo -= count;
            }

            // Substract number of col indexes when previous span ends after
            // column index in removal range
            mo -= (mo / oc_c) * count;

            spanMap[dst] = mo;
            dst++;
            src++;
          }
        }
      }

      fHeaderSpanMap = spanMap;
      fColHdrs = colHdrCellData;
    }

    private bool ColRangeContainsNonMoveableCols(int colOrder, int colCount)
    {
      // The arguments are column orders mapped to indexes; a count of 0 returns false.
      for (int ci = colOrder + colCount - 1; ci >= colOrder; ci--)
      {
        if (!fColDatas[fColIdxFromOrd[ci]].AllowMoving)
          return true;
      }

      return false;
    }

    private bool ColRangeContainsNonGroupableCols(int colOrder, int colCount)
    {
      for (int ci = colOrder + colCount - 1; ci >= colOrder; ci--)
      {
        if (!fColDatas[fColIdxFromOrd[ci]].AllowGrouping)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Determines whether column contains row text.
    /// </summary>
    /// <param name="colIndex">Column index for which to determine if it contains the row text.</param>
    /// <returns>True if column contains the row text; otherwise false.</returns>
    internal bool ColContainsRowText(int colIndex)
    {
      bool contains = false;

      if (IsRowTextDisplayed())
      {

        int colOrder = GetColOrder(colIndex);
        // A start of 1 removes the lower bound, so order 0 is included too. An end of 0 removes
        // the upper bound. Otherwise the column order must be at least fRowTextStartColNear, and
        // must be below fColCount - fRowTextEndColFar, so fRowTextEndColFar counts the columns
        // left out at the far side. Example: fColCount = 10 and end 2 allow orders up to 7.
        bool startVisCols = fRowTextStartColNear == 1; // near cols
        bool endVisCols = fRowTextEndColFar == 0; // far cols

        if (startVisCols && endVisCols)
        {

          contains = true;

        }
        else if (startVisCols)
        {

          contains = colOrder < fColCount - fRowTextEndColFar;

        }
        else if (endVisCols)
        {

          contains = fRowTextStartColNear <= colOrder;

        }
        else
        {

          contains = fRowTextStartColNear <= colOrder
                      && colOrder < fColCount - fRowTextEndColFar;
        }

      }

      return contains;

    }
    #endregion

  }
}
