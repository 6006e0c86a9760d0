using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Message = System.Windows.Forms.Message;
using System.Linq;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid: Control, ISupportInitialize, ICustomTypeDescriptor {

		#region Cells

		// get a cell's kind as merged
		private iGrid.iGCellKindAsMerged GetCellKindAsMerged(int rowIndex, int colIndex) {
			// Span fields encode the merge role: both 1 is a plain cell, either above 1 is the
			// root, and values below 1 mark a covered cell (see IfMergedCellSetRowColToRoot).
			iGCellData cd = GetCellDataInternal(rowIndex, colIndex);
			if (cd.SpanCols == 1 && cd.SpanRows == 1) {
				return iGrid.iGCellKindAsMerged.Normal;
			}
			// A root may span in one direction only, so one count above 1 is enough.
			if (cd.SpanCols > 1 || cd.SpanRows > 1) {
				return iGrid.iGCellKindAsMerged.MergedRoot;
			}
			return iGrid.iGCellKindAsMerged.MergedNonRoot;
		}

		// get colums width delta for the merged cell expanded to the right
		private int MergedCellExpandWidthDelta(int colOrder, int spanCols) {
			// Starts at j = 1 so the root column's own width is excluded; hidden columns add
			// nothing. Example: spanCols 3 with widths 50, 60 (hidden), 70 gives 70.
			int width = 0;
			for (int j = 1; j < spanCols; j++) {
				int colIndex = fColIdxFromOrd[colOrder + j];
				if (IsColVisible(colIndex)) {
					width += fColDatas[colIndex].Width;
				}
			}
			return width;
		}

		// get colums height delta for the merged cell expanded to the bottom
		private int MergedCellExpandHeightDelta(int rowIndex, int spanRows) {
			// Starts at j = 1 so the root row's own height is excluded; rows hidden, collapsed or
			// filtered out add nothing.
			int height = 0;
			for (int j = 1; j < spanRows; j++) {
				iGRowData rd = GetRowDataInternal(rowIndex + j);
				if (IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, rd.VisibleFiltered)) {
					height += rd.Height;
				}
			}
			return height;
		}

		// for a merged cell get the last(far right) visible column
		private int MergedCellLastVisibleColOrder(int colOrder, int spanCols) {
			// Returns colOrder itself when every spanned column after the root is hidden.
			int lastVisibleColOrder = colOrder;
			for (int j = 1; j < spanCols; j++) {
				int colIndex = fColIdxFromOrd[colOrder + j];
				if (IsColVisible(colIndex)) {
					lastVisibleColOrder = colOrder + j;
				}
			}
			return lastVisibleColOrder;
		}

		// for a merged cell get the last(far bottom) visible row
		private int MergedCellLastVisibleRowIndex(int rowIndex, int spanRows) {
			// Returns rowIndex itself when every spanned row below the root is invisible.
			int lastVisibleRowIndex = rowIndex;
			for (int j = 1; j < spanRows; j++) {
				iGRowData rd = GetRowDataInternal(rowIndex + j);
				if (IsRowVisibleInternal(rd.Visible, rd.VisibleParentExpanded, rd.VisibleFiltered)) {
					lastVisibleRowIndex = rowIndex + j;
				}
			}
			return lastVisibleRowIndex;
		}

		// get a current row and column (if merged cells exist) to work with: colOrder cannot be RowTextColOrder in this func
		private void IfMergedCellSetRowColToRoot(ref int rowIndex, ref int colOrder)
		{
			// if merged exist
			if (fMergedCellCountAll > 0) {
				iGCellData cd = GetCellDataInternal(rowIndex, fColIdxFromOrd[colOrder]);
				// Covered cells hold offsets back to their root, so adding them lands on the root.
				// Example: SpanRows -2 moves two rows up, and 0 keeps the same row.
				if (cd.SpanCols < 1) { colOrder += cd.SpanCols; }
				if (cd.SpanRows < 1) { rowIndex += cd.SpanRows; }
			}
		}

		// fire UnmergeCellsRequired event if merged cells exist
		private bool CheckUnmergeCellsSortGroup(iGUnmergeCellsRequiredReason reason, int colIndex) {
			// Only vertical merges trigger the event. With none present the answer is true without
			// raising it.
			bool unmergeNotRequired = true;
			if (fMergedCellCountVert > 0) {
				iGUnmergeCellsRequiredEventArgs e = new iGUnmergeCellsRequiredEventArgs(false, reason, colIndex);
				OnUnmergeCellsRequired(e);
				// The args are created with CellsUnmerged false, so a missing or passive handler
				// means the caller must not proceed.
				unmergeNotRequired = e.CellsUnmerged;
			}
			return unmergeNotRequired;
		}

		// if merged cells will intersect row texts after changing the number of columns
		private bool WillMergedCellsIntersectRowTexts(int rowTextStartColNear, int rowTextEndColFar, int[] colIdxFromOrd, int colCountDeltaOrder, int colCountDelta) {
			int rowTextEndColNear = GetRowTextEndColOrder(rowTextEndColFar, fColCount + colCountDelta);
			for (int j = 0; j < fMergedCells.Count; j++) {
				iGCellNavigator cn = fMergedCells.GetItem(j);
				iGCellData cd = GetCellDataInternal(cn.RowIndex, cn.ColIndex);
				int colOrder = GetColOrder(cn.ColIndex, colIdxFromOrd);
				// Simulates the new layout: merged roots at or after the insertion order shift by
				// the column count delta.
				if (colOrder >= colCountDeltaOrder) { colOrder += colCountDelta; }
				if (cd.SpanCols > 1) {
					int colOrderMax = colOrder + cd.SpanCols - 1;
					// A horizontal span that starts before the row text and reaches its first
					// column crosses the near edge. Example: start 2, merged order 1 with span 3
					// covers 1..3.
					if (colOrder < rowTextStartColNear && rowTextStartColNear <= colOrderMax) {
						return true;
					}
					// A horizontal span that includes the row text's last column and continues
					// past it crosses the far edge.
					if (colOrder <= rowTextEndColNear && rowTextEndColNear < colOrderMax) {
						return true;
					}
				}
				if (cd.SpanRows > 1) {
					// A vertical merge whose column lies anywhere inside the row text columns
					// conflicts.
					if (colOrder >= rowTextStartColNear && colOrder <= rowTextEndColNear) {
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region Public Merged Cells

		/// <summary>
		/// Gets a merged cells collection.
		/// </summary>
		[Browsable(false)]
		public iGSelectedCellsCollection MergedCells {
			get {
				// Created on first access and reused afterwards.
				if (fMergedCellsPublicCollection == null) {
					fMergedCellsPublicCollection = new iGSelectedCellsCollection(
						this, fMergedCells);
				}
				return fMergedCellsPublicCollection;
			}
		}

		/// <summary>
		/// Merges the cells of the specified column.
		/// </summary>
		public void MergeCellsInCols(int colIndex) {
			// A null style means the merged roots are left unstyled.
			MergeCellsInCols(new int[] { colIndex }, new iGCellStyle[] { null });
		}

		/// <summary>
		/// Merges the cells of the specified column by applying
		/// customized style to the merged cells.
		/// </summary>
		public void MergeCellsInCols(int colIndex, iGCellStyle mergedCellStyle) {
			MergeCellsInCols(new int[] { colIndex }, new iGCellStyle[] { mergedCellStyle });
		}

		/// <summary>
		/// Merges the cells of the column by the specified key.
		/// </summary>
		public void MergeCellsInCols(string colKey) {
			MergeCellsInCols(new string[] { colKey }, new iGCellStyle[] { null });
		}

		/// <summary>
		/// Merges the cells of the column by the specified key
		/// by applying customized style to the merged cells.
		/// </summary>
		public void MergeCellsInCols(string colKey, iGCellStyle mergedCellStyle) {
			MergeCellsInCols(new string[] { colKey }, new iGCellStyle[] { mergedCellStyle });
		}

		/// <summary>
		/// Merges the cells of multiple columns by the specified indexes.
		/// </summary>
		public void MergeCellsInCols(int[] colIndexes) {
			MergeCellsInCols(colIndexes, new iGCellStyle[] { null });
		}

		/// <summary>
		/// Merges the cells of multiple columns by the specified indexes.
		/// by applying one customized style to the merged cells.
		/// </summary>
		public void MergeCellsInCols(int[] colIndexes, iGCellStyle mergedCellStyle) {
			MergeCellsInCols(colIndexes, new iGCellStyle[] { mergedCellStyle });
		}

		/// <summary>
		/// Merges the cells of multiple columns by the specified keys.
		/// </summary>
		public void MergeCellsInCols(string[] colKeys) {
			MergeCellsInCols(colKeys, new iGCellStyle[] { null });
		}

		/// <summary>
		/// Merges the cells of multiple columns by the specified keys
		/// by applying one customized style to the merged cells.
		/// </summary>
		public void MergeCellsInCols(string[] colKeys, iGCellStyle mergedCellStyle) {
			MergeCellsInCols(colKeys, new iGCellStyle[] { mergedCellStyle });
		}

		/// <summary>
		/// Merges the cells of multiple columns by the specified keys
		/// by applying multiple customized styles to the merged cells.
		/// If the style array is shorter than the column array,
		/// its last element is used for the remaining columns.
		/// </summary>
		public void MergeCellsInCols(string[] colKeys, iGCellStyle[] mergedCellStyles) {
			int[] colIndexes = new int[colKeys.Length];
			for (int k = 0; k < colKeys.Length; k++) {
				// Keys resolve to internal indexes, which are one above the public indexes, so
				// subtract 1 here; the int[] overload adds it back.
				colIndexes[k] = ColKeyToIndex(colKeys[k], true) - 1;
			}
			MergeCellsInCols(colIndexes, mergedCellStyles);
		}

		/// <summary>
		/// Merges the cells of multiple columns by the specified indexes
		/// by applying multiple customized styles to the merged cells.
		/// If the style array is shorter than the column array,
		/// its last element is used for the remaining columns.
		/// </summary>
		public void MergeCellsInCols(int[] colIndexes, iGCellStyle[] mergedCellStyles) {

			// check that we do not merge an empty column array
			if (colIndexes.Length == 0) { throw new ArgumentException("Column array must contain values", "columns"); }

			// check that the column indexes are valid
			int[] colOrders = new int[colIndexes.Length];
			for (int j = 0; j < colIndexes.Length; j++) {
				int colIndex = colIndexes[j] + 1;
				CheckColIndex(colIndex);
				// Orders rather than indexes are compared, because existing spans are stored in
				// display order.
				colOrders[j] = GetColOrder(colIndex);
			}

			// check for overlaps
			for (int j = 0; j < fMergedCells.Count; j++) {
				iGCellNavigator cn = fMergedCells.GetItem(j);
				iGCellData cd = GetCellDataInternal(cn.RowIndex, cn.ColIndex);
				int colOrder = GetColOrder(cn.ColIndex);
				// Any existing merged root whose column range covers a requested column throws,
				// whatever its rows. Merging an already merged column again therefore needs an
				// unmerge first.
				for (int n = colOrder; n <= colOrder + cd.SpanCols - 1; n++) {
					if (Array.IndexOf(colOrders, n) > -1) {
						throw new ArgumentException("Merged cells cannot overlap", "columns");
					}
				}
			}

			// check if merged non row mode cells will stick out after a row text
			// and vise versa
			if (IsRowTextDisplayed()) {
				int rowTextEndColNear = GetRowTextEndColOrder();
				for (int j = 0; j < colIndexes.Length; j++) {
					int colOrder = colOrders[j];
					// Columns inside the row text range cannot be merged at all.
					if (colOrder >= fRowTextStartColNear && colOrder <= rowTextEndColNear) {
						throw new ArgumentException("Row text cells and merged cells cannot overlap");
					}
				}
			}

			// if the grid contains only a header
			if (fRowCount < 2) { return; }

			// begin update
			BeginUpdate();

			// now that we have cols and no overlaps, merge cells:
			// for each column
			for (int j = 0; j < colIndexes.Length; j++) {

				// get fresh cols collection
				object[] colValues = new object[j + 1];

				// get style if exists
				iGCellStyle mergedCellStyle = null;
				if (mergedCellStyles != null) {
					// Styles are matched by position, and the last style repeats. Example: three
					// columns with styles {A, B} get A, B, B.
					int j2 = j < mergedCellStyles.Length ? j : mergedCellStyles.Length - 1;
					mergedCellStyle = mergedCellStyles[j2];
				}

				// cycle rows
				int mergeSpanMainRowIndex = -1;  // row index to fire merge
				// Runs one step past the last row. At i == fRowCount the final open span is
				// closed.
				for (int i = 0; i <= fRowCount; i++) {

					// get value for column and all previous columns
					bool unmerge = false;
					bool merge = false;

					// end of rows or cell is group row
					if (i == fRowCount || IsGroupRow(i)) {
						// Group rows break spans and never start one. The next normal row starts a
						// fresh span.
						if (mergeSpanMainRowIndex >= 0) { unmerge = true; }

						// first cell to merge
					} else if (mergeSpanMainRowIndex == -1) {
						merge = true;

						// checking non first cell
					} else {

						// check value against previous value
						for (int numCol = j; numCol >= 0; numCol--) {
							if (!object.Equals(GetCellDataInternal(i, colIndexes[numCol] + 1).Value, colValues[numCol])) {
								unmerge = true;
								merge = true;
								break;
							}
						}
					}

					// close the current span
					if (unmerge) {
						// Example: root 3, breaking row 6 gives spanRows 3, covering rows 3, 4 and
						// 5.
						int spanRows = i - mergeSpanMainRowIndex;
						int colIndex = colIndexes[j] + 1;
						// merge rows into the main cell only if the span covers at least two rows
						if (spanRows > 1) { SetCellSpanRowsCore(mergeSpanMainRowIndex, colIndex, spanRows); }
						// apply style
						if (mergedCellStyle != null) { SetCellStyleInternal(mergeSpanMainRowIndex, colIndex, mergedCellStyle); }
						// When unmerge and merge are both set, the breaking row immediately
						// becomes the next root below.
						mergeSpanMainRowIndex = -1;
					}

					// merge
					if (merge) {

						// set current row index
						mergeSpanMainRowIndex = i;

						// fill current column values
						for (int numCol = 0; numCol <= j; numCol++) {
							// These are the reference values for comparing the following rows.
							colValues[numCol] = GetCellDataInternal(i, colIndexes[numCol] + 1).Value;
						}
					}
				}
			}
			EndUpdate();
		}

		/// <summary>
		/// Unmerges the cells of the specified column.
		/// The cell style isn't cleared.
		/// </summary>
		public void UnmergeCellsInCols(int colIndex) {
			UnmergeCellsInCols(new int[] { colIndex }, false);
		}

		/// <summary>
		/// Unmerges the cells of the specified column.
		/// It's possible to reset cell style.
		/// </summary>
		public void UnmergeCellsInCols(int colIndex, bool clearCellStyles) {
			UnmergeCellsInCols(new int[] { colIndex }, clearCellStyles);
		}

		/// <summary>
		/// Unmerges the cells of the column by the specified key.
		/// The cell style isn't cleared.
		/// </summary>
		public void UnmergeCellsInCols(string colKey) {
			UnmergeCellsInCols(new string[] { colKey }, false);
		}

		/// <summary>
		/// Unmerges the cells of the column by the specified key.
		/// It's possible to reset cell style.
		/// </summary>
		public void UnmergeCellsInCols(string colKey, bool clearCellStyles) {
			UnmergeCellsInCols(new string[] { colKey }, clearCellStyles);
		}

		/// <summary>
		/// Unmerges the cells of multiple columns by the specified indexes.
		/// The cell style isn't cleared.
		/// </summary>
		public void UnmergeCellsInCols(int[] colIndexes) {
			UnmergeCellsInCols(colIndexes, false);
		}

		/// <summary>
		/// Unmerges the cells of multiple columns by the specified keys.
		/// The cell style isn't cleared.
		/// </summary>
		public void UnmergeCellsInCols(string[] colKeys) {
			UnmergeCellsInCols(colKeys, false);
		}

		/// <summary>
		/// Unmerges the cells of multiple columns by the specified keys.
		/// It's possible to reset cell styles.
		/// </summary>
		public void UnmergeCellsInCols(string[] colKeys, bool clearCellStyles) {
			int[] colIndexes = new int[colKeys.Length];
			for (int k = 0; k < colKeys.Length; k++) {
				colIndexes[k] = ColKeyToIndex(colKeys[k], true) - 1;
			}
			UnmergeCellsInCols(colIndexes, clearCellStyles);
		}

		/// <summary>
		/// Unmerges the cells of multiple columns by the specified indexes.
		/// It's possible to reset cell styles.
		/// </summary>
		public void UnmergeCellsInCols(int[] colIndexes, bool clearCellStyles) {

			// check that we do not unmerge an empty column array
			if (colIndexes.Length == 0) { throw new ArgumentException("Column array must contain values", "columns"); }

			// check that the column indexes are valid
			for (int j = 0; j < colIndexes.Length; j++) {
				// Validation happens before the early exit, so invalid indexes always throw.
				CheckColIndex(colIndexes[j] + 1);
			}

			// if the grid contains only a header
			if (fRowCount < 2) { return; }

			BeginUpdate();

			// unmerge the cells of each column
			for (int j = 0; j < colIndexes.Length; j++) {

				// remember col for readability
				int colIndex = colIndexes[j] + 1;

				// move in rows, some rows can be skipped according to cell.SpanRows
				for (int i = 0; i < fRowCount; ) {

					// get cell data
					iGCellData cd = GetCellDataInternal(i, colIndex);

					// unmerge row
					bool isOneNeededRowMovementDone = false;
					// Only vertical spans are reset here; horizontal spans in the column are left
					// as they are.
					if (cd.SpanRows > 1) {
						isOneNeededRowMovementDone = true;
						SetCellSpanRowsCore(i, colIndex, 1);
					}

					// clear style
					if (clearCellStyles) {
						SetCellStyleAndInvalidateGrid(i, colIndex, null, false);
					}

					// increment only
					if (isOneNeededRowMovementDone) {
						// Skips the rows the span covered, which have no root of their own in this
						// column.
						i += cd.SpanRows;
					} else {
						i++;
					}
				}
			}

			EndUpdate();
		}

		/// <summary>
		/// Unmerges all cells in a grid. Cell style isn't cleared.
		/// </summary>
		public void UnmergeAllCells() {
			UnmergeAllCells(false);
		}

		/// <summary>
		/// Unmerges all cells in a grid. It's possible to reset cell style.
		/// </summary>
		public void UnmergeAllCells(bool clearCellStyles) {

			// exit if none merged
			if (fMergedCellCountAll == 0) { return; }

			BeginUpdate();

			// Every cell of each span rectangle is reset to 1x1, walking columns in display order
			// from the root's order.
			for (int k = 0; k < fMergedCells.Count; k++) {
				iGCellNavigator cn = fMergedCells.GetItem(k);
				iGCellData cd = GetCellDataInternal(cn.RowIndex, cn.ColIndex);
				int colOrder = GetColOrder(cn.ColIndex);
				for (int i = 0; i < cd.SpanRows; i++) {
					int rowIndex = cn.RowIndex + i;
					for (int j = 0; j < cd.SpanCols; j++) {
						int colIndex = fColIdxFromOrd[colOrder + j];
						SetCellSpanColsRowsInternalNoRedraw(rowIndex, colIndex, 1, 1);
						if (clearCellStyles) {
							SetCellStyleAndInvalidateGrid(rowIndex, colIndex, null, false);
						}
					}
				}
			}
			// The list and all three counters are reset together so they stay consistent with the
			// cleared spans.
			fMergedCells.Clear();

			fMergedCellCountAll = 0;
			fMergedCellCountHorz = 0;
			fMergedCellCountVert = 0;

			EndUpdate();
		}

		/// <summary>
		/// Occurs when iGrid must unmerge cells to complete the user action.
		/// </summary>
		[
		Category("Cell Merging"),
		Description("Occurs when iGrid must unmerge cells to complete the user action."),
		]
		public event iGUnmergeCellsRequiredEventHandler UnmergeCellsRequired;

		/// <summary>
		/// Raises the UnmergeCellsRequired event.
		/// </summary>
		/// <param name="e">A iGUnmergeCellsRequiredEventArgs that contains the event data.</param>
		protected virtual void OnUnmergeCellsRequired(iGUnmergeCellsRequiredEventArgs e)
		{
			if (UnmergeCellsRequired != null) {
				UnmergeCellsRequired(this, e);
			}
		}

		#endregion

		#region Mouse actions

		/// <summary>
		/// Raises the mouse move event.
		/// </summary>
		/// <param name="e">A MouseEventArgs that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e) {
			ProcessMouseMove(e.X, e.Y, e.Button);
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Raises the mouse down event.
		/// </summary>
		/// <param name="e">A MouseEventArgs that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e) {
			ProcessMouseDown(e.X, e.Y, e.Button);
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Raises the mouse up event.
		/// </summary>
		/// <param name="e">A MouseEventArgs that contains the event data.</param>
		protected override void OnMouseUp(MouseEventArgs e) {
			ProcessMouseUp(e.X, e.Y, e.Button);
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Raises the double click event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnDoubleClick(EventArgs e) {
			ProcessDoubleClick();
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// Raises the mouse leave event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnMouseLeave(EventArgs e) {
			// While autoscroll runs in its normal state, the mouse data is kept so scrolling
			// continues outside the control.
			if (!IsAutoScroll() || fMouseData.State != iGControlState.Normal) {
				EmptyMouse();
			}
			ClearChangeSelectionOnMouseUpFlag();
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Raises the leave event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnLeave(EventArgs e) {
			// empty mouse when a grid loses focus
			EmptyMouse();
			// cancel anythy typing if Control has lost focus
			CancelSearchAsType();
			ClearChangeSelectionOnMouseUpFlag();
			base.OnLeave(e);
		}

		/// <summary>
		/// Raises the MouseWheel event.
		/// </summary>
		/// <param name="e">A MouseEventArgs that contains the event data.</param>
		protected override void OnMouseWheel(MouseEventArgs e) {

			// Any running drag, resize or selection ends first. If one stopped, hover is
			// re-hit-tested at the pointer.
			bool r = StopAnyMouseAction(false);
			if (r) { ProcessMouseMove(e.X, e.Y, MouseButtons); }

			// scroll only if the grid can be scrolled
			if (CanScrollHorz() || CanScrollVert()) {
				bool canScroll = true;

				// for cell in edit mode wrap mouse wheel scrolling
				if (!fEditCell.IsEmpty) {
					switch (fEditType) {
						case iGEditType.Manual:
							// In manual edit mode, a commit that returns false blocks the scroll
							// and keeps the editor open.
							canScroll = CommitEditCurCell();
							break;

						case iGEditType.Automatic:
						case iGEditType.SingleClick:
							// Automatic and single-click edits are cancelled, and the scroll goes
							// ahead.
							CancelEditCurCell();
							break;
					}
				}

				// scroll only if the cell editing was finished
				if (canScroll) {

					// vertical scrolling
					if (Control.ModifierKeys == Keys.None) {
						if (CanScrollVert()) {
							VScrollBarWheel(e.Delta);
						}

						// horz scrolling
					} else if (Control.ModifierKeys == Keys.Shift) {
						if (CanScrollHorz()) {
							HScrollBarWheel(e.Delta);
						}
					}
				}
			}

			base.OnMouseWheel(e);
		}

		internal void ProcessMouseMove(int x, int y, MouseButtons button) {

			if (fDisposed)
				return;

			// first mouse down will not be locked if one happens right after some other so that ProcessMouseMove is done. Set it up only once here.
			fLockFirstMouseDown = false;

			// Order matters: autoscroll first, then the captured area, then hit tests where the
			// first match wins. Row resize zones take precedence over the row header and cells.
			if (IsAutoScroll()) {

				AutoScrollMouseMove(x, y);

			} else if (IsMouseCapturedByGrid()) {

				if (fMouseData.Area == iGMouseArea.PressedSelection) {
					ProcessSelectionMouseMovePressed(x, y);

				} else if (fMouseData.Area == iGMouseArea.Header) {
					ProcessHeaderMouseMovePressed(x, y, button);

				} else if (fMouseData.Area == iGMouseArea.Footer) {
					ProcessFooterMouseMovePressed(x, y, button);

				} else if (fMouseData.Area == iGMouseArea.RowResize) {
					ProcessRowResizeAreaMouseMovePressed(y);

				} else if (fMouseData.Area == iGMouseArea.RowHdr) {
					ProcessRowHdrMouseMovePressed(x, y, button);

				} else if (fMouseData.Area == iGMouseArea.Cells) {
					ProcessCellsMouseMovePressed(x, y, button);
				}

			} else {

				if (IsPointOverHeader(x, y)) {
					ProcessHeaderMouseMove(x, y, button);

				} else if (IsPointOverFooter(x, y)) {
					ProcessFooterMouseMove(x, y, button);

				} else {
					iGrid.RowToResizeInfo rtri;
					if (GetRowToResize(x, y, out rtri)) {
						ProcessRowResizeAreaMouseMove(x, y, button, rtri);

					} else if (IsPointOverRowHeader(x, y)) {
						ProcessRowHdrMouseMove(x, y, button);

					} else if (IsPointOverCellsArea(x, y)) {
						ProcessCellsMouseMove(x, y, button);

					} else {
						EmptyMouse();
					}
				}
			}
		}

		internal void ProcessMouseDown(int x, int y, MouseButtons button) {

			if (fDisposed)
				return;

			// cancel any action if a drop down item is visible,
			// pressing a mouse will close the drop down form

			// exception:
			// if fSingleClickEditOnDropDownClose && an action occured in the iGMouseArea.Cells
			// and the grid or the cell allows single click edit, continue
			// else cancel action
			if (fDropDownManager != null && fDropDownManager.IsDropDownFormVisible == true) {

				bool shouldContinue = false;

				// Relies on the area and cell recorded by the last mouse move, not on the point of
				// this press.
				if (fSingleClickEditOnDropDownClose && fMouseData.Area == iGMouseArea.Cells) {

					if (fSingleClickEdit == true) {

						shouldContinue = true;

					} else {

						// check if the cell in which action occured could be edited
						int colIndex = fColIdxFromOrd[fMouseData.ColOrder];
						iGCellStyle csS = GetCellDataInternal(fMouseData.RowIndex, colIndex).Style;
						iGCellStyle csR = GetRowDataInternal(fMouseData.RowIndex).CellStyle;
						iGCellStyle csC = GetColData(colIndex).CellStyle;
						shouldContinue = GetPropFromStyles_SingleClickEdit(csS, csR, csC);
					}
				}

				if (!shouldContinue) {
					return;
				}
			}

			// Focus is taken before any other processing unless fDoNotFocusOnMouseDown is set.
			if (!fDoNotFocusOnMouseDown && !Focused) {
				Focus();
			}

			// cancel search as type
			if (IsSearchAsTypeFilteringActive() == false) {
				CancelSearchAsType();
			}

			// ignore mouse down while a cell text is being edited or mouse down is locked
			if (IsGridInTextEdit() || fMouseDownLocked || fLockFirstMouseDown) {
				fLockFirstMouseDown = false;
				return;
			}

			// stop any mouse action before processing the next one
			// AutoScroll will detect the second MiddleButton down wihout any move in ProcessMouseMove
			// onto its value and stop itself: there is no need to stop it here
			bool was_autoscroll = IsAutoScroll();
			if (StopAnyMouseAction(false)) {
				// Re-hit-test so the dispatch below sees the area under this press rather than the
				// stopped action.
				ProcessMouseMove(x, y, MouseButtons);

			} else if (fMouseData.IsEmpty) {
				// if stopAnyMouseAction returned false MouseData may still be empty
				// and we have to set the MouseData for processing onto mouse down
				ProcessMouseMove(x, y, MouseButtons);
			}

			if (!was_autoscroll) {
				// we pressed middle button to start immediately autoscroll
				if (button == MouseButtons.Middle) {
					// The middle button starts autoscroll whatever area is under the pointer,
					// including empty space.
					StartAutoScrollOnMouseDown(x, y, button);

				} else if (!fMouseData.IsEmpty) {

					if (fMouseData.Area == iGMouseArea.Header) {
						ProcessHeaderMouseDown(x, y, button);

					} else if (fMouseData.Area == iGMouseArea.Footer) {
						ProcessFooterMouseDown(x, y, button);

					} else if (fMouseData.Area == iGMouseArea.RowResize) {
						ProcessRowResizeAreaMouseDown(x, y, button);

					} else if (fMouseData.Area == iGMouseArea.RowHdr) {
						ProcessRowHdrMouseDown(x, y, button);

					} else if (fMouseData.Area == iGMouseArea.Cells) {
						ProcessCellsMouseDown(x, y, button);
					}

				} else {
					ProcessEmptyAreaMouseDown(x, y, button);
				}
			}
		}

		internal void ProcessMouseUp(int x, int y, MouseButtons button) {

			if (fDisposed)
				return;

			fLockFirstMouseDown = false;

			if (IsAutoScroll()) {

				if (button == MouseButtons.Middle) {
					// Middle-button release is passed on to autoscroll; any other button stops it.
					AutoScrollMiddleButtonUp(x, y);
				} else {
					StopAutoScroll();
				}

			} else if (IsMousePressedSelection()) {

				// Release applies the drag selection, then hover is recomputed from the real
				// pointer.
				StopMousePressedSelection(true);
				// refresh mouse data
				ProcessMouseMove();

			} else if (!fMouseData.IsEmpty) {

				if (fMouseData.Area == iGMouseArea.Header) {
					ProcessHeaderMouseUp(x, y, button);

				} else if (fMouseData.Area == iGMouseArea.Footer) {
					ProcessFooterMouseUp(x, y, button);

				} else if (fMouseData.Area == iGMouseArea.RowResize) {
					ProcessRowResizeAreaMouseUp(button);

				} else if (fMouseData.Area == iGMouseArea.RowHdr) {
					ProcessRowHdrMouseUp(x, y, button);

				} else if (fMouseData.Area == iGMouseArea.Cells) {
					ProcessCellsMouseUp(x, y, button);

				}
			} else {
				ProcessEmptyAreaMouseUp(x, y, button);
			}
			// Cleared after every release, whichever branch ran.
			ClearChangeSelectionOnMouseUpFlag();
		}

		internal void ProcessDoubleClick() {

			if (fDisposed)
				return;

			// during edit lock all: better to close cell on first click and start to process on second
			// otherwise just cycle overcoming mouse down functionality
			if (IsGridInTextEdit() || fMouseDownLocked) { return; }

			if (!fMouseData.IsEmpty) {

				if (fMouseData.Area == iGMouseArea.Header) {
					ProcessHeaderDoubleClick();

				} else if (fMouseData.Area == iGMouseArea.Footer) {
					ProcessFooterDoubleClick();

				} else if (fMouseData.Area == iGMouseArea.RowResize) {
					ProcessRowResizeAreaDoubleClick();

				} else if (fMouseData.Area == iGMouseArea.RowHdr) {
					ProcessRowHdrDoubleClick();

				} else if (fMouseData.Area == iGMouseArea.Cells) {
					ProcessCellsDoubleClick();
				}
			}
		}

		private void ProcessMouseMove() {

			if (fDisposed)
				return;

			if (!IsHandleCreated)
				return;

			// Hit-testing uses the live cursor position. Outside the client rectangle or over a
			// scroll bar, hover data is left as it was.
			Point pt = Control.MousePosition;
			pt = PointToClient(pt);
			if (pt.X < 0 || pt.Y < 0 || pt.X >= base.Width || pt.Y >= base.Height) {
				return;
			}

			// prevent bugs when mouse work is incorrect when mouse is on scrolls at moment of smth. done in iGrid
			if (IsPointOverVScrollBar(pt.X, pt.Y) || IsPointOverHScrollBar(pt.X, pt.Y)) {
				return;
			}

			ProcessMouseMove(pt.X, pt.Y, Control.MouseButtons);
		}

		/// <summary>
		/// Determines whether the mouse cursor currently is captured by iGrid.
		/// </summary>
		public bool IsMouseCaptured() {
			// Also counts a pressed scroll bar, not just a captured grid area.
			return IsMouseCapturedByGrid() || IsMouseCapturedByVScrollBar() || IsMouseCapturedByHScrollBar();
		}

		internal bool IsMouseCapturedByGrid() {
			// Hover alone is not capture; only the pressed state counts.
			return fMouseData.IsEmpty == false && fMouseData.State == iGControlState.Pressed;
		}

		internal bool IsMouseCapturedByVScrollBar() {
			return fVScrollBar.fSomePressed;
		}

		internal bool IsMouseCapturedByHScrollBar() {
			return fHScrollBar.fSomePressed;
		}

		// empty mouse data
		internal void EmptyMouse() {
			// Any action is stopped before the leave event, which is raised only if data existed,
			// so it never fires twice.
			StopAnyMouseAction(false);
			if (fMouseData.IsEmpty == false) {
				RaiseMouseLeaveEvent();
				fMouseData = iGMouseEventsData.Empty;
			}
		}

		// invalidate hot and pressed cells after scroll
		private void InvalidateMouseDataCellOnHotChangedIfRequired() {
			if (fMouseData.IsEmpty == false) {
				if (fRedraw) {
					bool shouldInvalidate = false;
					switch (fMouseData.Area) {
						case iGMouseArea.Cells:
							shouldInvalidate = IsMouseOverCellWithControl();
							break;
						case iGMouseArea.Header:
							// Header cells repaint on hover only with header hot tracking on; the
							// extra cell never repaints.
							shouldInvalidate = fMouseData.IsHeaderExtraCell == false && fHeaderHotTracking;
							break;
						case iGMouseArea.RowHdr:
							shouldInvalidate = fRowHeader.HotTracking;
							break;
						case iGMouseArea.RowResize:
							shouldInvalidate = fRowHeader.HotTracking;
							break;
					}
					if (shouldInvalidate) {
						Invalidate(fMouseData.CellBounds);
					}
				}
			}
		}

		// invalidate hot and pressed cells after scroll
		private void InvalidateMouseDataCellOnPressChangedIfRequired() {
			if (fMouseData.IsEmpty == false) {
				if (fRedraw) {
					bool shouldInvalidate = false;
					switch (fMouseData.Area) {
						case iGMouseArea.Cells:
							shouldInvalidate = IsMouseOverCellWithControl();
							break;
						case iGMouseArea.Header:
							// Pressed repaint ignores header hot tracking, and row resize areas
							// never repaint here.
							shouldInvalidate = fMouseData.IsHeaderExtraCell == false;
							break;
						case iGMouseArea.RowHdr:
							shouldInvalidate = true;
							break;
					}
					if (shouldInvalidate) {
						Invalidate(fMouseData.CellBounds);
					}
				}
			}
		}

		private bool IsMouseOverCellWithControl() {
			// cell styles
			int colIndex = fColIdxFromOrd[fMouseData.ColOrder];
			iGCellStyle csS = GetCellDataInternal(fMouseData.RowIndex, colIndex).Style;
			iGCellStyle csR = GetRowDataInternal(fMouseData.RowIndex).CellStyle;
			iGCellStyle csC = fColDatas[colIndex].CellStyle;

			// isControl
			iGCellDrawType drawType = GetPropFromStyles_DrawType(csS, csR, csC);
			bool isCurrentCell, isReadOnly, isSelected;
			GetCellCurrentAndReadOnlyStatuses(fMouseData.RowIndex, colIndex, csS, csR, csC, out isCurrentCell, out isReadOnly, out isSelected);
			// Check boxes always count as controls; combo and ellipsis buttons count only when
			// they are actually shown.
			if (drawType == iGCellDrawType.Check) {
				return true;
			}
			iGCellDrawTypeFlags df = GetPropFromStyles_DrawTypeFlags(csS, csR, csC);
			IiGDropDownControl ddc = GetPropFromStyles_DropDownControl(csS, csR, csC);
			return
				(ShouldDrawComboButton(drawType, df, ddc) ||
				ShouldDrawEllipsisButton(df)) &&
				ShowButtonsInCell(iGGridSection.Cells, isCurrentCell, isReadOnly, isSelected);
		}

		private void MouseOnScroll() {

			// processed internal in moving function
			if (IsAutoScroll()) {
				return;
			}

			// from here by turn
			if (IsMousePressedSelection()) {
				// perform selection range change in OnscrollHorz/Vert and pass a point being processed again
				MousePressedSelectionOnScroll();

			} else if (IsColMoving()) {

				MouseColMoveOnScroll();

			} else if (!fMouseData.IsEmpty) {

				if (fMouseData.Area == iGMouseArea.Header) {
					if (fMouseData.IsHeaderExtraCell == false) {
						if (fMouseData.IsHeaderRowHdr == false) {
							// After scrolling, the stored bounds are moved to the cell's new
							// location so later invalidation hits the right pixels.
							fMouseData.CellBounds.Location = GetColHdrBounds(fMouseData.RowIndex,
								fMouseData.ColOrder
								).Location;
						}
					}
				} else if (fMouseData.Area == iGMouseArea.RowHdr) {
					fMouseData.CellBounds.Location = GetRowHdrBounds(fMouseData.RowIndex).Location;

				} else if (fMouseData.Area == iGMouseArea.Cells) {
					fMouseData.CellBounds.Location = GetCellBounds(fMouseData.RowIndex,
						fMouseData.ColOrder, false).Location;
				}
				// Header hover is not re-hit-tested after a scroll unless fImmediateColResizing is
				// on.
				if (fMouseData.Area != iGMouseArea.Header || fImmediateColResizing) {
					ProcessMouseMove();
				}
			}
		}

		private void SetCursor(Cursor cursor) {
			if (fCursor != cursor) {
				fCursor = cursor;
				Cursor.Current = Cursor;
			}
		}

		private bool IsMouseDataAreaRelatedToCellRows() {
			return !fMouseData.IsEmpty && fMouseData.Area != iGMouseArea.Header && fMouseData.Area != iGMouseArea.Footer;
		}

		private void AdjustMouseDataBeforeRowAdded(int rowBefore, int rowCount) {
			// Passing false leaves header actions running, since header positions do not depend on
			// rows.
			StopAnyMouseAction(false, false);

			// Rows inserted at or above the hovered row shift it down. Example: hover row 5 with 2
			// rows inserted before row 3 gives 7.
			if (IsMouseDataAreaRelatedToCellRows() && fMouseData.RowIndex >= rowBefore) {
				fMouseData.RowIndex += rowCount;
			}
			RefreshMouseDataWithTimer();
		}

		private void AdjustMouseDataBeforeRowRemoved(int rowIndex, int rowCount) {
			StopAnyMouseAction(false, false);

			if (IsMouseDataAreaRelatedToCellRows() && fMouseData.RowIndex >= rowIndex) {
				// A hovered row inside the removed range is dropped, and rows below it move up.
				// Example: removing 3 rows at 2 turns hover 6 into 3, and clears hover 3.
				if (fMouseData.RowIndex < rowIndex + rowCount) {
					EmptyMouse();
				} else {
					fMouseData.RowIndex -= rowCount;
				}
			}
			RefreshMouseDataWithTimer();
		}

		private void RefreshMouseDataWithTimer() {
			if (fRefreshMouseDataTimer == null) {
				// A 1 ms timer defers the re-hit-test to the message loop, after the row change
				// has completed.
				fRefreshMouseDataTimer = new Timer();
				fRefreshMouseDataTimer.Interval = 1;
				fRefreshMouseDataTimer.Tick += new EventHandler(fRefreshMouseDataTimer_Tick);
			}
			// Repeated row changes while a tick is pending collapse into one refresh.
			if (fRefreshMouseDataTimer.Enabled == true) {
				return;
			}

			fRefreshMouseDataTimer.Enabled = true;
		}

		private void fRefreshMouseDataTimer_Tick(object sender, EventArgs e) {

			if (fRefreshMouseDataTimer.Enabled == false) {
				return;
			}
			// Disabled before the refresh so the timer fires once per request.
			fRefreshMouseDataTimer.Enabled = false;

			ProcessMouseMove();
		}

		private bool StopAnyMouseAction(bool apply) {
			return StopAnyMouseAction(apply, true);
		}

		private bool StopAnyMouseAction(bool apply, bool checkHeaderAction) {
			// True means an action was actually stopped, and callers then re-hit-test. Header
			// actions are checked first and report their own result.
			if (fMouseData.IsEmpty) {
				return false;
			} else if (checkHeaderAction && fMouseData.Area == iGMouseArea.Header) {
				return StopHeaderAction(apply);

			} else if (IsAutoScroll()) {
				StopAutoScroll();
				return true;

			} else if (fIsRowResizing) {
				return StopResizingRow(apply);

				// from here by turn
			} else if (IsMousePressedSelection()) {
				StopMousePressedSelection(apply);
				return true;
			}
			return false;
		}

		private void HScrollBarWheel(int delta) {
			// update scroll viewport
			SetHScrollBarValue(fHScrollBar.Value - fHScrollBar.SmallChange * (delta * SystemInformation.MouseWheelScrollLines / 120), false);
		}

		private void VScrollBarWheel(int delta) {
			// update scroll viewport
			SetVScrollBarValue(fVScrollBar.Value - fVScrollBar.SmallChange * (delta * SystemInformation.MouseWheelScrollLines / 120), false);
		}

		private bool StartMousePressedSelection(int x, int y, int startRowIndex, int startColOrder, Rectangle startBounds, int endRowIndex, int endColOrder, Rectangle endBounds, MouseButtons button) {
			// check is current row is selectable
			iGRowData currRow = GetRowDataInternal(startRowIndex);
			// Only normal rows can start a drag selection.
			if (currRow.Type != iGRowType.Normal) {
				return false;
			}

			// adjust data for row modes
			if (fRowMode) {
				// In row mode the selection covers whole rows, so the column is forced to 0 and
				// the bounds to full width.
				startColOrder = 0;
				startBounds.X = 0;
				startBounds.Width = Width;

				endColOrder = 0;
				endBounds.X = 0;
				endBounds.Width = Width;
			}

			// Either call may veto the start, and then no mouse data is changed.
			if (!DoDragSelectStart(startRowIndex, startColOrder, endRowIndex, endColOrder)) {
				return false;
			}

			// raise MouseLeave event
			if (!RaiseMouseLeaveEventForPreviousMouseArea(iGMouseArea.PressedSelection)) {
				return false;
			}

			// create select cells data
			iGSelectCellsData sD = new iGSelectCellsData(
				endRowIndex, endColOrder, ClipFrozenArea(endBounds, endRowIndex, endColOrder),
				ClipFrozenArea(GetCellsAreaBoundsNoRowHdr(), startRowIndex, startColOrder),
				0, 0, fHScrollBar.Value, fVScrollBar.Value);

			// row idx, row span, col order, col ord span, pressed / hot tracked, bounds
			fMouseData = new iGMouseEventsData(
				x, y, button, iGMouseArea.PressedSelection,
				startRowIndex, 1, startColOrder, 1, iGControlState.Pressed,
				// first cell bounds (not necessary)
				ClipFrozenArea(startBounds, startRowIndex, startColOrder),
				false, -1, iGElemControl.None, Rectangle.Empty, sD);

			DoDragSelectRangeChange();

			// Merged cells can reach beyond the selection rectangle, so the whole control is
			// repainted.
			if (fMergedCellCountAll == 0) {
				MousePressed_InvalidateSelection();
			} else {
				Invalidate();
			}
			return true;
		}

		private bool IsMousePressedSelection() {
			return !fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.PressedSelection;
		}
		#endregion

	}
}
