/*
 * Lays out the grid's two scroll bars and reacts to their changes. AdjustScrollBars recomputes
 * frozen row and column sizes, works out scrollable content and client sizes, decides both bars'
 * visibility together, then sets each bar's range, position and visibility. While fRedraw is
 * false, layout only records a clamped maximum and returns. The ValueChanged handlers keep the
 * viewport's first-row state (index, hidden height, visible rows before it) in step with the
 * vertical value, then either shift pixels with ScrollWindowEx or invalidate the area. The
 * remaining members raise the grid's public scroll bar events and draw action glyphs on custom
 * buttons.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Resources;
using System.Security;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid: Control, ISupportInitialize, ICustomTypeDescriptor
	{
		/// <summary>
		/// Win32 ScrollWindowEx flag that invalidates the region uncovered by the scroll, so the
		/// next paint fills the new strip.
		/// </summary>
		private const int SW_INVALIDATE = 0x0002;

		// Fix the visibility of both scroll bars.
		// If scroll bar will be visible when other scroll bar is not visible,
		// that will change the client rectangle size.
		// After that scroll bar visibility can be changed.
		// So, this method must avoid any infinite loops.
		private void GetScrollBarsVisible(out bool hScrollVisible, out bool vScrollVisible,
			ref int clientWidth, ref int clientHeight, int width, int height)
		{
			hScrollVisible = GetScrollBarVisible(width, clientWidth, fHScrollBarVisibility);
			vScrollVisible = GetScrollBarVisible(height, clientHeight, fVScrollBarVisibility);
			// Example: content 500 x 300, client 480 x 310, bar thickness 17. The horizontal bar
			// shows (500 > 480), clientHeight drops to 293, and the vertical recheck now shows
			// that bar too (300 > 293), so clientWidth drops by its width.
			if (hScrollVisible)
			{
				clientHeight -= fHScrollBar.Height;
				vScrollVisible = GetScrollBarVisible(height, clientHeight, fVScrollBarVisibility);
			}
			if (vScrollVisible)
			{
				clientWidth -= fVScrollBar.Width;
				// Only a hidden horizontal bar is rechecked. The client size only shrinks here, so
				// a bar that is shown never goes back to hidden, and each bar is decided at most
				// twice.
				if (!hScrollVisible)
				{
					hScrollVisible = GetScrollBarVisible(width, clientWidth, fHScrollBarVisibility);
					if (hScrollVisible)
						clientHeight -= fHScrollBar.Height;
				}
			}
		}

		internal bool GetVScrollBarVisible(int headerSize, int borderSize)
		{
			// Compares the total height of visible rows with the control height minus header and
			// both borders. No frozen rows, footer or horizontal bar are subtracted here.
			return GetScrollBarVisible(fVisibleRowsHeight, Height - headerSize - 2 * borderSize, fVScrollBarVisibility);
		}

		/// <summary>
		/// Hide overrides everything and Always shows the bar whatever the size. Otherwise the bar
		/// shows only when content is strictly larger than the visible size, so equal sizes need no
		/// bar.
		/// </summary>
		private bool GetScrollBarVisible(int size, int visibleSize, iGScrollBarVisibility visibility)
		{
			return (size > visibleSize || visibility == iGScrollBarVisibility.Always) &&
				visibility != iGScrollBarVisibility.Hide;
		}

		/// <summary>
		/// Returns 0 for a hidden bar, so callers can subtract the result without checking
		/// visibility first.
		/// </summary>
		private int GetVScrollBarWidth()
		{
			return GetVScrollBarWidth(fVScrollBarVisible);
		}

		private int GetVScrollBarWidth(bool vScrollBarVisible)
		{
			if (vScrollBarVisible)
				return fVScrollBar.Width;
			return 0;
		}

		/// <summary>
		/// Returns 0 for a hidden bar, like the vertical width helper.
		/// </summary>
		private int GetHScrollBarHeight()
		{
			return GetHScrollBarHeight(fHScrollBarVisible);
		}

		private int GetHScrollBarHeight(bool hScrollBarVisible)
		{
			if (hScrollBarVisible)
				return fHScrollBar.Height;
			return 0;
		}

		internal void AdjustScrollBars()
		{
			// Must run first: the size calculation below subtracts fFrozenRowsHeight and
			// fFrozenColsWidth.
			SetFrozenAreaSizes();

			int borderWidth = GetEffectiveBorderWidth();

			int scrollableAreaWidth, scrollableAreaHeight, clientWidth, clientHeight;
			GetScrollableCellsAndClientAreaSize(borderWidth, out scrollableAreaWidth, out scrollableAreaHeight, out clientWidth, out clientHeight);

			bool hScrollVisible, vScrollVisible;
			// clientWidth and clientHeight come back reduced by whichever bars will show, and
			// these reduced sizes become each bar's LargeChange.
			GetScrollBarsVisible(out hScrollVisible, out vScrollVisible, ref clientWidth, ref clientHeight, scrollableAreaWidth, scrollableAreaHeight);

			// Each bar gets the other's visibility so its length and position can leave room for
			// the corner between them.
			SetVScrollBarVisibility(vScrollVisible, hScrollVisible, scrollableAreaHeight, clientHeight, borderWidth);
			SetHScrollBarVisibility(hScrollVisible, vScrollVisible, scrollableAreaWidth, clientWidth, borderWidth);
		}
		
		/// <summary>
		/// Sums the heights of frozen rows that are visible by their own flag, their parent's
		/// expansion and the filter. It also sums the widths of visible frozen columns, taken in
		/// display order.
		/// </summary>
		private void SetFrozenAreaSizes()
		{
			fFrozenRowsHeight = 0;
			// Bounded by both counts, so a frozen count larger than the row count cannot index
			// past the last row.
			for (int i = 0; i < fFrozenRowCount && i < fRowCount; i++)
			{
				iGRowData rowData = GetRowDataInternal(i);
				if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
				{
					fFrozenRowsHeight += rowData.Height;
				}
			}

			fFrozenColsWidth = 0;
			fFrozenVisibleColCount = 0;
			for (int i = 0; i < fFrozenColCount && i < fColCount; i++)
			{
				// i is a display position; fColIdxFromOrd maps it to the index used in fColDatas.
				int colIndex = fColIdxFromOrd[i];
				iGColData colData = fColDatas[colIndex];
				if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
				{
					fFrozenColsWidth += colData.Width;
					fFrozenVisibleColCount++;
				}
			}
			// Group level indentation is added to the frozen width only when at least one frozen
			// column is visible.
			if (fFrozenVisibleColCount > 0)
				fFrozenColsWidth += GetGroupLevelsExtraWidth();
		}

		private void GetScrollableCellsAndClientAreaSize(
			int borderSize,
			out int scrollableWidth, out int scrollableHeight, out int clientWidth, out int clientHeight)
		{
			// Example: visible rows 1000, frozen rows 60 and trailing margin 20 give a scrollable
			// height of 960.
			scrollableHeight = fVisibleRowsHeight - fFrozenRowsHeight + fMarginAfterLastRow;
			scrollableWidth =  fVisibleColsWidth - fFrozenColsWidth + fMarginAfterLastCol;

			// Client height excludes header, footer, both borders and the frozen rows. Client
			// width excludes both borders, frozen columns and the row header.
			clientHeight = Height - GetHeaderAreaHeight() - GetFooterAreaHeight() - 2 * borderSize - fFrozenRowsHeight;
			clientWidth = Width - 2 * borderSize - fFrozenColsWidth - fRowHeader.EffectiveWidth();
		}

		private void SetVScrollBarVisibility(bool vScrollBarVisible, bool hScrollBarVisible,
			int scrollableRowsHeight, int scrollableAreaHeight, int borderSize)
		{
			// max is how far the content can scroll. Example: content 960 with a 400 page gives
			// 560, so Value is kept within 0 to 560.
			int max = scrollableRowsHeight - scrollableAreaHeight;

			// With redraw off, only the smallest positive maximum seen is kept, or 0 once content
			// fits. The bar's own properties are left untouched.
			if (!fRedraw)
			{
				if (max > 0)
					fRedrawOffVScrollBarMaxValue = Math.Min(fRedrawOffVScrollBarMaxValue, max);
				else
					fRedrawOffVScrollBarMaxValue = 0;
				return;
			}

			if (max > 0)
			{
				// On the change from not scrollable to scrollable, the first-row state is reset to
				// the first row after the frozen ones before the range is applied.
				if (!fAreCellsSrollableVert)
				{
					NullViewportFirstRowVars();
					fAreCellsSrollableVert = true;
				}
				
				fVScrollBar.Maximum = scrollableRowsHeight - 1;
				fVScrollBar.LargeChange = scrollableAreaHeight;

				// Скрол мог быть, а максимум теперь уменьшился.
				if (fVScrollBar.Value > max)
				{
					SetVScrollBarValue(max, true);
				}
			}
			else
			{
				// Visibility was decided separately, so with Always the bar is still laid out
				// below even when max is 0 or less.
				HideVScrollBar();
			}

			// Установили свойства скроллбара вертикального
			if (vScrollBarVisible)
			{
				// Top is set before LayoutVScrollBar because that method computes the height from
				// Top.
				fVScrollBar.Top = borderSize;
				LayoutVScrollBar(borderSize, hScrollBarVisible);

				// Locked when the page size is zero or the cells cannot scroll vertically.
				fVScrollBar.Locked = fVScrollBar.LargeChange == 0 || !fAreCellsSrollableVert;

				SetVScrollBarVisible(true);	
			}
			else
			{
				SetVScrollBarVisible(false);
			}
		}
		
		private void SetHScrollBarVisibility(bool hScrollBarVisible, bool vScrollBarVisible,
			int scrollableColsWidth, int scrollableAreaWidth, int borderSize)
		{
			int max = scrollableColsWidth - scrollableAreaWidth;

			if (!fRedraw)
			{
				if (max > 0)
					fRedrawOffHScrollBarMaxValue = Math.Min(fRedrawOffHScrollBarMaxValue, max);
				else
					fRedrawOffHScrollBarMaxValue = 0;
				return;
			}

			if (max > 0)
			{
				// Unlike the vertical path, no viewport state is reset here; horizontal scrolling
				// keeps no first-column bookkeeping in this code.
				fAreCellsSrollableHorz = true;
				
				fHScrollBar.Maximum = scrollableColsWidth-1;
				fHScrollBar.LargeChange = scrollableAreaWidth;

				// Скрол мог быть, а максимум теперь уменьшился.
				if (fHScrollBar.Value > max)
					SetHScrollBarValue(max, true);
			}
			else
			{
				HideHScrollBar();
			}

			// Установили свойства скроллбара горизонтального
			if (hScrollBarVisible)
			{
				// In right-to-left mode LayoutVScrollBar puts the vertical bar on the left, so the
				// horizontal bar starts to its right.
				if (RightToLeft == RightToLeft.Yes && vScrollBarVisible) 
					fHScrollBar.Left = borderSize + fVScrollBar.Width;
				else
					fHScrollBar.Left = borderSize;
				
				LayoutHScrollBar(borderSize, vScrollBarVisible);

				fHScrollBar.Locked = fHScrollBar.LargeChange == 0 || !fAreCellsSrollableHorz;
				
				SetHScrollBarVisible(true);
			}
			else
			{
				SetHScrollBarVisible(false);
			}
		}
		
		/// <summary>
		/// Docks the bar to the right edge, or the left edge in right-to-left mode. Its height runs
		/// from Top to the inner bottom border, less the horizontal bar's height, leaving the
		/// corner free.
		/// </summary>
		private void LayoutVScrollBar(int borderSize, bool hScrollVisible)
		{
			if (RightToLeft == RightToLeft.Yes)
				fVScrollBar.Left = borderSize;
			else
				fVScrollBar.Left = Width - borderSize - fVScrollBar.Width;
			
			int h = Height - borderSize - fVScrollBar.Top;
			if (hScrollVisible)
				h -= fHScrollBar.Height;
			fVScrollBar.Height = h;
		}

		/// <summary>
		/// Docks the bar to the inner bottom border and spans the width between borders, less the
		/// vertical bar's width. The caller sets Left.
		/// </summary>
		private void LayoutHScrollBar(int borderSize, bool vScrollVisible)
		{
			fHScrollBar.Top =  Height - borderSize - fHScrollBar.Height;
			
			int w = Width - 2 * borderSize;
			if (vScrollVisible)
				w -= fVScrollBar.Width;
			fHScrollBar.Width = w;
		}

		/// <summary>
		/// ScrollWindowEx copies pixels that are already on screen. It is allowed only when the
		/// background is opaque, has no image and no pending repaint, and no watermark, custom
		/// background or post-paint was drawn.
		/// </summary>
		private bool CanUseNativeScrollGeneral()
		{
			return !fProhibitNativeScrollWindow && BackgroundImage == null
				&& BackColor.A == 255
				&& ControlHasNoUpdateRegion() && !fWatermarkWasDrawn && !fDrawCustomBackground && !fPostPaintEnabled;
		}

		private bool ControlHasNoUpdateRegion()
		{
			// GetUpdateRect with a null rectangle reports whether any part of the window is
			// waiting to be repainted. Copying such pixels would move stale content.
			return !iGNativeMethods.GetUpdateRect(Handle, IntPtr.Zero, false);
		}

		// Перемещение вертикального ScrollBar.ValueChanged.
		private void fVScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Editing is cancelled even while redraw is off, before the early return.
			CancelAnyEdit();

			if (!fRedraw)
				return;

			// The argument is the scroll position where the current first row begins. Example: old
			// value 130 with 10 pixels of it hidden gives 120.
			if (fVScrollBar.Value > fOldVScrollValue)
				AdjustViewportFirstRowVars_Plus(fOldVScrollValue - fViewportFirstRowHiddenHeight);
			else if (fVScrollBar.Value < fOldVScrollValue)
				AdjustViewportFirstRowVars_Minus(fOldVScrollValue - fViewportFirstRowHiddenHeight);

			// Native copying is skipped when vertical merged cells exist, as well as when the bar
			// paints with reduced opacity.
			if (!fVScrollBar.SuppressOnPaint && CanUseNativeScrollGeneral() && fMergedCellCountVert == 0)
			{
				Rectangle r = GetBoundsOfScrollableVertArea();
				int delta = fOldVScrollValue - fVScrollBar.Value;
				// If the shift is as large as the area, nothing copied would stay visible, so the
				// whole area is invalidated instead. A positive delta moves pixels down when the
				// value decreases.
				if (r.Height > Math.Abs(delta))
				{
					iGNativeMethods.iGRECT rect = new iGNativeMethods.iGRECT(r);
					iGNativeMethods.ScrollWindowEx(Handle, 0, delta,
						ref rect, ref rect, IntPtr.Zero, IntPtr.Zero,
						SW_INVALIDATE);
					// Records that the last native copy was vertical; the horizontal handler sets
					// it false.
					fScrollWindowVert = true;
					// Update paints the strip uncovered by the copy right away, before the next
					// scroll step.
					Update(); // Отрисовали грид в местах которые надо обновить.
				}
				else
				{
					InvalidateAfterScrollVert();
				}
			}
			else
			{
				InvalidateAfterScrollVert();
			}

			// The prohibition is cleared after every value change, so setting it affects only the
			// next change.
			fProhibitNativeScrollWindow = false;

			// Saved last, so the next change can compute its delta and direction from it.
			fOldVScrollValue = fVScrollBar.Value;

			MouseOnScroll();

			OnVScrollBarValueChanged(EventArgs.Empty);
		}

		private Rectangle GetBoundsOfScrollableVertArea()
		{
			// Moved down past the frozen rows so they are neither copied nor shifted.
			Rectangle r = GetCellsAndRowHeaderAreaBounds(true);
			r.Y += fFrozenRowsHeight;
			r.Height -= fFrozenRowsHeight;
			return r;
		}

		private void InvalidateAfterScrollVert()
		{
			int borderSize = GetEffectiveBorderWidth();
			int headerHeight = GetHeaderAreaHeight();
			// Covers everything below the header and frozen rows, between the borders, including
			// the row header.
			Invalidate(Rectangle.FromLTRB(borderSize, headerHeight + borderSize + fFrozenRowsHeight, Width - borderSize, Height - borderSize));
		}
		
		// Перемещение горизонтального ScrollBar.ValueChanged.
		private void fHScrollBar_ValueChanged(object sender, EventArgs e)
		{
			CancelAnyEdit();
			
			if (!fRedraw) return;

			// Native horizontal copying is allowed only when there are no group rows, or the level
			// area scrolls with the cells.
			if (!fHScrollBar.SuppressOnPaint && CanUseNativeScrollGeneral() && (fGroupRowCount == 0 || IsLevelAreaScrollable()))
			{
				Rectangle r = GetBoundsOfScrollableHorzArea();

				int delta = fOldHScrollValue - fHScrollBar.Value;
				if (r.Width > Math.Abs(delta))
				{
					// In right-to-left mode the content moves the other way on screen, so the
					// pixel shift is negated.
					if (RightToLeft == RightToLeft.Yes)
						delta = -delta;
					iGNativeMethods.iGRECT rect = new iGNativeMethods.iGRECT(r);
					iGNativeMethods.ScrollWindowEx(Handle, delta, 0,
						ref rect, ref rect, IntPtr.Zero, IntPtr.Zero,
						SW_INVALIDATE);
					fScrollWindowVert = false;
					Update(); // Отрисовали грид в местах которые надо обновить.
				}
				else
				{
					InvalidateAfterScrollHorz();
				}
			}
			else
			{
				InvalidateAfterScrollHorz();
			}

			fProhibitNativeScrollWindow = false;

			fOldHScrollValue = fHScrollBar.Value;

			MouseOnScroll();

			OnHScrollBarValueChanged(EventArgs.Empty);
		}

		private Rectangle GetBoundsOfScrollableHorzArea()
		{
			int borderSize = GetEffectiveBorderWidth();
			int rowHeaderWidth = fRowHeader.EffectiveWidth();
			int groupHeight = GetGroupBoxHeight();
			int vScrollBarWidth = GetVScrollBarWidth();
			// In right-to-left mode the area starts after the left-hand vertical bar, with row
			// header and frozen columns on the right. The width is the same in both modes. Top
			// stops at the group box, so column headers move with the cells.
			int left = RightToLeft == RightToLeft.Yes ? borderSize + vScrollBarWidth : borderSize + rowHeaderWidth + fFrozenColsWidth;
			int top = borderSize + groupHeight;
			int width = Width - 2 * borderSize - rowHeaderWidth - vScrollBarWidth - fFrozenColsWidth;
			int height = Height - 2 * borderSize - groupHeight - GetHScrollBarHeight();
			return new Rectangle(left, top, width, height);
		}

		private void InvalidateAfterScrollHorz()
		{
			int borderSize = GetEffectiveBorderWidth();
			int rowHeaderWidth = fRowHeader.EffectiveWidth();
			// Leaves out the row header: on the right in right-to-left mode, on the left
			// otherwise.
			if (RightToLeft == RightToLeft.Yes)
				Invalidate(Rectangle.FromLTRB(borderSize, borderSize, Width - borderSize - rowHeaderWidth, Height - borderSize));
			else
				Invalidate(Rectangle.FromLTRB(borderSize + rowHeaderWidth, borderSize, Width - borderSize, Height - borderSize));
		}

		/// <summary>
		/// Resets the viewport to the first row after the frozen ones, with nothing hidden. Visible
		/// frozen rows are counted as the rows before it.
		/// </summary>
		private void NullViewportFirstRowVars()
		{
			fViewportFirstRowIndex = fFrozenRowCount;
			fViewportFirstRowHiddenHeight = 0;
			fViewportFirstRowVisibleCountBefore = 0;
			for (int i = 0; i < fFrozenRowCount && i < fRowCount; i++)
			{
				iGRowData rowData = GetRowDataInternal(i);
				if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
				{
					fViewportFirstRowVisibleCountBefore++;
				}
			}
		}

		private void NullVScrollBar()
		{
			fOldVScrollValue = 0;
			SetVScrollBarValue(0, true);
		}

		/// <summary>
		/// Walks back from the current first row while the new value lies above its top. Only
		/// visible rows subtract their height, and the walk stops at the first non-frozen row.
		/// Example: top 120, new value 50, earlier rows 40 and 50 high give top 80 then 30, so
		/// hidden height is 20.
		/// </summary>
		private void AdjustViewportFirstRowVars_Minus(int top)
		{
			if (fIgnoreAdjustViewportFirstRowVars) return;
			
			int vValue = fVScrollBar.Value;
			while (vValue < top)
			{
				if (fViewportFirstRowIndex > fFrozenRowCount)
				{
					iGRowData rowData = GetRowDataInternal(--fViewportFirstRowIndex);
					if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
					{
						--fViewportFirstRowVisibleCountBefore;
						top -= rowData.Height;
					}
				}
				else
					break;
			}
			fViewportFirstRowHiddenHeight = vValue - top;
		}

		/// <summary>
		/// Starts from the current row's bottom and advances while the new value reaches that
		/// bottom, adding each visible row's height and counting it. The walk stops at the last
		/// row. Example: row at 120, 40 high, new value 170, next row 30 high gives bottom 190 and
		/// hidden height 20.
		/// </summary>
		private void AdjustViewportFirstRowVars_Plus(int top)
		{
			if (fIgnoreAdjustViewportFirstRowVars) return;
			
			int value = fVScrollBar.Value;

			iGRowData rowData = GetRowDataInternal(fViewportFirstRowIndex);
			if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
				top += rowData.Height;
			while (value >= top)
			{
				if (fViewportFirstRowIndex < fRowCount - 1)
				{
					if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
						++fViewportFirstRowVisibleCountBefore;
					rowData = GetRowDataInternal(++fViewportFirstRowIndex);
					if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
						top += rowData.Height;
				}
				else
					break;
			}

			// Value minus the first row's bottom, plus its height, gives how far the value lies
			// below that row's top.
			fViewportFirstRowHiddenHeight = -top + value;
			if (IsRowVisibleInternal(rowData.Visible, rowData.VisibleParentExpanded, rowData.VisibleFiltered))
				fViewportFirstRowHiddenHeight += rowData.Height;
		}

		/// <summary>
		/// A hidden bar never contains the point. Otherwise the point is tested against the bar's
		/// Bounds.
		/// </summary>
		public bool IsPointOverVScrollBar(int x, int y)
		{
			if (fVScrollBar.Visible)
				return fVScrollBar.Bounds.Contains(x, y);
			return false;
		}

		public bool IsPointOverHScrollBar(int x, int y)
		{
			if (fHScrollBar.Visible)
				return fHScrollBar.Bounds.Contains(x, y);
			return false;
		}

		public bool IsPointOverSizeBox(int x, int y, bool checkSizeGripVisible)
		{
			if (!IsSizeBoxVisible()) return false;
			if (checkSizeGripVisible && !IsSizeGripVisible()) return false;
			return IsPointOverSizeBoxArea(x, y, false);
		}

		/// <summary>
		/// Tests the corner between the two bars. When wmNCHitTest is true the upper limits are
		/// skipped, so any point past the corner also counts.
		/// </summary>
		private bool IsPointOverSizeBoxArea(int x, int y, bool wmNCHitTest)
		{
			if (RightToLeft == RightToLeft.Yes)
				return (x <= fHScrollBar.Left) && (fVScrollBar.Bottom <= y) && (wmNCHitTest || (x < fVScrollBar.Right) && (y < fHScrollBar.Bottom));
			return (fHScrollBar.Right <= x) && (fVScrollBar.Bottom <= y) && (wmNCHitTest || (x < fVScrollBar.Right) && (y < fHScrollBar.Bottom));
		}

		/// <summary>
		/// Event raisers: each calls its handler only when one is attached.
		/// </summary>
		protected virtual void OnVScrollBarWidthChanged(EventArgs e)
		{
			if (VScrollBarWidthChanged != null)
				VScrollBarWidthChanged(this, e);
		}

		protected virtual void OnHScrollBarHeightChanged(EventArgs e)
		{
			if (HScrollBarHeightChanged != null)
				HScrollBarHeightChanged(this, e);
		}
		protected virtual void OnVScrollBarVisibleChanged(EventArgs e)
		{
			if (VScrollBarVisibleChanged != null)
				VScrollBarVisibleChanged(this, e);
		}
		protected virtual void OnHScrollBarVisibleChanged(EventArgs e)
		{
			if (HScrollBarVisibleChanged != null)
				HScrollBarVisibleChanged(this, e);
		}
		protected virtual void OnVScrollBarScroll(iGScrollEventArgs e)
		{
			if (VScrollBarScroll != null)
				VScrollBarScroll(this, e);
		}
		protected virtual void OnHScrollBarScroll(iGScrollEventArgs e)
		{
			if (HScrollBarScroll != null)
				HScrollBarScroll(this, e);
		}
		protected virtual void OnVScrollBarValueChanging(iGScrollBarValueChangingEventArgs e)
		{
			if (VScrollBarValueChanging != null)
				VScrollBarValueChanging(this, e);
		}
		protected virtual void OnHScrollBarValueChanging(iGScrollBarValueChangingEventArgs e)
		{
			if (HScrollBarValueChanging != null)
				HScrollBarValueChanging(this, e);
		}
		protected virtual void OnVScrollBarValueChanged(EventArgs e)
		{
			if (VScrollBarValueChanged != null)
				VScrollBarValueChanged(this, e);
		}
		protected virtual void OnHScrollBarValueChanged(EventArgs e)
		{
			if (HScrollBarValueChanged != null)
				HScrollBarValueChanged(this, e);
		}

		// Custom buttons events.
		protected virtual void OnVScrollBarCustomButtonClick(iGScrollBarCustomButtonClickEventArgs e)
		{
			if (VScrollBarCustomButtonClick != null)
				VScrollBarCustomButtonClick(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonDrawBackground(iGScrollBarCustomButtonDrawEventArgs e)
		{
			if (VScrollBarCustomButtonDrawBackground != null)
				VScrollBarCustomButtonDrawBackground(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonDrawForeground(iGScrollBarCustomButtonDrawEventArgs e)
		{
			if (VScrollBarCustomButtonDrawForeground != null)
				VScrollBarCustomButtonDrawForeground(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonMouseDown(iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			if (VScrollBarCustomButtonMouseDown != null)
				VScrollBarCustomButtonMouseDown(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonMouseUp(iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			if (VScrollBarCustomButtonMouseUp != null)
				VScrollBarCustomButtonMouseUp(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonMouseEnter(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			if (VScrollBarCustomButtonMouseEnter != null)
				VScrollBarCustomButtonMouseEnter(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonMouseLeave(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			if (VScrollBarCustomButtonMouseLeave != null)
				VScrollBarCustomButtonMouseLeave(this, e);
		}
		protected virtual void OnVScrollBarCustomButtonMouseMove(iGScrollBarCustomButtonMouseMoveEventArgs e)
		{
			if (VScrollBarCustomButtonMouseMove != null)
				VScrollBarCustomButtonMouseMove(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonClick(iGScrollBarCustomButtonClickEventArgs e)
		{
			if (HScrollBarCustomButtonClick != null)
				HScrollBarCustomButtonClick(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonDrawBackground(iGScrollBarCustomButtonDrawEventArgs e)
		{
			if (HScrollBarCustomButtonDrawBackground != null)
				HScrollBarCustomButtonDrawBackground(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonDrawForeground(iGScrollBarCustomButtonDrawEventArgs e)
		{
			if (HScrollBarCustomButtonDrawForeground != null)
				HScrollBarCustomButtonDrawForeground(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonMouseDown(iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			if (HScrollBarCustomButtonMouseDown != null)
				HScrollBarCustomButtonMouseDown(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonMouseUp(iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			if (HScrollBarCustomButtonMouseUp != null)
				HScrollBarCustomButtonMouseUp(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonMouseEnter(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			if (HScrollBarCustomButtonMouseEnter != null)
				HScrollBarCustomButtonMouseEnter(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonMouseLeave(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			if (HScrollBarCustomButtonMouseLeave != null)
				HScrollBarCustomButtonMouseLeave(this, e);
		}
		protected virtual void OnHScrollBarCustomButtonMouseMove(iGScrollBarCustomButtonMouseMoveEventArgs e)
		{
			if (HScrollBarCustomButtonMouseMove != null)
				HScrollBarCustomButtonMouseMove(this, e);
		}

		/// <summary>
		/// Forwards the inner bar's value-changing notification as the grid's event.
		/// </summary>
		private void fVScrollBar_ValueChanging(object sender, iGScrollBarValueChangingEventArgs e)
		{
			OnVScrollBarValueChanging(e);
		}
		
		private void fHScrollBar_ValueChanging(object sender, iGScrollBarValueChangingEventArgs e)
		{
			OnHScrollBarValueChanging(e);
		}

		private void fVScrollBar_Scroll(object sender, iGScrollEventArgs e)
		{
			// Search-as-type is cancelled on vertical scrolling unless it is currently filtering
			// rows.
			if (!IsSearchAsTypeFilteringActive())
			{
				CancelSearchAsType();
			}
			OnVScrollBarScroll(e);
		}

		private void fHScrollBar_Scroll(object sender, iGScrollEventArgs e)
		{
			OnHScrollBarScroll(e);
		}

		/// <summary>
		/// A thickness change alters the client area, so auto-sized columns are recomputed before
		/// the relayout, which runs only with redraw on.
		/// </summary>
		private void fVScrollBar_ThicknessChanged(object sender, EventArgs e)
		{
			if (fAutoResizeCols)
				DoAutoResizeCols(0, 0, false, true, true);
			
			if (fRedraw)
			{
				AdjustScrollBars();
			}

			OnVScrollBarWidthChanged(EventArgs.Empty);
		}

		private void fHScrollBar_ThicknessChanged(object sender, EventArgs e)
		{
			if (fAutoResizeCols)
				DoAutoResizeCols(0, 0, false, true, true);

			if (fRedraw)
			{
				AdjustScrollBars();
			}

			OnHScrollBarHeightChanged(EventArgs.Empty);
		}

		/// <summary>
		/// With SuppressOnPaint set, the bar's invalid rectangle is moved from bar coordinates into
		/// grid coordinates, so the grid repaints that part.
		/// </summary>
		private void fVScrollBar_Invalidated(object sender, InvalidateEventArgs e)
		{
			if (!fRedraw || !fVScrollBar.SuppressOnPaint)
				return;
			Rectangle r = e.InvalidRect;
			r.Offset(fVScrollBar.Left, fVScrollBar.Top);
			Invalidate(r);
		}

		private void fHScrollBar_Invalidated(object sender, InvalidateEventArgs e)
		{
			if (!fRedraw || !fHScrollBar.SuppressOnPaint)
				return;
			Rectangle r = e.InvalidRect;
			r.Offset(fHScrollBar.Left, fHScrollBar.Top);
			Invalidate(r);
		}

		private void VScrollBar_CustomButtonDrawBackground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
		{
			OnVScrollBarCustomButtonDrawBackground(e);
		}

		// Default CustomButton's paint when there is an Action assigned.
		private void VScrollBar_CustomButtonDrawForeground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
		{
			OnVScrollBarCustomButtonDrawForeground(e);
			DrawScrollBarCustomButtonAction(fVScrollBar, e);
		}

		/// <summary>
		/// Draws nothing if a handler set Handled, the button has an image, or the action has no
		/// glyph. When pressed, the glyph shifts by the custom painter's offset if it supports
		/// custom buttons, otherwise by the bar's style.
		/// </summary>
		private void DrawScrollBarCustomButtonAction(iGScrollBarBase scrollBar, iGScrollBarCustomButtonDrawEventArgs e)
		{
			iGScrollBarCustomButton b = scrollBar.CustomButtons[e.Index];
			if (e.Handled || b.ImageIndex >= 0) return;
			iGActions a = b.Action;
			if (!iGActionGlyphRenderer.CanRenderActionGlyph(a)) return;
			
			Color foreColor = e.State == iGControlState.Disabled ? 
				fScrollBarSettings.ForeColorDisabled : fScrollBarSettings.ForeColor;
			Rectangle rectGlyph = e.Bounds;
			if (e.State == iGControlState.HotPressed)
			{
				IiGControlPaint cp;
				if (fCustomControlPaint != null && 
					(fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ScrollBarCustomButton) != 0)
					cp = fCustomControlPaint;
				else
					cp = scrollBar.fControlPaintStyle.ControlPaint;
				rectGlyph.Offset(cp.PressedButtonContentOffset);
			}
			DrawActionGlyph(e.Graphics, rectGlyph, a, foreColor);
		}

		/// <summary>
		/// The button's action runs before the click event is raised.
		/// </summary>
		private void VScrollBar_CustomButtonClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
		{
			// Default CustomButton's action if Action prop is assigned.
			PerformAction(fVScrollBar.CustomButtons[e.Index].Action);

			OnVScrollBarCustomButtonClick(e);
		}
		private void VScrollBar_CustomButtonMouseDown(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			OnVScrollBarCustomButtonMouseDown(e);
		}
		private void VScrollBar_CustomButtonMouseUp(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			OnVScrollBarCustomButtonMouseUp(e);
		}
		private void VScrollBar_CustomButtonMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			OnVScrollBarCustomButtonMouseEnter(e);
		}
		private void VScrollBar_CustomButtonMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			OnVScrollBarCustomButtonMouseLeave(e);
		}
		private void VScrollBar_CustomButtonMouseMove(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e)
		{
			OnVScrollBarCustomButtonMouseMove(e);
		}
		/// <summary>
		/// The button's action runs before the click event is raised.
		/// </summary>
		private void HScrollBar_CustomButtonClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
		{
			// Default CustomButton's action if Action prop is assigned.
			PerformAction(fHScrollBar.CustomButtons[e.Index].Action);

			OnHScrollBarCustomButtonClick(e);
		}
		private void HScrollBar_CustomButtonDrawBackground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
		{
			OnHScrollBarCustomButtonDrawBackground(e);
		}

		// Default CustomButton's paint when there is an Action assigned.
		private void HScrollBar_CustomButtonDrawForeground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
		{
			OnHScrollBarCustomButtonDrawForeground(e);
			DrawScrollBarCustomButtonAction(fHScrollBar, e);
		}
		private void HScrollBar_CustomButtonMouseDown(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			OnHScrollBarCustomButtonMouseDown(e);
		}
		private void HScrollBar_CustomButtonMouseUp(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
		{
			OnHScrollBarCustomButtonMouseUp(e);
		}
		private void HScrollBar_CustomButtonMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			OnHScrollBarCustomButtonMouseEnter(e);
		}
		private void HScrollBar_CustomButtonMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
		{
			OnHScrollBarCustomButtonMouseLeave(e);
		}
		private void HScrollBar_CustomButtonMouseMove(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e)
		{
			OnHScrollBarCustomButtonMouseMove(e);
		}		

		/// <summary>
		/// Opacity ranges from 0 to 1. Exactly 1 lets the bars paint themselves; any lower value
		/// sets SuppressOnPaint on both bars.
		/// </summary>
		internal double ScrollBarOpacity
		{
			get	{ return fScrollBarOpacity; }
			set
			{ 
				// Setting the current value returns before the range check, so it never throws.
				if (fScrollBarOpacity == value)
					return;

				if ((value < 0d) || (value > 1))
						throw new ArgumentOutOfRangeException();

				fScrollBarOpacity = value;
				
				if (Math.Abs(fScrollBarOpacity - 1d) < Double.Epsilon)
				{
					fVScrollBar.SuppressOnPaint = false;
					fHScrollBar.SuppressOnPaint = false;
				}
				else
				{
					fVScrollBar.SuppressOnPaint = true;
					fHScrollBar.SuppressOnPaint = true;
				}

				// Cached opacity image attributes are disposed on every change of value.
				DisposeScrollBarOpacityImageAttributes();

				if (fRedraw)
					Invalidate();
			}
		}
		
		/// <summary>
		/// Validates both indexes before reading the selection state.
		/// </summary>
		internal bool GetCellSelected(int rowIndex, int colIndex)
		{
			CheckCellIndexes(rowIndex, colIndex);
			return GetCellSelectedInternal(rowIndex, colIndex);
		}

		/// <summary>
		/// Validates the row index before reading the selection state.
		/// </summary>
		internal bool GetRowSelected(int rowIndex)
		{
			CheckRowIndex(rowIndex);
			return GetRowSelectedInternal(rowIndex);
		}

	}
}
