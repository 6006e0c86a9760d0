using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The mouse in the column header (hot tracking, sorting by a click, moving and grouping columns
	/// by dragging, resizing them by their dividers, the combo and x-buttons) and in the footer
	/// (the footer cell events), with the hit tests and helpers they need.
	/// </summary>
	public partial class iGrid
	{
		#region Column divider

		/// <summary>
		/// Kept in iGMouseEventsData.Tag while the mouse is over a column divider in the header: the
		/// header cell whose far edge is the divider, i.e. the columns that a drag resizes.
		/// </summary>
		private sealed class iGColDividerHit
		{
			public int RowIndex;
			public int ColOrder;
			public int ColCount;
			public Rectangle Bounds;

			public iGColDividerHit(int rowIndex, int colOrder, int colCount, Rectangle bounds)
			{
				RowIndex = rowIndex;
				ColOrder = colOrder;
				ColCount = colCount;
				Bounds = bounds;
			}
		}

		// The width of the resize zone inside a column next to a divider: half the extent to the
		// divider, but the protected space in the middle of the column is never part of it.
		private int GetColResizeZoneWidth(int colWidth)
		{
			int zone = Math.Min(fColResizeAreaExtentToDivider / 2, (colWidth - fColResizeAreaProtectedSpace) / 2);
			return Math.Max(zone, 0);
		}

		/// <summary>
		/// Finds the column divider under a point of the header. The divider belongs to the header
		/// cell on its near side (the cell it resizes); that cell must allow resizing.
		/// </summary>
		private iGColDividerHit GetColDividerAtPoint(int x, int y, bool hitCell, int rowIndex, int colOrder,
			int colCount, Rectangle bounds, bool rightToLeft)
		{
			int r, rc, co, cc;
			Rectangle b;
			if (hitCell)
			{
				int zone = GetColResizeZoneWidth(bounds.Width);
				// distance to the far edge (the cell's own divider) and to the near edge
				int toFar = rightToLeft ? x - bounds.Left : bounds.Right - 1 - x;
				int toNear = rightToLeft ? bounds.Right - 1 - x : x - bounds.Left;
				if (toFar < zone && CanResizeAtLeastOneCol(colOrder, colCount))
					return new iGColDividerHit(rowIndex, colOrder, colCount, bounds);
				if (toNear < zone)
				{
					// the divider of the previous cell
					int prevX = rightToLeft ? bounds.Right : bounds.Left - 1;
					if (GetColHdrFromPointInternal(prevX, y, out r, out rc, out co, out cc, out b) &&
						co < colOrder && toNear < GetColResizeZoneWidth(b.Width) &&
						CanResizeAtLeastOneCol(co, cc))
						return new iGColDividerHit(r, co, cc, b);
				}
				return null;
			}

			// Beyond the last column: the divider of the last header cell.
			int probeX = rightToLeft ? x + fColResizeAreaExtentToDivider / 2 : x - fColResizeAreaExtentToDivider / 2;
			if (GetColHdrFromPointInternal(probeX, y, out r, out rc, out co, out cc, out b))
			{
				bool pastFarEdge = rightToLeft ? x < b.Left : x >= b.Right;
				if (pastFarEdge && CanResizeAtLeastOneCol(co, cc))
					return new iGColDividerHit(r, co, cc, b);
			}
			return null;
		}

		private bool IsMouseOverColDivider()
		{
			return !fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header &&
				(fMouseData.Tag is iGColDividerHit || fMouseData.Tag is iGColResizeData);
		}

		#endregion

		#region Hit tests

		/// <summary>
		/// Determines whether a point (client coordinates) is over the header area, the group box
		/// included.
		/// </summary>
		internal bool IsPointOverHeader(int x, int y)
		{
			if (!fHeaderVisible)
				return false;
			return GetHeaderAreaBounds().Contains(x, y);
		}

		/// <summary>
		/// Determines whether a point (client coordinates) is over the footer area.
		/// </summary>
		internal bool IsPointOverFooter(int x, int y)
		{
			if (!fFooterVisible)
				return false;
			return GetFooterAreaBounds().Contains(x, y);
		}

		/// <summary>
		/// Determines whether a point is over the tree button of a cell. Only group rows and the
		/// cells of the tree column (the first visible column when no tree column is set) have one.
		/// </summary>
		private bool IsPointOverTreeButton(int x, int y, int rowIndex, int colOrder, iGRowType rowType, int rowLevel,
			int cellX, int cellY, int cellWidth, int cellHeight, out Rectangle treeButtonBounds)
		{
			treeButtonBounds = Rectangle.Empty;
			if (!IsGroupRow(rowType))
			{
				int colIndex = fColIdxFromOrd[colOrder];
				bool isTreeCol = IsTreeColSpecified() ? IsTreeCol(colIndex) : IsFirstVisibleCol(colOrder);
				if (!isTreeCol)
					return false;
			}
			bool rightToLeft = RightToLeft == RightToLeft.Yes;
			int x1 = cellX, width = cellWidth, height = cellHeight;
			if (!IsGroupRow(rowType))
				ExcludeGridLinesFromCellBounds(rowIndex, colOrder, rightToLeft, ref x1, ref width, ref height);
			treeButtonBounds = GetTreeButtonBounds(x1, cellY, width, height, rightToLeft);
			return treeButtonBounds.Contains(x, y);
		}

		/// <summary>
		/// Finds the elementary control (check box, combo, ellipsis or x-button) of a cell or column
		/// header under a point. The bounds are those of the cell without its grid lines; the
		/// controls are laid out in them as the drawing code lays them out.
		/// </summary>
		private iGElemControl GetElemControlUnderMouse(iGGridSection gridSection, int rowIndex, int colIndex,
			int x, int y, int cellX, int cellY, int cellWidth, int cellHeight, bool rightToLeft,
			bool colHdrInGroupBox, out Rectangle elemBounds)
		{
			elemBounds = Rectangle.Empty;

			iGStyleBase cellStyle, rowStyle, colStyle;
			bool isCurCell = false, isCurRow = false, isReadOnly = false;
			IiGControlPaint controlPaint;
			Rectangle contents = new Rectangle(cellX, cellY, cellWidth, cellHeight);

			if (gridSection == iGGridSection.Header)
			{
				cellStyle = GetColHdrDataInternal(rowIndex, colIndex).Style;
				rowStyle = null;
				colStyle = fColDatas[colIndex].ColHdrStyle;

				IiGControlPaint headerControlPaint;
				iGIndent borderIndent;
				bool headerHasBorder, comboRenderWithXPStyles;
				GetHeaderDrawParams(true, out headerControlPaint, out controlPaint, out borderIndent,
					out headerHasBorder, out comboRenderWithXPStyles);
				// a column header in the group box has a one-pixel frame when the painter draws none
				if (colHdrInGroupBox && !headerHasBorder)
					contents.Inflate(-1, -1);
				contents.X += borderIndent.fLeft;
				contents.Y += borderIndent.fTop;
				contents.Width -= borderIndent.fLeft + borderIndent.fRight;
				contents.Height -= borderIndent.fTop + borderIndent.fBottom;
			}
			else if (gridSection == iGGridSection.Cells)
			{
				iGRowData rowData = GetRowDataInternal(rowIndex);
				iGCellStyle csS = GetCellDataInternal(rowIndex, colIndex).Style;
				iGCellStyle csR = rowData.CellStyle;
				iGCellStyle csC = fColDatas[colIndex].CellStyle;
				cellStyle = csS;
				rowStyle = csR;
				colStyle = csC;
				controlPaint = fCellControlPaintStyle.ControlPaint;
				isCurCell = !fCurCell.IsEmpty && fCurCell.RowIndex == rowIndex && fCurCell.ColIndex == colIndex;
				isCurRow = !fCurCell.IsEmpty && fCurCell.RowIndex == rowIndex;
				isReadOnly = fReadOnly || GetPropFromStyles_ReadOnly(csS, csR, csC);

				// group rows show only their text
				if (IsGroupRow(rowData))
					return iGElemControl.None;

				// the tree button takes its area first
				ExcludeTreeButtonFromCellBoundsForMouse(rowData.TreeButton, colIndex, rightToLeft,
					ref contents);
			}
			else
				return iGElemControl.None;

			iGCellDrawType drawType = GetPropFromStyles_DrawType(cellStyle, rowStyle, colStyle);
			iGCellDrawTypeFlags drawTypeFlags = GetPropFromStyles_DrawTypeFlags(cellStyle, rowStyle, colStyle);
			IiGDropDownControl dropDownControl = GetPropFromStyles_DropDownControl(cellStyle, rowStyle, colStyle);

			// the content indent
			iGIndent indent = GetPropFromStyles_ContentIndent(cellStyle, rowStyle, colStyle);
			if (rightToLeft)
				indent = iGAligner.RtlTranslateIndent(indent);
			contents.X += indent.fLeft;
			contents.Y += indent.fTop;
			contents.Width -= indent.fLeft + indent.fRight;
			contents.Height -= indent.fTop + indent.fBottom;
			if (contents.Width <= 0 || contents.Height <= 0)
				return iGElemControl.None;

			// the buttons in the order the drawing code places them: x, ellipsis, combo
			bool showButtons = ShowButtonsInCell(gridSection, isCurRow, isCurCell, isReadOnly);
			if (ShouldDrawXButton(gridSection, colHdrInGroupBox))
			{
				Rectangle r = GetCellButtonBounds(contents.X, contents.Y, contents.Width, contents.Height, rightToLeft);
				if (r.Contains(x, y))
				{
					elemBounds = r;
					return iGElemControl.XButton;
				}
				contents.Width -= r.Width + 1;
				if (rightToLeft)
					contents.X += r.Width + 1;
			}
			if (gridSection == iGGridSection.Cells && showButtons && ShouldDrawEllipsisButton(drawTypeFlags))
			{
				Rectangle r = GetCellButtonBounds(contents.X, contents.Y, contents.Width, contents.Height, rightToLeft);
				if (r.Contains(x, y))
				{
					elemBounds = r;
					return iGElemControl.EllipsisButton;
				}
				contents.Width -= r.Width + 1;
				if (rightToLeft)
					contents.X += r.Width + 1;
			}
			if (showButtons && ShouldDrawComboButton(drawType, drawTypeFlags, dropDownControl))
			{
				Rectangle r = GetCellButtonBounds(contents.X, contents.Y, contents.Width, contents.Height, rightToLeft);
				if (r.Contains(x, y))
				{
					elemBounds = r;
					return iGElemControl.ComboButton;
				}
				contents.Width -= r.Width + 1;
				if (rightToLeft)
					contents.X += r.Width + 1;
			}

			// the check box of a check box cell, aligned like an image
			if (gridSection == iGGridSection.Cells && drawType == iGCellDrawType.Check &&
				contents.Width > 0 && contents.Height > 0)
			{
				Size fullSize = GetCheckBoxFullSize(controlPaint);
				int boxX = contents.X, boxY = contents.Y;
				iGAligner.AdjustImageLocation(ref boxX, ref boxY, contents.Width, contents.Height,
					fullSize.Width, fullSize.Height, GetPropFromStyles_ImageAlign(cellStyle, rowStyle, colStyle),
					iGIndent.Zero, rightToLeft);
				Rectangle r = Rectangle.Intersect(new Rectangle(boxX, boxY, fullSize.Width, fullSize.Height), contents);
				if (r.Contains(x, y))
				{
					elemBounds = r;
					return iGElemControl.CheckBox;
				}
			}
			return iGElemControl.None;
		}

		// The tree button area of a cell of the tree column is not part of its contents.
		private void ExcludeTreeButtonFromCellBoundsForMouse(iGTreeButtonState treeButton, int colIndex,
			bool rightToLeft, ref Rectangle contents)
		{
			int x = contents.X;
			int width = contents.Width;
			ExcludeTreeButtonFromCellBounds(treeButton, IsFirstVisibleCol(GetColOrder(colIndex)), colIndex,
				rightToLeft, ref x, ref width);
			contents.X = x;
			contents.Width = width;
		}

		#endregion

		#region Columns and borders

		/// <summary>
		/// The order of the first visible column (the one that carries the group level indents), or
		/// -1 when no column is visible.
		/// </summary>
		private int GetFirstVisibleColOrder()
		{
			for (int colOrder = 0; colOrder < fColCount; colOrder++)
			{
				int realColOrder = DrawColOrderToColOrder(colOrder);
				if (IsColVisible(fColIdxFromOrd[realColOrder]))
					return realColOrder;
			}
			return -1;
		}

		/// <summary>
		/// Whether the column at an order is the first visible column.
		/// </summary>
		private bool IsFirstVisibleCol(int colOrder)
		{
			return colOrder >= 0 && colOrder == GetFirstVisibleColOrder();
		}

		/// <summary>
		/// The width of the border in pixels: BorderWidth for the flat style, one pixel for the
		/// themed border and two for the three-dimensional ones.
		/// </summary>
		internal int GetEffectiveBorderWidth()
		{
			switch (fBorderStyle)
			{
				case iGBorderStyle.Flat:
					return fBorderWidth;
				case iGBorderStyle.System:
				case iGBorderStyle.Auto:
					if (fCellControlPaintStyle != null && fCellControlPaintStyle.RenderWithXPStyles &&
						iGOSThemeManager.BorderPenOuter != null)
						return 1;
					return 2;
				default:
					return 2;
			}
		}

		/// <summary>
		/// Whether a part of a column header shows the hot state: the hot tracking flags of the
		/// header for the current look (visual styles or plain painting).
		/// </summary>
		private bool IsHeaderHotTrackFlagSet(iGHdrHotTrackFlags flag)
		{
			iGHdrHotTrackFlags flags = fHeaderControlPaintStyle.RenderWithXPStyles ?
				fHeaderHotTrackFlagsVisualStyle : fHeaderHotTrackFlagsFlatStyle;
			return (flags & flag) != 0;
		}

		/// <summary>
		/// The state to draw a column header cell in (the root of its span): pressed while the left
		/// button holds it, hot while the mouse is over it or its drop-down is open.
		/// </summary>
		private iGControlState GetColHdrState(int rowIndex, int colIndex)
		{
			if (fColHdrDropDownActive && !fColHdrDrawnHot.IsEmpty &&
				fColHdrDrawnHot.RowIndex == rowIndex && fColHdrDrawnHot.ColIndex == colIndex)
				return iGControlState.Hot;
			if (fMouseData.IsEmpty || fMouseData.Area != iGMouseArea.Header || fMouseData.HeaderGroupBox ||
				fMouseData.IsHeaderExtraCell || fMouseData.IsHeaderRowHdr || fMouseData.ColOrder < 0)
				return iGControlState.Normal;
			if (fMouseData.RowIndex != rowIndex || GetColIndexOfColHdrFromMouseData() != colIndex)
				return iGControlState.Normal;
			if (IsAnyDropDownActive())
				return iGControlState.Normal;
			// a column being resized is not drawn pressed
			if (fMouseData.State == iGControlState.Pressed && IsMouseOverColDivider())
				return iGControlState.Hot;
			return fMouseData.State;
		}

		#endregion

		#region Column header index and kind

		/// <summary>
		/// The (internal) column index of a header cell given by its row and the order of the first
		/// column of its span: the root of a merged cell. The header part over the row header and
		/// the part beyond the last column belong to no column (index 0).
		/// </summary>
		private int GetColIndexOfColHdr(bool isExtraCell, bool isRowHdr, int rowIndex, int colOrder)
		{
			if (isExtraCell || isRowHdr || colOrder < 0)
				return 0;
			return GetColIndexOfMergedColHdrs(rowIndex, colOrder);
		}

		/// <summary>
		/// The (internal) column index of the column header under the mouse.
		/// </summary>
		private int GetColIndexOfColHdrFromMouseData()
		{
			if (fMouseData.HeaderGroupBox)
				return fColIdxFromOrd[fMouseData.ColOrder];
			return GetColIndexOfColHdr(fMouseData.IsHeaderExtraCell, fMouseData.IsHeaderRowHdr,
				fMouseData.RowIndex, fMouseData.ColOrder);
		}

		/// <summary>
		/// The kind of the column header under the mouse.
		/// </summary>
		private iGColHdrKind GetColHdrKindFromMouseData()
		{
			if (fMouseData.IsHeaderRowHdr)
				return iGColHdrKind.RowHdr;
			if (fMouseData.IsHeaderExtraCell)
				return iGColHdrKind.ExtraCell;
			return iGColHdrKind.Main;
		}

		/// <summary>
		/// The (internal) column index of a footer cell given by its row and the order of the first
		/// column of its span. The footer part over the row header and the part beyond the last
		/// column belong to no column (index 0).
		/// </summary>
		private int GetColIndexOfFooterCell(bool isExtraCell, bool isRowHdr, int rowIndex, int colOrder)
		{
			if (isExtraCell || isRowHdr || colOrder < 0)
				return 0;
			return GetColIndexOfMergedFooterCells(rowIndex, colOrder);
		}

		/// <summary>
		/// The (internal) column index of the footer cell under the mouse.
		/// </summary>
		private int GetColIndexOfFooterCellFromMouseData()
		{
			return GetColIndexOfFooterCell(fMouseData.IsFooterExtraCell, fMouseData.IsFooterRowHdr,
				fMouseData.RowIndex, fMouseData.ColOrder);
		}

		/// <summary>
		/// The kind of the footer cell under the mouse.
		/// </summary>
		private iGFooterCellKind GetFooterCellKindFromMouseData()
		{
			if (fMouseData.IsFooterRowHdr)
				return iGFooterCellKind.RowHdr;
			if (fMouseData.IsFooterExtraCell)
				return iGFooterCellKind.ExtraCell;
			return iGFooterCellKind.Main;
		}

		#endregion

		#region Header mouse

		/// <summary>
		/// The mouse moves over the header with no button holding it: finds the column header (in
		/// the header rows or the group box), the header part over the row header, the part beyond
		/// the last column or a column divider under it, and raises the leave, enter and move events.
		/// </summary>
		private void ProcessHeaderMouseMove(int x, int y, MouseButtons button)
		{
			if (!RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea.Header))
				return;

			bool rightToLeft = RightToLeft == RightToLeft.Yes;
			iGControlState hotState = IsAnyDropDownActive() ? iGControlState.Normal : iGControlState.Hot;
			Rectangle elemBounds;
			iGElemControl elemControl;

			// the group box
			if (fGroupBoxVisible && GetGroupBoxBounds(rightToLeft).Contains(x, y))
			{
				int groupIndex, colIndex, bx, by, bw, bh;
				bool hit;
				using (Graphics g = CreateGraphics())
					hit = GetGroupBoxColHdrFromPointInternal(g, x, y, rightToLeft, out groupIndex, out colIndex,
						out bx, out by, out bw, out bh);
				if (!hit)
				{
					LeaveHeader();
					return;
				}
				Rectangle bounds = new Rectangle(bx, by, bw, bh);
				elemControl = GetElemControlUnderMouse(iGGridSection.Header, 0, colIndex, x, y,
					bx, by, bw, bh, rightToLeft, true, out elemBounds);
				iGMouseEventsData md = new iGMouseEventsData(x, y, button, iGMouseArea.Header, 0, 1,
					GetColOrder(colIndex), 1, hotState, bounds, true, groupIndex, elemControl, elemBounds, null);
				bool same = !fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header &&
					fMouseData.HeaderGroupBox && fMouseData.GroupBoxColIndex == groupIndex;
				SetHeaderMouseData(md, same, colIndex, button);
				return;
			}

			int rowIndex, rowCount, colOrder, colCount;
			Rectangle cellBounds;
			bool overCell = GetColHdrFromPointInternal(x, y, out rowIndex, out rowCount, out colOrder, out colCount, out cellBounds);

			// a column divider
			iGColDividerHit divider = null;
			int hdrRowIndex, hdrRowY, hdrRowHeight;
			if (GetHeaderRowFromY(y, out hdrRowIndex, out hdrRowY, out hdrRowHeight) && !GetHeaderRowHdrBounds(rightToLeft).Contains(x, y))
				divider = GetColDividerAtPoint(x, y, overCell, rowIndex, colOrder, colCount, cellBounds, rightToLeft);

			if (overCell)
			{
				int colIndex = GetColIndexOfColHdr(false, false, rowIndex, colOrder);
				int elemX = cellBounds.X, elemWidth = cellBounds.Width, elemHeight = cellBounds.Height;
				bool headerHasBorder = GetHeaderHasBorder();
				ExcludeGridLinesFromColHdrBounds(rowIndex, colOrder + colCount - 1, headerHasBorder, rightToLeft,
					ref elemX, ref elemWidth, ref elemHeight);
				if (divider != null)
				{
					elemControl = iGElemControl.None;
					elemBounds = Rectangle.Empty;
				}
				else
					elemControl = GetElemControlUnderMouse(iGGridSection.Header, rowIndex, colIndex, x, y,
						elemX, cellBounds.Y, elemWidth, elemHeight, rightToLeft, false, out elemBounds);
				iGMouseEventsData md = new iGMouseEventsData(x, y, button, iGMouseArea.Header, rowIndex, rowCount,
					colOrder, colCount, hotState, cellBounds, false, -1, elemControl, elemBounds, divider);
				bool same = !fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header && !fMouseData.HeaderGroupBox &&
					!fMouseData.IsHeaderExtraCell && !fMouseData.IsHeaderRowHdr &&
					fMouseData.RowIndex == rowIndex && fMouseData.ColOrder == colOrder;
				SetHeaderMouseData(md, same, colIndex, button);
				return;
			}

			// the header part over the row header
			Rectangle rowHdrBounds = GetHeaderRowHdrBounds(rightToLeft);
			if (rowHdrBounds.Contains(x, y))
			{
				iGMouseEventsData md = iGMouseEventsData.CreateHeaderRowHdrData(fHeaderRowCount, rowHdrBounds, new Point(x, y));
				md.MouseButton = button;
				md.State = hotState;
				bool same = !fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header && fMouseData.IsHeaderRowHdr;
				SetHeaderMouseData(md, same, -1, button);
				return;
			}

			// the part beyond the last column
			Rectangle extraBounds = GetHeaderExtraCellBounds(rightToLeft);
			if (extraBounds.Width > 0 && extraBounds.Height > 0 && extraBounds.Contains(x, y))
			{
				iGMouseEventsData md = iGMouseEventsData.CreateHeaderExtraCellData(fHeaderRowCount, extraBounds, new Point(x, y));
				md.MouseButton = button;
				md.State = hotState;
				md.Tag = divider;
				bool same = !fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header && fMouseData.IsHeaderExtraCell;
				SetHeaderMouseData(md, same, -1, button);
				return;
			}

			LeaveHeader();
		}

		// The mouse is over no part of the header: the header under it before is left.
		private void LeaveHeader()
		{
			if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header)
			{
				DoColHdrMouseLeaveWrapper();
				if (fMouseData.IsEmpty)
					return;
			}
			fMouseData = iGMouseEventsData.Empty;
			SetCursor(null);
		}

		// Stores the mouse data of a header part; raises leave and enter when the part changed, and
		// the move event.
		private void SetHeaderMouseData(iGMouseEventsData md, bool samePart, int colIndex, MouseButtons button)
		{
			if (!samePart)
			{
				if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header)
				{
					DoColHdrMouseLeaveWrapper();
					if (fMouseData.IsEmpty)
						return;
				}
				fMouseData = md;
				if (colIndex >= 0 && !md.HeaderGroupBox)
					fColHdrDrawnHot = new iGColHdrNavigator(md.RowIndex, colIndex, md.CellBounds);
				DoColHdrMouseEnter();
				if (fMouseData.IsEmpty)
					return;
				GridToolTipInitFromMouseData();
				if (md.ElemControl != iGElemControl.None && colIndex >= 0)
				{
					GridToolTipAdjustForElemControl(md.RowIndex, colIndex, true, md.ElemControl);
					Invalidate(md.CellBounds);
				}
			}
			else
			{
				if (md.ElemControl != fMouseData.ElemControl)
				{
					if (md.ElemControl != iGElemControl.None && colIndex >= 0)
						GridToolTipAdjustForElemControl(md.RowIndex, colIndex, true, md.ElemControl);
					else if (fToolTipForCellControlDiffers)
						GridToolTipSetTo(fToolTipTextForCell, fToolTipAutoPopDelay);
					Invalidate(md.CellBounds);
				}
				fMouseData = md;
			}

			if (!IsAnyDropDownActive())
				SetCursor(IsMouseOverColDivider() ? Cursors.VSplit : null);

			DoColHdrMouseMove(button);
		}

		// The header part over the row header.
		private Rectangle GetHeaderRowHdrBounds(bool rightToLeft)
		{
			if (!fRowHeader.Visible)
				return Rectangle.Empty;
			return new Rectangle(GetRowHeaderAreaLeft(rightToLeft), GetEffectiveBorderWidth() + GetGroupBoxHeight(),
				fRowHeader.EffectiveWidth(), HeaderVisibleRowsTotalHeight);
		}

		// Whether the header painter draws the borders of the header cells (no grid lines then).
		private bool GetHeaderHasBorder()
		{
			IiGControlPaint headerControlPaint, comboControlPaint;
			iGIndent indent;
			bool headerHasBorder, comboRenderWithXPStyles;
			GetHeaderDrawParams(true, out headerControlPaint, out comboControlPaint, out indent,
				out headerHasBorder, out comboRenderWithXPStyles);
			return headerHasBorder;
		}

		/// <summary>
		/// A mouse button is pressed over the header. The left button on a divider prepares a
		/// resize, on the combo button opens the header's drop-down, elsewhere on a column header
		/// presses it (a release sorts, a drag moves or groups the column).
		/// </summary>
		private void ProcessHeaderMouseDown(int x, int y, MouseButtons button)
		{
			fMouseData.MousePos = new Point(x, y);
			fMouseData.MouseDownMousePos = fMouseData.MousePos;
			fMouseData.State = iGControlState.Pressed;
			fMouseData.MouseButton = button;

			bool onDivider = fMouseData.Tag is iGColDividerHit;
			bool onColHdr = !fMouseData.IsHeaderExtraCell && !fMouseData.IsHeaderRowHdr && fMouseData.ColOrder >= 0;
			fMouseData.MouseDownOnAColHdr = button == MouseButtons.Left && onColHdr && !onDivider &&
				fMouseData.ElemControl == iGElemControl.None;

			InvalidateMouseDataCellOnPressChangedIfRequired();

			// A handler may prohibit the default actions: sorting, pressing, the drop-down.
			bool doDefault = DoColHdrMouseDown(button);
			if (fMouseData.IsEmpty)
				return;

			if (!doDefault)
			{
				fMouseData.State = iGControlState.Hot;
				fMouseData.MouseDownOnAColHdr = false;
				InvalidateMouseDataCellOnPressChangedIfRequired();
				return;
			}

			if (button != MouseButtons.Left)
				return;

			if (onDivider)
			{
				// The resize works on the cell left of the divider; it starts with the first move.
				iGColDividerHit divider = (iGColDividerHit)fMouseData.Tag;
				fMouseData.RowIndex = divider.RowIndex;
				fMouseData.ColOrder = divider.ColOrder;
				fMouseData.ColCount = divider.ColCount;
				fMouseData.CellBounds = divider.Bounds;
				fMouseData.IsHeaderExtraCell = false;
				fMouseData.ElemControl = iGElemControl.None;
				return;
			}

			if (fMouseData.ElemControl == iGElemControl.ComboButton && onColHdr)
			{
				int rowIndex = fMouseData.RowIndex;
				int colIndex = GetColIndexOfColHdrFromMouseData();
				// The drop-down takes the mouse; the header is not left pressed.
				fMouseData.State = iGControlState.Hot;
				fMouseData.MouseButton = MouseButtons.None;
				Invalidate(fMouseData.CellBounds);
				if (fMouseData.HeaderGroupBox)
					rowIndex = 0;
				RequestEditColHdrInternal(rowIndex, colIndex, fMouseData.HeaderGroupBox ? fMouseData.CellBounds : Rectangle.Empty);
			}
		}

		/// <summary>
		/// The mouse moves while a button holds a header part: a divider resizes its columns, a
		/// column header is dragged to another place or into the group box.
		/// </summary>
		private void ProcessHeaderMouseMovePressed(int x, int y, MouseButtons button)
		{
			if (fMouseData.MouseButton == MouseButtons.Left)
			{
				if (IsMouseOverColDivider())
				{
					// The mouse-down position stays in the mouse data as the origin of the resize.
					ProcessHeaderMouseMoveColResize(x);
					if (fMouseData.IsEmpty)
						return;
				}
				else if (fMouseData.MouseDownOnAColHdr)
				{
					ProcessHeaderMouseMoveColMove(x, y);
					if (fMouseData.IsEmpty)
						return;
				}
			}
			DoColHdrMouseMove(button);
		}

		/// <summary>
		/// A mouse button is released over the header. It ends a resize or a drag; otherwise a left
		/// click on a column header raises the click events and sorts by the column (a click in the
		/// group box reverses the group order), and a click on an x-button removes the column from
		/// the grouping.
		/// </summary>
		private void ProcessHeaderMouseUp(int x, int y, MouseButtons button)
		{
			if (button == MouseButtons.Left && StopHeaderDragAction(true))
			{
				ProcessMouseMove(x, y, MouseButtons);
				return;
			}

			Keys modifierKeys = ModifierKeys;
			DoColHdrMouseUp(modifierKeys, button);
			if (fMouseData.IsEmpty)
				return;

			if (fMouseData.State == iGControlState.Pressed && button == MouseButtons.Left &&
				fMouseData.MouseButton == MouseButtons.Left && !IsMouseOverColDivider() &&
				fMouseData.CellBounds.Contains(x, y))
			{
				bool rightToLeft = RightToLeft == RightToLeft.Yes;
				iGElemControl elemControl = fMouseData.ElemControl;
				if (elemControl != iGElemControl.None && !fMouseData.ElemControlBounds.Contains(x, y))
					elemControl = iGElemControl.None;

				if (elemControl == iGElemControl.XButton)
				{
					if (DoColHdrXButtonClick())
					{
						if (fMouseData.IsEmpty)
							return;
						int colIndex = GetColIndexOfColHdrFromMouseData();
						if (CheckUnmergeCellsSortGroup(iGUnmergeCellsRequiredReason.Grouping, colIndex - 1))
						{
							SetGroupObjPropsFromLastGroupObj();
							GroupObject.SetSortOrder(GroupObject.fParams[colIndex].SortIndex, iGSortOrder.None);
							Group();
						}
						EmptyMouse();
						ProcessMouseMove(x, y, MouseButtons);
						return;
					}
				}
				else if (DoColHdrClick(modifierKeys, elemControl))
				{
					if (fMouseData.IsEmpty)
						return;
					if (elemControl == iGElemControl.None && !fMouseData.IsHeaderExtraCell && !fMouseData.IsHeaderRowHdr)
					{
						if (fMouseData.HeaderGroupBox)
						{
							DoDefaultGroupInternal(fColIdxFromOrd[fMouseData.ColOrder]);
						}
						else if (fMergedCellCountVert == 0)
						{
							// Ctrl or Shift adds the columns to the sort keys.
							DoDefaultSortInternal(fMouseData.ColOrder, fMouseData.ColCount, modifierKeys,
								iGSortOrder.None, true);
						}
						// sorting and grouping move the layout: the mouse is hit-tested again
						fMouseData.State = iGControlState.Normal;
						fMouseData.MouseButton = MouseButtons.None;
						fMouseData.MouseDownOnAColHdr = false;
						ProcessMouseMove(x, y, MouseButtons);
						return;
					}
				}
				if (fMouseData.IsEmpty)
					return;
			}

			fMouseData.State = iGControlState.Normal;
			fMouseData.MouseButton = MouseButtons.None;
			fMouseData.MouseDownOnAColHdr = false;
			if (fMouseData.Tag is iGColResizeData)
				fMouseData.Tag = null;
			InvalidateMouseDataCellOnPressChangedIfRequired();
			ProcessMouseMove();
		}

		/// <summary>
		/// A double click in the header: on a column divider it fits the width of the columns to
		/// their contents (unless a ColDividerDoubleClick handler prohibits it), on a column
		/// header it raises ColHdrDoubleClick.
		/// </summary>
		private void ProcessHeaderDoubleClick()
		{
			if (IsMouseOverColDivider())
			{
				int rowIndex, colOrder, colCount;
				iGColDividerHit divider = fMouseData.Tag as iGColDividerHit;
				if (divider != null)
				{
					rowIndex = divider.RowIndex;
					colOrder = divider.ColOrder;
					colCount = divider.ColCount;
				}
				else
				{
					rowIndex = fMouseData.RowIndex;
					colOrder = fMouseData.ColOrder;
					colCount = fMouseData.ColCount;
				}
				if (!DoColDividerDoubleClick(rowIndex, colOrder) || fMouseData.IsEmpty)
					return;

				// the width events report the fitted header cell
				fMouseData.RowIndex = rowIndex;
				fMouseData.ColOrder = colOrder;
				fMouseData.ColCount = colCount;
				DoColWidthStartChange(GetWidthFromWidths(colOrder, colCount));
				if (fMouseData.IsEmpty)
					return;
				BeginUpdate();
				try
				{
					for (int order = colOrder; order < colOrder + colCount; order++)
					{
						int colIndex = fColIdxFromOrd[order];
						iGColData colData = fColDatas[colIndex];
						if (!colData.AllowSizing || !IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
							continue;
						iGColDisposition disposition = GetColDisposition(order);
						if (fAutoResizeCols && disposition != iGColDisposition.Normal &&
							disposition != iGColDisposition.AboveRowText)
							continue;
						AutoWidthCol(colIndex, false, 0, fRowCount, true, iGRowTextKinds.All);
					}
				}
				finally
				{
					EndUpdate(false);
				}
				InvalidateGridAndAdjustScrollBarsIfRedraw();
				if (fMouseData.IsEmpty)
					return;
				DoColWidthEndChange(GetWidthFromWidths(colOrder, colCount));
				if (fMouseData.IsEmpty)
					return;
				fMouseData.State = iGControlState.Normal;
				fMouseData.MouseButton = MouseButtons.None;
				ProcessMouseMove();
				return;
			}

			DoColHdrDoubleClick();
		}

		/// <summary>
		/// Ends a column resize or a column drag (applying it or not). Returns whether one was
		/// running.
		/// </summary>
		private bool StopHeaderDragAction(bool apply)
		{
			if (IsColMoving())
			{
				StopAutoScrollTimer();
				DoStopHeaderActionColMove(apply);
				fMouseData.Tag = null;
				fMouseData.MouseDownOnAColHdr = false;
				return true;
			}
			if (fIsColResizing)
			{
				DoStopHeaderActionColResize(apply);
				fMouseData.Tag = null;
				fMouseData.MouseDownOnAColHdr = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Ends any action of the mouse in the header: a resize, a drag or a pressed column header.
		/// Returns whether one was running.
		/// </summary>
		private bool StopHeaderAction(bool apply)
		{
			if (StopHeaderDragAction(apply))
				return true;
			if (fMouseData.State == iGControlState.Pressed)
			{
				fMouseData.State = iGControlState.Normal;
				fMouseData.MouseButton = MouseButtons.None;
				fMouseData.MouseDownOnAColHdr = false;
				if (fMouseData.Tag is iGColResizeData)
					fMouseData.Tag = null;
				InvalidateMouseDataCellOnPressChangedIfRequired();
				return true;
			}
			return false;
		}

		#endregion

		#region Footer mouse events

		private void DoFooterCellMouseEnter()
		{
			OnFooterCellMouseEnter(new iGFooterCellMouseEnterLeaveEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(), fMouseData.CellBounds));
		}

		private void DoFooterCellMouseLeave()
		{
			OnFooterCellMouseLeave(new iGFooterCellMouseEnterLeaveEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(), fMouseData.CellBounds));
		}

		private void DoFooterCellMouseLeaveWrapper()
		{
			DoFooterCellMouseLeave();
			GridToolTipClear();
		}

		private void DoFooterCellMouseMove(MouseButtons button)
		{
			OnFooterCellMouseMove(new iGFooterCellMouseMoveEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(), button,
				fMouseData.CellBounds, fMouseData.MousePos, ModifierKeys));
		}

		private void DoFooterCellMouseDown()
		{
			OnFooterCellMouseDown(new iGFooterCellMouseDownEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(), fMouseData.MouseButton,
				fMouseData.CellBounds, fMouseData.MousePos, ModifierKeys));
		}

		private void DoFooterCellMouseUp()
		{
			OnFooterCellMouseUp(new iGFooterCellMouseUpEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(), fMouseData.MouseButton,
				fMouseData.CellBounds, fMouseData.MousePos, ModifierKeys));
		}

		private void DoFooterCellClick(Keys modifierKeys)
		{
			OnFooterCellClick(new iGFooterCellClickEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(),
				fMouseData.CellBounds, modifierKeys));
		}

		private void DoFooterCellDoubleClick()
		{
			OnFooterCellDoubleClick(new iGFooterCellDoubleClickEventArgs(fMouseData.RowIndex,
				GetColIndexOfFooterCellFromMouseData() - 1, GetFooterCellKindFromMouseData(), fMouseData.CellBounds));
		}

		protected virtual void OnFooterCellMouseEnter(iGFooterCellMouseEnterLeaveEventArgs e)
		{
			if (FooterCellMouseEnter != null)
				FooterCellMouseEnter(this, e);
		}

		protected virtual void OnFooterCellMouseLeave(iGFooterCellMouseEnterLeaveEventArgs e)
		{
			if (FooterCellMouseLeave != null)
				FooterCellMouseLeave(this, e);
		}

		protected virtual void OnFooterCellMouseMove(iGFooterCellMouseMoveEventArgs e)
		{
			if (FooterCellMouseMove != null)
				FooterCellMouseMove(this, e);
		}

		protected virtual void OnFooterCellMouseDown(iGFooterCellMouseDownEventArgs e)
		{
			if (FooterCellMouseDown != null)
				FooterCellMouseDown(this, e);
		}

		protected virtual void OnFooterCellMouseUp(iGFooterCellMouseUpEventArgs e)
		{
			if (FooterCellMouseUp != null)
				FooterCellMouseUp(this, e);
		}

		protected virtual void OnFooterCellClick(iGFooterCellClickEventArgs e)
		{
			if (FooterCellClick != null)
				FooterCellClick(this, e);
		}

		protected virtual void OnFooterCellDoubleClick(iGFooterCellDoubleClickEventArgs e)
		{
			if (FooterCellDoubleClick != null)
				FooterCellDoubleClick(this, e);
		}

		#endregion
	}
}
