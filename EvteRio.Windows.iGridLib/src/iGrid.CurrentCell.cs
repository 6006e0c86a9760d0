using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Linq;
using Microsoft.Win32;

namespace EvteRio.Windows.iGridLib {
	#region iGrid

	/// <summary>
	/// Represents the iGrid grid control. Allows you to display and edit tabular data.
	/// </summary>
#pragma warning disable 0618 // Ignore obsolete events.
	public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor {
		#region Private Methods

		/// <summary>
		/// Keeps the current cell on the same logical row after a block of count rows moves from
		/// srcIndex to dstIndex. The column never changes, and an empty current cell is left as it
		/// is.
		/// </summary>
		private void CurCellAfterRowsMove(int srcIndex, int count, int dstIndex) {
			if (fCurCell.IsEmpty)
				return;
			// The current row is inside the moved block, so it keeps its offset within the block.
			// Example: srcIndex 2, count 3, dstIndex 7 moves row 3 to row 8.
			if (fCurCell.RowIndex >= srcIndex && fCurCell.RowIndex < srcIndex + count)
				SetCurCellCore(new iGCellNavigator(dstIndex + fCurCell.RowIndex - srcIndex, fCurCell.ColIndex));
			else if (srcIndex < dstIndex) {
				// On a move toward higher indices, rows between the old block and its new end
				// shift up by count. Example: srcIndex 2, count 3, dstIndex 7 moves row 6 to row
				// 3.
				if (fCurCell.RowIndex > srcIndex && fCurCell.RowIndex < dstIndex + count)
					SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex - count, fCurCell.ColIndex));
			} else if (fCurCell.RowIndex < srcIndex && fCurCell.RowIndex >= dstIndex) SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex + count, fCurCell.ColIndex));
		}

		/// <summary>
		/// Finds where the current row landed after a sort. map[j].InitialRowIndex is the old index
		/// of the row now at sorted position j, counted from rowStartSortIndex.
		/// </summary>
		private void CurCellOnSort(iGRowNavigatorMapItem[] map, int rowStartSortIndex) {
			if (fCurCell.IsEmpty)
				return;
			unsafe {
				// Taking &map[0] throws on an empty map, so callers must pass at least one item
				// whenever a current cell exists.
				fixed (iGRowNavigatorMapItem* pmap = &map[0]) {
					int count = map.Length, j;
					// The search runs from the end and stops at the first match. If no item holds
					// the current row, the current cell is left unchanged.
					for (j = count - 1; j >= 0; j--) {
						if (pmap[j].InitialRowIndex == fCurCell.RowIndex)
							break;
					}

					if (j >= 0) {
						// Example: if rowStartSortIndex is 10 and the current row is found at j =
						// 2, the current row becomes 12 and is scrolled into view when redraw is
						// on.
						SetCurCellCore(new iGCellNavigator(j + rowStartSortIndex, fCurCell.ColIndex));
						if (fRedraw)
							EnsureVisibleRow(j + rowStartSortIndex);
					}
				}
			}
		}

		/// <summary>
		/// Repaints only the area that shows the current cell's highlight or focus. It does nothing
		/// when redraw is off or there is no current cell.
		/// </summary>
		private void InvalidateCurrentCellOrRowIfNecessary() {
			if (!fRedraw || fCurCell.IsEmpty)
				return;
			if (fRowHeader.Visible)
				Invalidate(GetRowHdrBounds(fCurCell.RowIndex));
			// In row mode, and on group rows, the highlight covers the whole row, so repainting a
			// single cell would leave stale pixels.
			if (fRowMode || IsGroupRow(fCurCell.RowIndex)) {
				InvalidateRow(fCurCell.RowIndex);
				return;
			}

			InvalidateCell(fCurCell.RowIndex, fCurCell.ColIndex);
		}

		private void DoSelectionChanged() {
			OnSelectionChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="SelectionChanged"/> event.
		/// </summary>
		/// <param name="e">A System.EventArgs that contains the event data.</param>
		protected virtual void OnSelectionChanged(EventArgs e) {
			if (SelectionChanged != null) SelectionChanged(this, e);
		}

		/// <summary>
		/// Compares fPrevCurCell with fCurCell and raises row, then column, then cell change
		/// events, in that order. A change of row alone still raises CurCellChanged, with the
		/// unchanged column passed in both slots.
		/// </summary>
		private void CheckRaiseCurChangedEvents() {
			// Null stands for "no current cell". The internal value -1 marks none in both indexes.
			int? rowPrev = null, rowCur = null, colPrev = null, colCur = null;
			if (fPrevCurCell.RowIndex != -1) rowPrev = fPrevCurCell.RowIndex;
			if (fCurCell.RowIndex != -1) rowCur = fCurCell.RowIndex;
			// Public column numbers are one less than the internal ColIndex, so internal column 1
			// is reported as 0, internal column 0 comes out as -1, and only the internal value -1
			// is reported as null.
			if (fPrevCurCell.ColIndex != -1) colPrev = fPrevCurCell.ColIndex - 1;
			if (fCurCell.ColIndex != -1) colCur = fCurCell.ColIndex - 1;
			if (fPrevCurCell.RowIndex != fCurCell.RowIndex) {
				var e1 = new iGCurRowChangedEventArgs(rowPrev, rowCur);
				OnCurRowChanged(e1);
			}

			if (fPrevCurCell.ColIndex != fCurCell.ColIndex) {
				var ev = new iGCurColChangedEventArgs(colPrev, colCur);
				OnCurColChanged(ev);
			}

			if (fPrevCurCell != fCurCell) {
				var ev = new iGCurCellChangedEventArgs(rowPrev, colPrev, rowCur, colCur);
				OnCurCellChanged(ev);
			}
		}

		/// <summary>
		/// Raises the <see cref="CurRowChangeRequest"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCurRowChangeRequestEventArgs"/> that contains the event data.</param>
		protected virtual void OnCurRowChangeRequest(iGCurRowChangeRequestEventArgs e) {
			if (CurRowChangeRequest != null) CurRowChangeRequest(this, e);
		}

		/// <summary>
		/// Raises the <see cref="CurRowChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCurRowChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnCurRowChanged(iGCurRowChangedEventArgs e) {
			if (CurRowChanged != null) CurRowChanged(this, e);
		}

		/// <summary>
		/// Raises the <see cref="CurColChangeRequest"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCurColChangeRequestEventArgs"/> that contains the event data.</param>
		protected virtual void OnCurColChangeRequest(iGCurColChangeRequestEventArgs e) {
			if (CurColChangeRequest != null) CurColChangeRequest(this, e);
		}

		/// <summary>
		/// Raises the <see cref="CurColChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCurColChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnCurColChanged(iGCurColChangedEventArgs e) {
			if (CurColChanged != null) CurColChanged(this, e);
		}

		/// <summary>
		/// Raises the <see cref="CurCellChangeRequest"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCurCellChangeRequestEventArgs"/> that contains the event data.</param>
		protected virtual void OnCurCellChangeRequest(iGCurCellChangeRequestEventArgs e) {
			if (CurCellChangeRequest != null) CurCellChangeRequest(this, e);
		}

		/// <summary>
		/// Raises the <see cref="CurCellChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCurCellChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnCurCellChanged(iGCurCellChangedEventArgs e) {
			if (CurCellChanged != null) CurCellChanged(this, e);
		}


		/// <summary>
		/// The ShouldSerialize and Reset pairs below follow the designer naming pattern, so only
		/// colours that differ from their defaults are written. Reset puts back the default without
		/// repainting.
		/// </summary>
		private bool ShouldSerializeFocusRectColor1() {
			return fFocusRectColor1 != cDefaultFocusRectColor1;
		}

		private bool ShouldSerializeFocusRectColor2() {
			return fFocusRectColor2 != cDefaultFocusRectColor2;
		}

		private bool ShouldSerializeCurCellBackColor() {
			return fCurCellBackColor != cDefaultCurCellBackColor;
		}

		private bool ShouldSerializeCurCellForeColor() {
			return fCurCellForeColor != cDefaultCurCellForeColor;
		}

		private bool ShouldSerializeCurCellBackColorNoFocus() {
			return fCurCellBackColorNoFocus != cDefaultCurCellBackColorNoFocus;
		}

		private bool ShouldSerializeCurCellForeColorNoFocus() {
			return fCurCellForeColorNoFocus != cDefaultCurCellForeColorNoFocus;
		}


		private bool ShouldSerializeSelCellsBackColor() {
			return fSelCellsBackColor != cDefaultSelCellsBackColor;
		}

		private bool ShouldSerializeSelCellsForeColor() {
			return fSelCellsForeColor != cDefaultSelCellsForeColor;
		}

		private bool ShouldSerializeSelCellsBackColorNoFocus() {
			return fSelCellsBackColorNoFocus != cDefaultSelCellsBackColorNoFocus;
		}

		private bool ShouldSerializeSelCellsForeColorNoFocus() {
			return fSelCellsForeColorNoFocus != cDefaultSelCellsForeColorNoFocus;
		}


		private bool ShouldSerializeSelRowsBackColor() {
			return fSelRowsBackColor != cDefaultSelRowsBackColor;
		}

		private bool ShouldSerializeSelRowsForeColor() {
			return fSelRowsForeColor != cDefaultSelRowsForeColor;
		}

		private bool ShouldSerializeSelRowsBackColorNoFocus() {
			return fSelRowsBackColorNoFocus != cDefaultSelRowsBackColorNoFocus;
		}

		private bool ShouldSerializeSelRowsForeColorNoFocus() {
			return fSelRowsForeColorNoFocus != cDefaultSelRowsForeColorNoFocus;
		}

		private void ResetFocusRectColor1() {
			fFocusRectColor1 = cDefaultFocusRectColor1;
		}

		private void ResetFocusRectColor2() {
			fFocusRectColor2 = cDefaultFocusRectColor2;
		}

		private void ResetSelCellsBackColor() {
			fSelCellsBackColor = cDefaultSelCellsBackColor;
		}

		private void ResetSelCellsBackColorNoFocus() {
			fSelCellsBackColorNoFocus = cDefaultSelCellsBackColorNoFocus;
		}

		private void ResetSelCellsForeColor() {
			fSelCellsForeColor = cDefaultSelCellsForeColor;
		}

		private void ResetSelCellsForeColorNoFocus() {
			fSelCellsForeColorNoFocus = cDefaultSelCellsForeColorNoFocus;
		}


		private void ResetSelRowsBackColor() {
			fSelRowsBackColor = cDefaultSelRowsBackColor;
		}

		private void ResetSelRowsBackColorNoFocus() {
			fSelRowsBackColorNoFocus = cDefaultSelRowsBackColorNoFocus;
		}

		private void ResetSelRowsForeColor() {
			fSelRowsForeColor = cDefaultSelRowsForeColor;
		}

		private void ResetSelRowsForeColorNoFocus() {
			fSelRowsForeColorNoFocus = cDefaultSelRowsForeColorNoFocus;
		}

		/// <summary>
		/// Gets or sets a Boolean value that determines whether to highlight the current cell in the row mode.
		/// </summary>
		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("Determines whether to highlight the current cell in row mode.")]
		public bool RowModeHasCurCell {
			get => fRowModeHasCurCell;
			set {
				if (fRowModeHasCurCell == value)
					return;
				fRowModeHasCurCell = value;
				// A repaint is only needed in row mode, because this setting has no effect in cell
				// mode.
				if (fRedraw && fRowMode) Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a Boolean value that determines whether to select the invisible cells when selecting multiple cells (using a combination with the Shift key or mouse pressed move).
		/// </summary>
		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("Determines whether to select the invisible cells when selecting multiple cells (using a combination with the Shift key or mouse pressed move).")]
		public bool SelectInvisibleCells {
			get => fSelectInvisibleCells;
			set => fSelectInvisibleCells = value;
		}

		/// <summary>
		/// Gets the collection of the selected cells.
		/// </summary>
		[Browsable(false)]
		public iGSelectedCellsCollection SelectedCells {
			get {
				// The public wrapper is created on first use and then reused. It wraps
				// fSelectedCells and is not a copy of it.
				if (fSelectedCellsPublicCollection == null)
					fSelectedCellsPublicCollection = new iGSelectedCellsCollection(this, fSelectedCells);
				return fSelectedCellsPublicCollection;
			}
		}
		/// <summary>
		/// Gets the collection of the selected rows.
		/// </summary>
		[Browsable(false)]
		public iGSelectedRowsCollection SelectedRows {
			get {
				if (fSelectedRowsPublicCollection == null)
					fSelectedRowsPublicCollection = new iGSelectedRowsCollection(this, fSelectedRows);
				return fSelectedRowsPublicCollection;
			}
		}

		/// <summary>
		/// Gets or sets a Boolean value that determines whether to display the focus rectangle.
		/// </summary>
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("Determines whether to display the focus rectangle.")]
		public bool FocusRect {
			get => fFocusRect;
			set {
				if (fFocusRect == value) return;
				fFocusRect = value;
				// Only the focus rectangle's area changes, so the whole control is not repainted.
				InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		/// <summary>
		/// Gets or sets the first color of the focus rectangle.
		/// </summary>
		[Category("Appearance")]
		[Description("The first color of the focus rectangle.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color FocusRectColor1 {
			get => fFocusRectColor1;
			set {
				if (value == fFocusRectColor1) return;
				fFocusRectColor1 = value;
				InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		/// <summary>
		/// Gets or sets the second color of the focus rectangle.
		/// </summary>
		[Category("Appearance")]
		[Description("The second color of the focus rectangle.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color FocusRectColor2 {
			get => fFocusRectColor2;
			set {
				if (value == fFocusRectColor2) return;
				fFocusRectColor2 = value;
				InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		/// <summary>
		/// Gets or sets the color of the text in the current cell.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text in the current cell.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color CurCellForeColor {
			get => fCurCellForeColor;
			set {
				if (fCurCellForeColor == value)
					return;
				fCurCellForeColor = value;
				// Text colour changes repaint everything, whereas back colour changes repaint only
				// the current cell or row.
				if (fRedraw) {
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Gets or sets the background color of the current cell.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the current cell.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color CurCellBackColor {
			get => fCurCellBackColor;
			set {
				if (value == fCurCellBackColor) return;
				fCurCellBackColor = value;
				if (fRedraw) {
					InvalidateCurrentCellOrRowIfNecessary();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the text in the current cell when the grid does not have the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text in the current cell when the grid does not have focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color CurCellForeColorNoFocus {
			get => fCurCellForeColorNoFocus;
			set {
				if (fCurCellForeColorNoFocus == value)
					return;
				fCurCellForeColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the background color of the current cell when the grid does not have the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the current cell when the grid does not have focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color CurCellBackColorNoFocus {
			get => fCurCellBackColorNoFocus;
			set {
				if (value == fCurCellBackColorNoFocus) return;
				fCurCellBackColorNoFocus = value;
				if (fRedraw) {
					InvalidateCurrentCellOrRowIfNecessary();
				}
			}
		}

		/// <summary>
		/// Gets or sets the background color of the selected cells when the grid has the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the selected cells when the grid has focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelCellsBackColor {
			get => fSelCellsBackColor;
			set {
				if (value == fSelCellsBackColor)
					return;
				fSelCellsBackColor = value;
				if (fRedraw)
					Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the color of the text in the selected cells when the grid has the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text in the selected cells when the grid has focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelCellsForeColor {
			get => fSelCellsForeColor;
			set {
				if (value == fSelCellsForeColor)
					return;
				fSelCellsForeColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the color of the text in the selected cells when the grid does not have the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text in the selected cells when the grid does not have focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelCellsForeColorNoFocus {
			get => fSelCellsForeColorNoFocus;
			set {
				if (value == fSelCellsForeColorNoFocus) return;
				fSelCellsForeColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the background color of the selected cells when the grid does not have the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the selected cells when the grid does not have focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelCellsBackColorNoFocus {
			get => fSelCellsBackColorNoFocus;
			set {
				if (value == fSelCellsBackColorNoFocus)
					return;
				fSelCellsBackColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the background color of the selected rows when the grid has the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the selected rows when the grid has focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelRowsBackColor {
			get => fSelRowsBackColor;
			set {
				if (value == fSelRowsBackColor)
					return;
				fSelRowsBackColor = value;
				if (fRedraw)
					Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the color of the text in the selected rows when the grid has the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text in the selected rows when the grid has focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelRowsForeColor {
			get => fSelRowsForeColor;
			set {
				if (value == fSelRowsForeColor)
					return;
				fSelRowsForeColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the color of the text in the selected rows when the grid does not have the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text in the selected rows when the grid does not have focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelRowsForeColorNoFocus {
			get => fSelRowsForeColorNoFocus;
			set {
				if (value == fSelRowsForeColorNoFocus)
					return;
				fSelRowsForeColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the background color of the selected rows when the grid does not have the focus.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the selected rows when the grid does not have focus.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		public Color SelRowsBackColorNoFocus {
			get => fSelRowsBackColorNoFocus;
			set {
				if (value == fSelRowsBackColorNoFocus)
					return;
				fSelRowsBackColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}

		/// <summary>
		/// Gets an <see cref="iGColHdr"/> object that holds information about the column header being hot tracked.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGColHdr CurColHdr => fColHdrDrawnHot.IsEmpty ? null : new iGColHdr(this, fColHdrDrawnHot.RowIndex, fColHdrDrawnHot.ColIndex);

		/// <summary>
		/// Gets or sets an <see cref="iGCell"/> object that contains information about the current cell.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		public iGCell CurCell {
			// A new iGCell is built on each get, so two reads are different objects even when they
			// point at the same cell.
			get => fCurCell.IsEmpty ? null : new iGCell(this, fCurCell.RowIndex, fCurCell.ColIndex);
			set {
				// Assigning null clears the current cell. CurRow and CurCol follow the same rule.
				if (value == null) {
					SetCurCellToNone();
					return;
				}

				SetCurCell(value.RowIndex, value.ColIndex);
			}
		}
		/// <summary>
		/// Gets or sets an <see cref="iGRow"/> object that contains information about the row of the current cell.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		public iGRow CurRow {
			get => fCurCell.IsEmpty ? null : new iGRow(this, fCurCell.RowIndex);
			set {
				if (value == null) {
					SetCurCellToNone();
					return;
				}

				SetCurRow(value.Index);
			}
		}
		/// <summary>
		/// Gets or sets an <see cref="iGCol"/> object that contains information about the column of the current cell.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		public iGCol CurCol {
			get => fCurCell.IsEmpty ? null : new iGCol(this, fCurCell.ColIndex);
			set {
				if (value == null) {
					SetCurCellToNone();
					return;
				}

				SetCurCol(value.Index);
			}
		}
		/// <summary>
		/// Gets a Boolean value that determines whether to select by row or by cell.
		/// </summary>
		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("Determines whether to select by row or by cell.")]
		public bool RowMode {
			get => fRowMode;
			set {
				if (fRowMode == value)
					return;

				// Both overlap checks run before fRowMode changes, so a check that rejects the new
				// mode leaves the old mode in place.
				CheckRowTextCellsOverlapWithFrozenCols(value, fRowTextVisible,
					fRowTextStartColNear, fRowTextEndColFar, fFrozenColCount, fColCount);
				CheckRowTextCellsOverlapWithMergedCells(value, fRowTextVisible, fRowTextStartColNear, fRowTextEndColFar, int.MaxValue, 0);

				fRowMode = value;
				// Selection is converted only after fRowMode holds the new value, because the
				// adjustment branches on it.
				AdjustSelectionOnRowModeChanged();
				if (fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// Converts the selection between cell and row form after RowMode changes, keeping it
		/// within what the selection mode allows. SelectionChanged is raised once at most, and only
		/// if something changed.
		/// </summary>
		private void AdjustSelectionOnRowModeChanged() {
			var raiseSelChanged = false;
			if (fRowMode) {
				// The rows of the selected cells are gathered before the cells are deselected,
				// because the row selection is rebuilt from them.
				HashSet<int> set = null;
				if (fSelectedCells.Count > 0 && fSelectionMode != iGSelectionMode.None) {
					set = new HashSet<int>();
					for (var row = 0; row < fSelectedCells.Count; row++)
						set.Add(fSelectedCells.GetItem(row).RowIndex);
				}

				if (DeselectAllCells(false, false)) raiseSelChanged = true;
				switch (fSelectionMode) {
					case iGSelectionMode.None:
						if (DeselectAllRows(false, false)) raiseSelChanged = true;
						break;
					case iGSelectionMode.One: {
						var row = -1;
						if (set != null && set.Count > 0) {
							// In single selection, the current row is preferred if it holds a
							// selected cell. Otherwise an arbitrary row from the set is used.
							if (!fCurCell.IsEmpty && set.Contains(fCurCell.RowIndex)) row = fCurCell.RowIndex;
							else row = set.First();
						} else if (fSelectedRows.Count > 0) {
							if (!fCurCell.IsEmpty && GetRowSelectedInternal(fCurCell.RowIndex)) row = fCurCell.RowIndex;
							else row = fSelectedRows.GetItem(0);
						}

						if (row >= 0) {
							// Passing false as the second argument appears to replace any other
							// selected rows, which leaves exactly one.
							if (SetRowSelectedToTrue(row, false, false)) raiseSelChanged = true;
						} else if (DeselectAllRows(false, false)) raiseSelChanged = true;
						break;
					}
					case iGSelectionMode.MultiSimple:
					case iGSelectionMode.MultiExtended:
						if (set?.Count > 0) {
							foreach (var i in set)
								if (SetRowSelectedToTrue(i, true, false))
									raiseSelChanged = true;
						}

						break;
				}
			} else {
				switch (fSelectionMode) {
					case iGSelectionMode.None:
						if (DeselectAllCells(false, false))
							raiseSelChanged = true;
						break;
					case iGSelectionMode.One:
						if (!fCurCell.IsEmpty) {
							if (SetCellSelectedToTrue(fCurCell.RowIndex, fCurCell.ColIndex, false, false))
								raiseSelChanged = true;
						} else if (fSelectedRows.Count > 0) {
							var row = fSelectedRows.GetItem(0);
							// With no current cell, the single selected row becomes its first
							// navigable cell. If that row has no such cell, nothing is selected.
							var colOrder = GetColOrderOfFirstCellToNavigateInRow(row);
							if (colOrder >= 0) {
								var colIndex = fColIdxFromOrd[colOrder];
								if (SetCellSelectedToTrue(row, colIndex, false, false))
									raiseSelChanged = true;
							}
						}

						break;
					case iGSelectionMode.MultiSimple:
					case iGSelectionMode.MultiExtended:
						if (fSelectedRows.Count > 0) {
							for (var iSelRow = 0; iSelRow < fSelectedRows.Count; iSelRow++) {
								var row = fSelectedRows.GetItem(iSelRow);
								// Each selected row becomes all of its selectable cells, walked in
								// display order and mapped to column indexes.
								for (var colOrder = 0; colOrder < fColCount;
								     colOrder++)
									if (CanSelectCell(row, colOrder, false)) {
										var colIndex = fColIdxFromOrd[colOrder];
										if (SetCellSelectedToTrue(row, colIndex, true, false))
											raiseSelChanged = true;
									}
							}
						}

						break;
				}

				// In cell mode, row selection is then cut back to what fRowSelectionInCellMode
				// allows.
				switch (fRowSelectionInCellMode) {
					case iGRowSelectionInCellModeTypes.None:
						if (DeselectAllRows(false, false))
							raiseSelChanged = true;
						break;
					case iGRowSelectionInCellModeTypes.SingleRow:
						if (fSelectedRows.Count > 0) {
							var rowIndex = !fCurCell.IsEmpty && GetRowSelectedInternal(fCurCell.RowIndex)
								? fCurCell.RowIndex
								: fSelectedRows.GetItem(0);
							if (SetRowSelectedToTrue(rowIndex, false, false))
								raiseSelChanged = true;
						}

						break;
				}
			}

			if (raiseSelChanged)
				DoSelectionChanged();
		}

		/// <summary>
		/// Gets or sets an enumeration value that specifies the method in which cells are selected in the grid and how 
		/// multiple selections are interpreted. Default is iGSelectionMode.One.
		/// </summary>
		[DefaultValue(iGSelectionMode.One)]
		[Category("Behavior")]
		[Description("The method in which cells are selected in the grid.")]
		public iGSelectionMode SelectionMode {
			get => fSelectionMode;
			set {
				if (fSelectionMode == value) return;
				fSelectionMode = value;
				AdjustSelectionOnSelectionModeChanged();
				if (fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// Shrinks the existing selection to fit the new SelectionMode. Moving to a multi mode
		/// never adds to the selection, and only row selection in cell mode may be trimmed.
		/// </summary>
		private void AdjustSelectionOnSelectionModeChanged() {
			var raiseSelChanged = false;
			switch (fSelectionMode) {
				case iGSelectionMode.None:
					if (fRowMode) {
						if (DeselectAllRows(false, false)) raiseSelChanged = true;
					} else {
						if (DeselectAllCells(false, false)) raiseSelChanged = true;
						if (DeselectAllRows(false, false)) raiseSelChanged = true;
					}

					break;
				case iGSelectionMode.One:
					if (fRowMode) {
						// Trimming happens only when more than one item is selected. A single
						// selection already fits the One mode.
						if (fSelectedRows.Count > 1) {
							var row = -1;
							if (!fCurCell.IsEmpty && GetRowSelectedInternal(fCurCell.RowIndex))
								row = fCurCell.RowIndex;
							else if (fSelectedRows.Count > 0)
								row = fSelectedRows.GetItem(0);
							if (row >= 0)
								if (SetRowSelectedToTrue(row, false, false))
									raiseSelChanged = true;
						}
					} else {
						if (fSelectedCells.Count > 1) {
							var cell = iGCellNavigator.Empty;
							// The current cell is kept if it is selected. Otherwise the first
							// selected cell is kept.
							if (!fCurCell.IsEmpty && GetCellSelectedInternal(fCurCell.RowIndex, fCurCell.ColIndex))
								cell = fCurCell;
							else if (fSelectedCells.Count > 0)
								cell = fSelectedCells.GetItem(0);
							if (!cell.IsEmpty)
								if (SetCellSelectedToTrue(cell.RowIndex, cell.ColIndex, false, false))
									raiseSelChanged = true;
						}

						switch (fRowSelectionInCellMode) {
							case iGRowSelectionInCellModeTypes.SingleRow:
								if (fSelectedRows.Count > 1) {
									var row = !fCurCell.IsEmpty && GetRowSelectedInternal(fCurCell.RowIndex)
										? fCurCell.RowIndex
										: fSelectedRows.GetItem(0);
									if (SetRowSelectedToTrue(row, false, false))
										raiseSelChanged = true;
								}

								break;
							case iGRowSelectionInCellModeTypes.None:
								if (fSelectedRows.Count > 0)
									if (DeselectAllRows(false, false))
										raiseSelChanged = true;
								break;
						}
					}

					break;
				case iGSelectionMode.MultiSimple:
				case iGSelectionMode.MultiExtended:
					switch (fRowSelectionInCellMode) {
						case iGRowSelectionInCellModeTypes.SingleRow:
							if (!fRowMode) {
								if (fSelectedRows.Count > 1) {
									var row = !fCurCell.IsEmpty && GetRowSelectedInternal(fCurCell.RowIndex)
										? fCurCell.RowIndex
										: fSelectedRows.GetItem(0);
									if (SetRowSelectedToTrue(row, false, false))
										raiseSelChanged = true;
								}
							}

							break;
						case iGRowSelectionInCellModeTypes.None:
							if (!fRowMode && DeselectAllRows(false, false)) raiseSelChanged = true;
							break;
					}

					break;
			}

			if (raiseSelChanged)
				DoSelectionChanged();
		}

		/// <summary>
		/// Gets or sets a Boolean value that determines whether to highlight the selected cells.
		/// </summary>
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("Determines whether the selected cells should be highlighted.")]
		public bool HighlightSelCells {
			get => fHighlightSelCells;
			set {
				if (value == fHighlightSelCells) return;
				fHighlightSelCells = value;
				// Only the selected area needs repainting when this setting changes.
				if (fRedraw) InvalidateSelected();
			}
		}

		#endregion

	}

	#endregion

#pragma warning restore 0618 // Restore "Obsolete"
}
