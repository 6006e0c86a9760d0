/*
 * Computes the hierarchy level indent and the group-row layout values, and paints scroll bars, the
 * corner size box and action glyphs. CalcLevelIndent picks the override or the automatic indent,
 * and UpdateLevelIndentVars shifts the cached visible column width by the change. At full opacity
 * DrawScrollBars only paints the size box. At lower opacity it renders each visible bar and the
 * size box into an off-screen GDI bitmap through DrawTransparent. That bitmap is then blended onto
 * the grid using a color matrix whose alpha scale is the opacity.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


namespace EvteRio.Windows.iGridLib
{
  /// <summary>Represents the iGrid grid control. Allows you to display and edit tabular data.</summary>
  public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
  {
    /// <summary>
    /// Builds a 5x5 identity color matrix, except that the alpha entry (row 3, column 3) is set to
    /// the given value, so each pixel's alpha is multiplied by it; 0.5 halves every alpha.
    /// </summary>
    private static ImageAttributes GetImageAttributes(float transparency)
    {
      const int matrixSize = 5;
      float[][] colorMatrixElements = new float[matrixSize][];
      for (int i = 0; i < matrixSize; i++)
      {
        colorMatrixElements[i] = new float[matrixSize];
        if (i == 3)
        {
          colorMatrixElements[i][i] = transparency;
        }
        else
        {
          colorMatrixElements[i][i] = 1.0f;
        }
      }
      ImageAttributes imageAttributes = new ImageAttributes();
      ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);
      imageAttributes.SetColorMatrix(colorMatrix);
      return imageAttributes;
    }

    private void CalcLevelIndent()
    {
      if (fLevelIndentOverride.HasValue)
      {
        fLevelIndent = fLevelIndentOverride.Value;
      }
      else
      {
        fLevelIndent = LevelIndentAutoValue;
      }
    }

    /// <summary>
    /// Must run while fLevelIndent still holds its old value, so the delta is right. For example,
    /// an indent change from 16 to 20 with 3 group object columns adds 12 to fVisibleColsWidth.
    /// </summary>
    private void UpdateLevelIndentVars()
    {
      int prevLevelIndent = fLevelIndent;
      CalcLevelIndent();
      fVisibleColsWidth += (fLevelIndent - prevLevelIndent) * GetGroupObjectColCount();
    }

    /// <summary>
    /// Looks only at the first visible row after rowIndex and reports whether it is not a Normal
    /// row. Returns false when there are no group rows or no visible row follows.
    /// </summary>
    private bool IsNextVisibleRowGroup(int rowIndex)
    {
      if (fGroupRowCount > 0)
      {
        for (int i = rowIndex + 1; i < fRowCount; i++)
        {
          iGRowData r2 = GetRowDataInternal(i);
          if (IsRowVisibleInternal(r2.Visible, r2.VisibleParentExpanded, r2.VisibleFiltered))
          {
            return r2.Type != iGRowType.Normal;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Walks the draw positions to find the first visible column with a group summary type. From
    /// that column on, visible widths are summed; before it, the last visible column is remembered
    /// for the group title. Example: visible A(50), B(60, summary), C(40) gives first order = B,
    /// total width 100, title last = A.
    /// </summary>
    private void UpdateDisplayCellValuesInGroupsVars()
    {
      fDisplayCellValuesInGroups = false;
      fDisplayCellValuesInGroupsFirstColOrder = null;
      fDisplayCellValuesInGroupsTotalWidth = 0;
      fGroupTitleLastVisibleColOrder = -1;
      for (int colOrder = 0; colOrder < fColCount - 1; colOrder++)
      {
        // Converts a draw position to a column order, which is what the two order fields store.
        int col = DrawColOrderToColOrder(colOrder);
        int colIdx = fColIdxFromOrd[col];
        iGColData cd = fColDatas[colIdx];
        if (IsColVisible(colIdx))
        {
          if (cd.GroupSummaryType != iGSummaryType.None && !fDisplayCellValuesInGroups)
          {
            fDisplayCellValuesInGroups = true;
            fDisplayCellValuesInGroupsFirstColOrder = col;
          }
          if (fDisplayCellValuesInGroups)
          {
            fDisplayCellValuesInGroupsTotalWidth += cd.Width;
          }
          else
          {
            fGroupTitleLastVisibleColOrder = col;
          }
        }
      }
    }

    /// <summary>
    /// Printer output always uses the light color mode, whatever the application's color mode is.
    /// </summary>
    internal iGColorMode GetControlPaintColorMode()
    {
      if (fAdjustDrawingForPrinter)
        return iGColorMode.Light;
      return iGAppInfo.ColorMode;
    }

    /// <summary>
    /// Draws an action glyph so that it fits into a rectangle.
    /// </summary>
    /// <param name="g">The Graphics object to draw into.</param>
    /// <param name="bounds">The bounds of the drawing.</param>
    /// <param name="action">The action to draw.</param>
    /// <param name="color">The color of the glyph.</param>
    /// <exception cref="ArgumentException"><c>ArgumentException</c> The <c>action</c> value is not supported. Use <see cref="EvteRio.Windows.iGridLib.iGrid.CanDrawActionGlyph"/> first to check if an action glyph can be drawn.</exception>
    public void DrawActionGlyph(Graphics g, Rectangle bounds, iGActions action, Color color){
      // Unsupported actions are rejected before drawing, so the switch only receives actions the
      // renderer accepts.
      if (!iGActionGlyphRenderer.CanRenderActionGlyph(action))
        throw new System.ArgumentException();
      
      switch(action){
        case iGActions.GoNextRow:
        case iGActions.GoNextCol:
        case iGActions.GoPrevRow:
        case iGActions.GoPrevCol:
        case iGActions.GoFirstRow:
        case iGActions.GoFirstCol:
        case iGActions.GoLastRow:
        case iGActions.GoLastCol:
          // Passes whether the control is right-to-left, so the renderer can lay out the direction
          // for RTL.
          iGActionGlyphRenderer.DrawFirstLastPrevNextRowColGlyph(g, bounds, action, color, this.RightToLeft == RightToLeft.Yes);
          break;
        case iGActions.GoFirstCell:
        case iGActions.GoLastCell:
          iGActionGlyphRenderer.DrawFirstLastCellGlyph(g, bounds, action, color, this.RightToLeft == RightToLeft.Yes);
          break;
        // Page actions reuse the button triangle arrow, filling the whole bounds.
        case iGActions.GoPrevPage:{
            iGUIPartRenderer.DrawTriangleArrowOnButton(g, color, bounds.X, bounds.Y, bounds.Width, bounds.Height, iGArrowDirection.Up, true);
          }
          break;
        case iGActions.GoNextPage:{
            iGUIPartRenderer.DrawTriangleArrowOnButton(g, color, bounds.X, bounds.Y, bounds.Width, bounds.Height, iGArrowDirection.Down, true);
          }
          break;
        case iGActions.ExpandAll:
        case iGActions.CollapseAll:
          iGActionGlyphRenderer.DrawExpandCollapseAllGlyph(g, bounds, action, color);
          break;
        case iGActions.SelectAllCells:
        case iGActions.DeselectAllCells:
          iGActionGlyphRenderer.DrawSelectDeselectAllCellsGlyph(g, bounds, action, color);
          break;
        case iGActions.SelectAllRows:
        case iGActions.DeselectAllRows:
          iGActionGlyphRenderer.DrawSelectDeselectAllRowsGlyph(g, bounds, action, color);
          break;
      }

    }
    
    /// <summary>
    /// The size box occupies the corner square that exists only when both bars are shown.
    /// </summary>
    private bool IsSizeBoxVisible(){
      return (fHScrollBar.Visible && fVScrollBar.Visible);
    }

    /// <summary>
    /// The grip is shown only when the control's bottom-right corner reaches the client
    /// bottom-right (within 1 pixel) of a top-level form in the Normal state with a sizable border.
    /// Example: client 800x600 and control at (300,200) sized 499x399 gives 799, which is not below
    /// 799, so the check passes.
    /// </summary>
    private bool IsSizeGripVisible() {
      Form form = TopLevelControl as Form;
      if (form == null)
        return false;
      if (form.WindowState != FormWindowState.Normal)
        return false;
      if (form.FormBorderStyle != FormBorderStyle.Sizable &&
          form.FormBorderStyle != FormBorderStyle.SizableToolWindow)
        return false;
      Point pos = PointToScreen(new Point(0, 0));
      pos = form.PointToClient(pos);
      if (pos.X + Width < form.ClientRectangle.Width - 1)
        return false;
      if (pos.Y + Height < form.ClientRectangle.Height - 1)
        return false;
      return true;
    }

    private void DrawSizeBox(Graphics g, int x, int y, bool drawTransparent){
      IiGControlPaint icp;
      
      // A custom painter is used only if it declares SizeBox support; otherwise the style's
      // painter draws it.
      if (fVScrollBar.fCustomControlPaint != null &&
          (fVScrollBar.fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.SizeBox) != 0) {
        icp = fVScrollBar.fCustomControlPaint;
      }else{
        icp = fVScrollBar.fControlPaintStyle.ControlPaint;
      }
      
      // The corner box aligns to the left edge in right-to-left layout.
      iGSizeBoxAlign align = (RightToLeft == RightToLeft.Yes) ? iGSizeBoxAlign.Left : iGSizeBoxAlign.Right;
      bool sizeGripVisible = IsSizeGripVisible();
      
      // The box is as wide as the vertical bar and as tall as the horizontal bar.
      icp.DrawSizeBox(this, g, x, y,  fVScrollBar.Width, fHScrollBar.Height, align, sizeGripVisible, GetControlPaintColorMode());
    }

    private void DrawScrollBars(Graphics g){
      if (!fHScrollBar.Visible && !fVScrollBar.Visible)
        return;
      bool sizeBoxVisible = IsSizeBoxVisible();
      // At full opacity the bars paint themselves, so only the corner box needs drawing here.
      if (fScrollBarOpacity == 1.0){
        if (sizeBoxVisible){
          DrawSizeBox(g, fVScrollBar.Left, fHScrollBar.Top, false);
        }
        return;
      }
      // The attributes are built only when the cached field is null and are reused on later
      // paints.
      if (fScrollBarOpacityImageAttributes == null)
        fScrollBarOpacityImageAttributes = GetImageAttributes((float)fScrollBarOpacity);

      if (fHScrollBar.Visible){
        DrawTransparent(g, fHScrollBar.Bounds, fScrollBarOpacityImageAttributes, new iGDrawTransparentDelegate(fHScrollBar.PaintTo));
      }
      if (fVScrollBar.Visible){
        DrawTransparent(g, fVScrollBar.Bounds, fScrollBarOpacityImageAttributes, new iGDrawTransparentDelegate(fVScrollBar.PaintTo));
      }
      if (sizeBoxVisible){
        // DrawSizeBox matches the delegate's (Graphics, x, y, bool) shape, so it is drawn through
        // the same off-screen path.
        DrawTransparent(g, new Rectangle(fVScrollBar.Left, fHScrollBar.Top, fVScrollBar.Width, fHScrollBar.Height), fScrollBarOpacityImageAttributes, new iGDrawTransparentDelegate(DrawSizeBox));
      }
    }

    private void DrawTransparent(Graphics g, Rectangle bounds, ImageAttributes attributes, iGDrawTransparentDelegate paint){
      // The HDC is held only to create a compatible bitmap and DC. It is released in finally
      // before g is used again, since a Graphics cannot draw while its HDC is taken.
      IntPtr hdc = g.GetHdc();
      IntPtr hBitmap;
      IntPtr hDC;
      try{
        hBitmap = iGNativeMethods.CreateCompatibleBitmap(hdc, bounds.Width, bounds.Height);
        hDC = iGNativeMethods.CreateCompatibleDC(hdc);
      }finally{
        g.ReleaseHdc(hdc);
      }
      try{
        iGNativeMethods.SelectObject(hDC, hBitmap);
        using (Graphics gr2 = Graphics.FromHdc(hDC)){
          // Paints at the bitmap origin because the off-screen surface is exactly bounds-sized.
          paint(gr2, 0, 0, true);
        }
        using (Bitmap bitmap = Bitmap.FromHbitmap(hBitmap)){
          // Scales the copied pixels through the attributes, so the opacity alpha applies while
          // compositing into bounds.
          g.DrawImage(bitmap, bounds, 0, 0, bounds.Width, bounds.Height,
            GraphicsUnit.Pixel, attributes);
        }
      }finally{
        // Both GDI handles are freed even if painting or the bitmap copy throws.
        iGNativeMethods.DeleteDC(hDC);
        iGNativeMethods.DeleteObject(hBitmap);
      }
    }
  }
}
