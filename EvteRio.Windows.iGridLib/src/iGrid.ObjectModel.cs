/*
 * Exposes grid settings and parts to the object model through internal members. Most setters store
 * the value in its field and then call a repaint helper that runs only while redraw is on;
 * settings that affect layout use InvalidateGridAndAdjustScrollBarsIfRedraw. The three own-style
 * getters create a style the first time it is needed and store it back, so later writes through
 * the object model reach that one cell. Pen styles reject null. SetColPattern gives a pattern's
 * missing styles new ones, as a new column gets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The internal members the object model (cells, rows, columns, header, footer and the other
	/// grid parts) reads and writes the grid through.
	/// </summary>
	public partial class iGrid
	{
		#region Fields of the grid parts that no other code keeps

		// Header settings that only the header object and the header drawing read.
		internal Color fHeaderBackColor = Color.Empty;
		internal bool fHeaderAllowPress = true;
		internal iGHdrHotTrackFlags fHeaderHotTrackFlagsFlatStyle = iGHdrHotTrackFlags.Text;
		internal iGHdrHotTrackFlags fHeaderHotTrackFlagsVisualStyle = iGHdrHotTrackFlags.Text;

		// Group box settings read by the group box drawing.
		internal bool fGroupBoxConnectorLines = true;
		internal bool fGroupBoxColHdrXButtons = true;

		#endregion

		/// <summary>
		/// Invalidates the whole control, but only while fRedraw is set. While it is cleared, the
		/// setters below change their fields without repainting.
		/// </summary>
		internal void InvalidateIfRedraw()
		{
			if (fRedraw)
				Invalidate();
		}

		#region Own styles of cells, column headers and footer cells

		/// <summary>
		/// Returns the style object of the cell, creating and storing a new one when the cell has
		/// none, so a single cell property can be written into it.
		/// </summary>
		internal iGCellStyle GetCellOwnStyle(int rowIndex, int colIndex)
		{
			// A cell without its own style has null here. The first call creates the style; later
			// calls return that same stored object.
			iGCellStyle style = GetCellData(rowIndex, colIndex).Style;
			if (style == null)
			{
				style = new iGCellStyle();
				// Storing the new style before returning is what makes writes on the returned
				// object apply to this cell. A style that was not stored would be changed and then
				// lost.
				SetCellStyleAndInvalidateGrid(rowIndex, colIndex, style, false);
			}
			return style;
		}

		/// <summary>
		/// Works like GetCellOwnStyle, but for a column header cell. It stores the style through
		/// SetColHdrStyle, which has no grid-invalidating variant here.
		/// </summary>
		internal iGColHdrStyle GetColHdrOwnStyle(int rowIndex, int colIndex)
		{
			iGColHdrStyle style = GetColHdrData(rowIndex, colIndex).Style;
			if (style == null)
			{
				style = new iGColHdrStyle();
				SetColHdrStyle(rowIndex, colIndex, style);
			}
			return style;
		}

		/// <summary>
		/// Works in the same way for a footer cell: it creates the style, stores it and returns it.
		/// </summary>
		internal iGFooterCellStyle GetFooterCellOwnStyle(int rowIndex, int colIndex)
		{
			iGFooterCellStyle style = GetFooterCellData(rowIndex, colIndex).Style;
			if (style == null)
			{
				style = new iGFooterCellStyle();
				SetFooterCellStyle(rowIndex, colIndex, style);
			}
			return style;
		}

		#endregion

		/// <summary>
		/// Applies a column pattern to an existing column: its column data, default cell and the
		/// column header of the bottom header row. Missing styles get new ones, as for a new column.
		/// </summary>
		internal void SetColPattern(int colIndex, iGColPattern pattern)
		{
			if (pattern == null)
				throw new ArgumentNullException();
			// The index is checked before the pattern's data is read, so a bad column throws
			// without changing the pattern.
			CheckColIndex(colIndex);
			iGColData colData = pattern.ColData;
			// SetColData rejects null styles, so the current ones stand in until the new ones are set.
			bool newCellStyle = colData.CellStyle == null;
			bool newColHdrStyle = colData.ColHdrStyle == null;
			if (newCellStyle)
				colData.CellStyle = fColDatas[colIndex].CellStyle;
			if (newColHdrStyle)
				colData.ColHdrStyle = fColDatas[colIndex].ColHdrStyle;
			SetColData(colIndex, colData);
			if (newCellStyle)
				SetNewColumnsCellStyle(colIndex);
			if (newColHdrStyle)
				SetNewColumnsHeaderStyle(colIndex);
			// The default cell and the header data come last, after the column data and its styles
			// are settled.
			SetDefaultCell(colIndex, pattern.DefaultCell);
			// Only header row 0 gets the pattern's header; any other header rows keep their data.
			SetColHdrDataAndInvalidateGrid(0, colIndex, pattern.ColHdr);
		}

		#region Grid lines

		internal iGGridLinesMode GridLinesModeInternal
		{
			get { return fGridLinesMode; }
			set
			{
				// Setting the current mode again returns early, with no repaint or scroll bar
				// update. The two setters below repaint on every assignment and leave the scroll
				// bars alone.
				if (fGridLinesMode == value)
					return;
				fGridLinesMode = value;
				InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
		}

		internal iGExtendGridLinesMode ExtendGridLinesModeInternal
		{
			get { return fExtendGridLinesMode; }
			set
			{
				fExtendGridLinesMode = value;
				InvalidateIfRedraw();
			}
		}

		internal iGGridLinesZOrder GridLinesZOrderInternal
		{
			get { return fGridLinesZOrder; }
			set
			{
				fGridLinesZOrder = value;
				InvalidateIfRedraw();
			}
		}

		/// <summary>
		/// Stores a grid line style; null is rejected because the drawing reads the width of every
		/// style. Line widths take part in the layout, so the scroll bars are adjusted too.
		/// </summary>
		private void SetGridLineStyle(ref iGPenStyle field, iGPenStyle value)
		{
			if (value == null)
				throw new ArgumentNullException();
			field = value;
			InvalidateGridAndAdjustScrollBarsIfRedraw();
		}

		/// <summary>
		/// Each of the seven pen-style properties passes its own field by ref. One method then
		/// checks null, stores the value and redraws with the scroll bars adjusted.
		/// </summary>
		internal iGPenStyle HGridLinesStyleInternal
		{
			get { return fHGridLinesStyle; }
			set { SetGridLineStyle(ref fHGridLinesStyle, value); }
		}

		internal iGPenStyle VGridLinesStyleInternal
		{
			get { return fVGridLinesStyle; }
			set { SetGridLineStyle(ref fVGridLinesStyle, value); }
		}

		internal iGPenStyle HExtendedGridLineStyleInternal
		{
			get { return fHExtendedGridLineStyle; }
			set { SetGridLineStyle(ref fHExtendedGridLineStyle, value); }
		}

		internal iGPenStyle VExtendedGridLineStyleInternal
		{
			get { return fVExtendedGridLineStyle; }
			set { SetGridLineStyle(ref fVExtendedGridLineStyle, value); }
		}

		internal iGPenStyle HLastRowGridLineStyleInternal
		{
			get { return fHLastRowGridLineStyle; }
			set { SetGridLineStyle(ref fHLastRowGridLineStyle, value); }
		}

		internal iGPenStyle VLastColGridLineStyleInternal
		{
			get { return fVLastColGridLineStyle; }
			set { SetGridLineStyle(ref fVLastColGridLineStyle, value); }
		}

		internal iGPenStyle GroupRowsGridLinesStyleInternal
		{
			get { return fGroupRowsGridLinesStyle; }
			set { SetGridLineStyle(ref fGroupRowsGridLinesStyle, value); }
		}

		#endregion

		#region Header

		internal iGHdrRowCollection HeaderRowCollection { get { return fHeaderRowCollection; } }

		internal iGColHdrCollection ColHdrCollection { get { return fColHdrCollection; } }

		/// <summary>
		/// The group box column header sizes are recomputed from the new font before the repaint,
		/// so the repaint draws them at the new sizes.
		/// </summary>
		internal Font HeaderFontInternal
		{
			get { return fHeaderFont; }
			set
			{
				fHeaderFont = value;
				UpdateGroupBoxColHdrSizes();
				InvalidateIfRedraw();
			}
		}

		internal Color HeaderForeColorInternal
		{
			get { return fHeaderForeColor; }
			// Changing the fore, sort info, hot-track or header controls color repaints only the
			// header. Changing the back color repaints the whole grid.
			set { fHeaderForeColor = value; InvalidateHeaderIfRedraw(); }
		}

		internal Color HeaderBackColorInternal
		{
			get { return fHeaderBackColor; }
			set { fHeaderBackColor = value; InvalidateIfRedraw(); }
		}

		internal Color HeaderSortInfoColorInternal
		{
			get { return fHeaderSortInfoColor; }
			set { fHeaderSortInfoColor = value; InvalidateHeaderIfRedraw(); }
		}

		internal Color HeaderHotTrackForeColorInternal
		{
			get { return fHeaderHotTrackForeColor; }
			set { fHeaderHotTrackForeColor = value; InvalidateHeaderIfRedraw(); }
		}

		internal Color HeaderControlsForeColorInternal
		{
			get { return fHeaderControlsForeColor; }
			set { fHeaderControlsForeColor = value; InvalidateHeaderIfRedraw(); }
		}

		internal bool HeaderHotTrackingInternal
		{
			get { return fHeaderHotTracking; }
			set { fHeaderHotTracking = value; InvalidateHeaderIfRedraw(); }
		}

		/// <summary>
		/// Stored without any repaint; this setter and the auto-height events setter only change
		/// what the grid does afterwards.
		/// </summary>
		internal bool HeaderAllowPressInternal
		{
			get { return fHeaderAllowPress; }
			set { fHeaderAllowPress = value; }
		}

		internal iGHdrHotTrackFlags HeaderHotTrackFlagsFlatStyleInternal
		{
			get { return fHeaderHotTrackFlagsFlatStyle; }
			set { fHeaderHotTrackFlagsFlatStyle = value; InvalidateHeaderIfRedraw(); }
		}

		internal iGHdrHotTrackFlags HeaderHotTrackFlagsVisualStyleInternal
		{
			get { return fHeaderHotTrackFlagsVisualStyle; }
			set { fHeaderHotTrackFlagsVisualStyle = value; InvalidateHeaderIfRedraw(); }
		}

		internal iGAutoHeightEvents HeaderAutoHeightEventsInternal
		{
			get { return fHeaderAutoHeightEvents; }
			set { fHeaderAutoHeightEvents = value; }
		}

		internal ImageList HeaderImageListInternal
		{
			get { return fHeaderImageList; }
			set { SetHeaderImageList(value); }
		}

		/// <summary>
		/// Like the grid line styles, null throws and the scroll bars are readjusted.
		/// </summary>
		internal iGPenStyle HeaderSeparatingLineInternal
		{
			get { return fHeaderSeparatingLine; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				fHeaderSeparatingLine = value;
				InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
		}

		#endregion

		#region Footer

		internal iGFooterRowCollection FooterRowCollection { get { return fFooterRowCollection; } }

		internal iGFooterCellCollection FooterCellCollection { get { return fFooterCellCollection; } }

		internal Font FooterFontInternal
		{
			get { return fFooterFont; }
			set
			{
				fFooterFont = value;
				// The font change is handled as a contents change for the footer's auto-height,
				// before the repaint.
				AutoHeightFooterOnEvent(iGAutoHeightEvents.OnContentsChange, true);
				InvalidateIfRedraw();
			}
		}

		internal Color FooterBackColorInternal
		{
			get { return fFooterBackColor; }
			// Footer colors repaint only the footer.
			set { fFooterBackColor = value; InvalidateFooterIfRedraw(); }
		}

		internal Color FooterForeColorInternal
		{
			get { return fFooterForeColor; }
			set { fFooterForeColor = value; InvalidateFooterIfRedraw(); }
		}

		internal ImageList FooterImageListInternal
		{
			get { return fFooterImageList; }
			set { SetFooterImageList(value); }
		}

		internal iGAutoHeightEvents FooterAutoHeightEventsInternal
		{
			get { return fFooterAutoHeightEvents; }
			set { fFooterAutoHeightEvents = value; }
		}

		internal iGPenStyle FooterSeparatingLineInternal
		{
			get { return fFooterSeparatingLine; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				fFooterSeparatingLine = value;
				InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
		}

		#endregion

		#region Group box

		internal bool GroupBoxVisibleInternal
		{
			get { return fGroupBoxVisible; }
			set
			{
				// Setting the same visibility again does nothing. When columns auto-resize, they
				// are resized for the new state before the scroll bars are adjusted.
				if (fGroupBoxVisible == value)
					return;
				fGroupBoxVisible = value;
				if (fAutoResizeCols)
					DoAutoResizeCols(false);
				InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
		}

		internal iGGroupBoxLayout GroupBoxLayoutInternal
		{
			get { return fGroupBoxLayout; }
			set
			{
				if (fGroupBoxLayout == value)
					return;
				fGroupBoxLayout = value;
				InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
		}

		internal int GroupBoxColHdrSpaceInternal
		{
			get { return fGroupBoxColHdrSpace; }
			set
			{
				// The negative check runs before the equality check. A negative value always
				// throws, and the stored value stays unchanged.
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", "Value cannot be negative");
				// For example, setting 4 while the space is already 4 returns with no redraw.
				if (fGroupBoxColHdrSpace == value)
					return;
				fGroupBoxColHdrSpace = value;
				// The draw parameters are recomputed before the repaint so that the new spacing is
				// the one drawn.
				UpdateGroupBoxDrawParams();
				InvalidateGridAndAdjustScrollBarsIfRedraw();
			}
		}

		internal bool GroupBoxConnectorLinesInternal
		{
			get { return fGroupBoxConnectorLines; }
			set { fGroupBoxConnectorLines = value; InvalidateHeaderIfRedraw(); }
		}

		internal bool GroupBoxColHdrXButtonsInternal
		{
			get { return fGroupBoxColHdrXButtons; }
			set
			{
				fGroupBoxColHdrXButtons = value;
				// The group box column header widths are readjusted when needed, then only the
				// header is repainted.
				ReAdjustGroupBoxColHdrWidthsWhenRequired();
				InvalidateHeaderIfRedraw();
			}
		}

		#endregion

		/// <summary>
		/// Whether the row is a group row (search-as-type and other callers outside the grid skip
		/// them).
		/// </summary>
		internal bool IsGroupRowInternal(int rowIndex)
		{
			// A direct wrapper that gives callers outside the grid the grid's own group-row test.
			return IsGroupRow(rowIndex);
		}

		/// <summary>
		/// The custom painter set for the grid, if any (the row header draws with it too).
		/// </summary>
		internal IiGControlPaint CustomControlPaintInternal
		{
			// Read-only here; the painter is set elsewhere.
			get { return fCustomControlPaint; }
		}
	}
}
