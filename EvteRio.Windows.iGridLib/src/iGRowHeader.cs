using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The row header: the column of buttons to the left of the cells (to the right in
	/// right-to-left mode) that shows the glyphs of the rows. Use <see cref="iGrid.RowHeader"/>.
	/// The object keeps the row header settings and draws the row header cells.
	/// </summary>
	public class iGRowHeader
	{
		/// <summary>The width of the glyph area before any custom area is added.</summary>
		private const int cGlyphAreaSize = 16;
		private const int cDefaultWidth = 20;

		internal iGrid fGrid;
		internal iGControlPaintStyle fControlPaintStyle = new iGControlPaintStyle();

		private bool fVisible;
		private int fWidth = cDefaultWidth;
		private bool fWidthAutoSet = true;
		private bool fHotTracking = true;
		private Color fBackColor = Color.Empty;
		private Color fHotTrackBackColor = Color.Empty;
		private Color fPressedItemBackColor = Color.Empty;
		private Color fGlyphColor = Color.Empty;
		private Color fGlyphErrorCircleColor = Color.Empty;
		private Color fGlyphErrorMarkColor = Color.Empty;
		private iGPenStyle fVGridLinesStyle = new iGPenStyle(SystemColors.ControlDark, 1, DashStyle.Solid);
		private iGPenStyle fHGridLinesStyle = new iGPenStyle(SystemColors.ControlDark, 1, DashStyle.Solid);

		internal iGRowHeader(iGrid grid)
		{
			fGrid = grid;
		}

		#region Properties

		/// <summary>
		/// The grid the row header belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		[Description(iGPropGridDescriptions.cRowHeaderVisible)]
		[DefaultValue(false)]
		public bool Visible
		{
			get { return fVisible; }
			set
			{
				if (fVisible == value)
					return;
				fVisible = value;
				OnWidthChanged();
			}
		}

		[Description(iGPropGridDescriptions.cRowHeaderWidth)]
		[DefaultValue(cDefaultWidth)]
		public int Width
		{
			get { return fWidth; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", "Width cannot be negative");
				if (fWidth == value)
					return;
				fWidth = value;
				if (fVisible)
					OnWidthChanged();
			}
		}

		[Description(iGPropGridDescriptions.cRowHeaderWidthAutoSet)]
		[DefaultValue(true)]
		public bool WidthAutoSet
		{
			get { return fWidthAutoSet; }
			set { fWidthAutoSet = value; }
		}

		[Description(iGPropGridDescriptions.cRowHeaderHotTracking)]
		[DefaultValue(true)]
		public bool HotTracking
		{
			get { return fHotTracking; }
			set { fHotTracking = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderBackColor)]
		public Color BackColor
		{
			get { return fBackColor; }
			set { fBackColor = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderHotTrackBackColor)]
		public Color HotTrackBackColor
		{
			get { return fHotTrackBackColor; }
			set { fHotTrackBackColor = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderPressedItemBackColor)]
		public Color PressedItemBackColor
		{
			get { return fPressedItemBackColor; }
			set { fPressedItemBackColor = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderGlyphColor)]
		public Color GlyphColor
		{
			get { return fGlyphColor; }
			set { fGlyphColor = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderGlyphErrorCircleColor)]
		public Color GlyphErrorCircleColor
		{
			get { return fGlyphErrorCircleColor; }
			set { fGlyphErrorCircleColor = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderGlyphErrorMarkColor)]
		public Color GlyphErrorMarkColor
		{
			get { return fGlyphErrorMarkColor; }
			set { fGlyphErrorMarkColor = value; Invalidate(); }
		}

		[Description(iGPropGridDescriptions.cRowHeaderVGridLinesStyle)]
		public iGPenStyle VGridLinesStyle
		{
			get { return fVGridLinesStyle; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				fVGridLinesStyle = value;
				Invalidate();
			}
		}

		[Description(iGPropGridDescriptions.cRowHeaderHGridLinesStyle)]
		public iGPenStyle HGridLinesStyle
		{
			get { return fHGridLinesStyle; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				fHGridLinesStyle = value;
				Invalidate();
			}
		}

		#endregion

		#region Layout

		/// <summary>
		/// The width the row header takes in the grid: its width when visible, otherwise 0.
		/// </summary>
		internal int EffectiveWidth()
		{
			return fVisible ? fWidth : 0;
		}

		private void OnWidthChanged()
		{
			if (fGrid.AutoResizeCols)
				fGrid.DoAutoResizeCols();
			fGrid.InvalidateGridAndAdjustScrollBarsIfRedraw();
		}

		private void Invalidate()
		{
			if (fVisible)
				fGrid.InvalidateIfRedraw();
		}

		private IiGControlPaint GetControlPaint()
		{
			IiGControlPaint custom = fGrid.CustomControlPaintInternal;
			if (custom != null && (custom.SupportedFunctions & iGControlPaintFunctions.Header) != 0)
				return custom;
			return fControlPaintStyle.ControlPaint;
		}

		private int GetGlyphAreaWidth()
		{
			return iGDpiManager.DpiScaleX(cGlyphAreaSize);
		}

		/// <summary>
		/// The width that shows the glyphs and the custom contents of every row.
		/// </summary>
		internal int GetPreferredWidth()
		{
			iGIndent indent = GetControlPaint().GetRowHdrIndent(fGrid.RightToLeft == System.Windows.Forms.RightToLeft.Yes);
			int indentWidth = indent.fLeft + indent.fRight;
			int glyphAreaWidth = GetGlyphAreaWidth();
			int result = glyphAreaWidth + indentWidth;
			if (fGrid.fRowCount == 0)
				return result;
			// The handlers measure on a graphics of their own, so no window handle is needed.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				for (int rowIndex = 0; rowIndex < fGrid.fRowCount; rowIndex++)
				{
					int rowGlyphAreaWidth = glyphAreaWidth;
					int customAreaWidth;
					bool includeIndents;
					fGrid.DoCustomDrawRowHdrGetWidth(rowIndex, g, ref rowGlyphAreaWidth, out customAreaWidth, out includeIndents);
					int width = rowGlyphAreaWidth + customAreaWidth + (includeIndents ? indentWidth : 0);
					if (width > result)
						result = width;
				}
			}
			return result;
		}

		/// <summary>
		/// The height that shows the glyph and the custom contents of the row header of a row.
		/// </summary>
		internal int GetPreferredHeight(Graphics g, int rowIndex, bool rightToLeft)
		{
			iGIndent indent = GetControlPaint().GetRowHdrIndent(rightToLeft);
			int indentHeight = indent.fTop + indent.fBottom;
			int glyphAreaHeight = iGDpiManager.DpiScaleY(cGlyphAreaSize);
			int customAreaHeight;
			bool includeIndents;
			fGrid.DoCustomDrawRowHdrGetHeight(rowIndex, g, ref glyphAreaHeight, out customAreaHeight, out includeIndents);
			return Math.Max(glyphAreaHeight, customAreaHeight) + (includeIndents ? indentHeight : 0);
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws the row header cell of a row (rowIndex -1: an empty cell below the last row) with
		/// its vertical grid line on the cells side and its horizontal grid line at the bottom. A
		/// row at the edge of the frozen area gets the frozen rows edge line at the bottom.
		/// </summary>
		internal void DrawRowHdrWithGridLines(Graphics g, int x, int y, int height, int rowIndex,
			iGControlState state, bool selected, bool isLastFrozenRow, bool rightToLeft)
		{
			int width = EffectiveWidth();
			if (width <= 0 || height <= 0)
				return;

			int vLineWidth = GetVisibleWidth(fVGridLinesStyle);
			iGPenStyle hStyle = isLastFrozenRow ? fGrid.FrozenRowsSeparatingLine : fHGridLinesStyle;
			int hLineWidth = GetVisibleWidth(hStyle);

			int contentsX = rightToLeft ? x + vLineWidth : x;
			int contentsWidth = width - vLineWidth;
			int contentsHeight = height - hLineWidth;
			DrawRowHdrWithoutGridLines(g, contentsX, y, contentsWidth, contentsHeight, rowIndex, state, selected,
				true, true, rightToLeft);

			if (vLineWidth > 0)
			{
				int lineX = rightToLeft ? x : x + width - vLineWidth;
				FillLine(g, fVGridLinesStyle, lineX, y, vLineWidth, height, false);
			}
			if (hLineWidth > 0)
				FillLine(g, hStyle, x, y + height - hLineWidth, width, hLineWidth, true);
		}

		/// <summary>
		/// Draws the background, the custom contents and the glyph of a row header cell in the
		/// specified bounds.
		/// </summary>
		internal void DrawRowHdrWithoutGridLines(Graphics g, int x, int y, int width, int height, int rowIndex,
			iGControlState state, bool selected, bool drawBackground, bool drawSystemBackground, bool rightToLeft)
		{
			if (width <= 0 || height <= 0)
				return;
			Rectangle bounds = new Rectangle(x, y, width, height);
			IiGControlPaint controlPaint = GetControlPaint();
			iGColorMode colorMode = fGrid.GetControlPaintColorMode();

			bool doDefaultBackground = rowIndex < 0 || fGrid.DoCustomDrawRowHdrBackground(rowIndex, g, bounds, state, selected);
			if (doDefaultBackground)
			{
				Color backColor = rowIndex < 0 ? fBackColor : fGrid.DoRowHdrDynamicBackColor(rowIndex, state, selected, fBackColor);
				controlPaint.DrawRowHdr(fGrid, g, x, y, width, height, state, backColor, fHotTrackBackColor,
					fPressedItemBackColor, drawBackground, drawSystemBackground, rightToLeft, colorMode);
			}
			if (rowIndex < 0)
				return;

			// The glyph area is at the far side from the cells' text start: left, or right in
			// right-to-left mode; the rest is the custom area.
			iGIndent indent = controlPaint.GetRowHdrIndent(rightToLeft);
			Rectangle contents = new Rectangle(x + indent.fLeft, y + indent.fTop,
				width - indent.fLeft - indent.fRight, height - indent.fTop - indent.fBottom);
			if (contents.Width <= 0 || contents.Height <= 0)
				return;
			int glyphWidth = Math.Min(GetGlyphAreaWidth(), contents.Width);
			Rectangle glyphArea, customArea;
			if (rightToLeft)
			{
				glyphArea = new Rectangle(contents.Right - glyphWidth, contents.Y, glyphWidth, contents.Height);
				customArea = new Rectangle(contents.X, contents.Y, contents.Width - glyphWidth, contents.Height);
			}
			else
			{
				glyphArea = new Rectangle(contents.X, contents.Y, glyphWidth, contents.Height);
				customArea = new Rectangle(glyphArea.Right, contents.Y, contents.Width - glyphWidth, contents.Height);
			}
			if (fGrid.DoCustomDrawRowHdrForeground(rowIndex, g, glyphArea, customArea, state, selected))
			{
				DrawRowHdrGlyph(g, fGrid.GetRowHdrGlyph(rowIndex), glyphArea.X, glyphArea.Y,
					glyphArea.Width, glyphArea.Height, rightToLeft);
			}
		}

		/// <summary>
		/// Draws a row header glyph in the specified area with the row header glyph colors (or the
		/// default ones when not set).
		/// </summary>
		internal void DrawRowHdrGlyph(Graphics g, iGRowHdrGlyph glyph, int x, int y, int width, int height,
			bool rightToLeft)
		{
			if (glyph == iGRowHdrGlyph.None || width <= 0 || height <= 0)
				return;
			if (glyph == iGRowHdrGlyph.CheckedOne || glyph == iGRowHdrGlyph.CheckedZero)
			{
				// The check glyphs are a check box, checked (one) or clear (zero), centred in the
				// glyph area.
				int size = Math.Min(iGDpiManager.DpiScaleX(13), Math.Min(width, height));
				System.Windows.Forms.ControlPaint.DrawCheckBox(g, x + (width - size) / 2, y + (height - size) / 2, size, size,
					glyph == iGRowHdrGlyph.CheckedOne ? System.Windows.Forms.ButtonState.Checked | System.Windows.Forms.ButtonState.Flat : System.Windows.Forms.ButtonState.Flat);
				return;
			}
			Color glyphColor = fGlyphColor.IsEmpty ? SystemColors.ControlText : fGlyphColor;
			Color errorCircleColor = fGlyphErrorCircleColor.IsEmpty ? Color.Red : fGlyphErrorCircleColor;
			Color errorMarkColor = fGlyphErrorMarkColor.IsEmpty ? Color.White : fGlyphErrorMarkColor;
			iGRowHdrGlyphRenderer.DrawGlyph(g, new Rectangle(x, y, width, height), glyph, glyphColor,
				errorCircleColor, errorMarkColor, rightToLeft);
		}

		private static int GetVisibleWidth(iGPenStyle style)
		{
			if (style == null || style.Width <= 0 || style.Color.IsEmpty || style.Color.A == 0)
				return 0;
			return style.Width;
		}

		private static void FillLine(Graphics g, iGPenStyle style, int x, int y, int width, int height, bool horizontal)
		{
			if (style.DashStyle == DashStyle.Solid)
			{
				using (Brush brush = new SolidBrush(style.Color))
					g.FillRectangle(brush, x, y, width, height);
				return;
			}
			using (Pen pen = new Pen(style.Color, style.Width))
			{
				pen.DashStyle = style.DashStyle;
				if (horizontal)
				{
					float lineY = y + style.Width / 2f;
					g.DrawLine(pen, x, lineY, x + width, lineY);
				}
				else
				{
					float lineX = x + style.Width / 2f;
					g.DrawLine(pen, lineX, y, lineX, y + height);
				}
			}
		}

		#endregion

		#region Notifications

		internal void OnThemeChange()
		{
			fControlPaintStyle.OnThemeChange();
		}

		internal void OnSettingChange()
		{
			fControlPaintStyle.OnSettingChange();
		}

		internal void Dispose()
		{
			fControlPaintStyle.Dispose();
		}

		#endregion
	}
}
