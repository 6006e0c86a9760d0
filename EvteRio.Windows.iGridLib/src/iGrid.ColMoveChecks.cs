/*
 * Decides whether a block of adjacent columns may be moved to a new display position without
 * splitting merged header, footer or cell spans, and gives a user-facing reason when it may not.
 * CanMoveCols examines the source block's edges and returns the allowed window of destination
 * orders plus rowsMap, one flag per header row that is true where no span crosses the block's
 * edges. CanPlaceColsTo checks one concrete destination and takes a rowsMap of the same shape,
 * which it hands to CanSeparateCols so that only the flagged header rows are tested at the
 * destination cut. Orders are display positions mapped to column indexes through fColIdxFromOrd,
 * while the span maps are indexed by column index.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Data.Common;
using System.Security.Permissions;

namespace EvteRio.Windows.iGridLib {
	public partial class iGrid {
		//--------------------------------------------------------------------

		internal bool CanMoveCols(int srcOrder, int srcCount,
			out int dstStartOrder, out int dstEndOrder, out bool[] rowsMap,
			out string reasonCantMove) {

			CheckColIndexAndCount(srcOrder, srcCount, "srcOrder");

			// Failure values are set first so that every early return below leaves -1 and null in
			// the outputs.
			dstStartOrder = dstEndOrder = -1;
			rowsMap = null;
			reasonCantMove = null;

			if(IsExtraCol(srcOrder)) {
				reasonCantMove = "Cannot move row text column"; return false;
			}

			if(ColRangeContainsNonMoveableCols(srcOrder, srcCount)) {
				reasonCantMove = "Cannot move non-moveable columns"; return false;
			}

			// The first moved column, the column just left of the block, the last moved column and
			// the column just right of the block are the four indexes that every edge test below
			// compares.
			int srcColIndex = fColIdxFromOrd[srcOrder];

			// Stays null when the block starts at order 0, so nothing is tested on the left edge.
			int? leftCutColIndex = null;
			if(srcOrder > 0) {
				leftCutColIndex = fColIdxFromOrd[srcOrder - 1];
			}

			int rightCutColIndex = fColIdxFromOrd[srcOrder + srcCount - 1];

			// Stays null when the block reaches the last order, so nothing is tested on the right
			// edge.
			int? rightCutColIndex2 = null;
			if(srcOrder + srcCount < fColCount) {
				rightCutColIndex2 = fColIdxFromOrd[srcOrder + srcCount];
			}

			// The per-cell scan runs only when the grid holds horizontal merges. A negative
			// SpanCols on the first moved column, or on the column just right of the block, is
			// treated as a merge crossing that edge.
			if(fMergedCellCountHorz > 0) {
				if(srcOrder > 0) {
					for(int rowIndex = 0; rowIndex < fRowCount; rowIndex++) {
						if(GetCellDataInternal(rowIndex, srcColIndex).SpanCols < 0) {
							reasonCantMove = "Cannot break merged cells"; return false;
						}
					}
				}
				if(rightCutColIndex2.HasValue) {
					for(int rowIndex = 0; rowIndex < fRowCount; rowIndex++) {
						if(GetCellDataInternal(rowIndex,
							rightCutColIndex2.Value).SpanCols < 0) {
							reasonCantMove = "Cannot break merged cells"; return false;
						}
					}
				}
			}

			// Footer span maps are row-major with fColCount entries per row, and equal values in
			// two columns mean one span covers both. Equal values on the two sides of either cut
			// refuse the move.
			for(int rowIndex = 0, itemIndex = 0; rowIndex < fFooterRowCount;
				rowIndex++, itemIndex += fColCount) {
				if(leftCutColIndex.HasValue && fFooterSpanMap[itemIndex + leftCutColIndex.Value]
					== fFooterSpanMap[itemIndex + srcColIndex]) {
					reasonCantMove = "Cannot break merged cells"; return false;
				}
				if(rightCutColIndex2.HasValue && fFooterSpanMap[itemIndex + rightCutColIndex]
					== fFooterSpanMap[itemIndex + rightCutColIndex2.Value]) {
					reasonCantMove = "Cannot break merged cells"; return false;
				}
			}

			// moveOrderMin and moveOrderMax keep, over the header rows whose span crosses an edge,
			// the fewest columns that span reaches left or right of srcOrder. Int32.MaxValue means
			// no row has limited that side, and with no limit the window is the whole grid.
			int itemIndex2 = 0, moveOrderMin = Int32.MaxValue, moveOrderMax = Int32.MaxValue;
			dstStartOrder = 0; dstEndOrder = fColCount - 1;
			rowsMap = new bool[fHeaderRowCount];
			for(int rowIndex = 0; rowIndex < fHeaderRowCount; rowIndex++,
				itemIndex2 += fColCount) {
				int spanMapItem, moveOrder, moveOrderAbs;

				// When the block's first column shares a span with its left neighbour, the last
				// column must share it too, or the move would split the span.
				if(leftCutColIndex.HasValue) {
					spanMapItem = fHeaderSpanMap[itemIndex2 + srcColIndex];
					if(spanMapItem == fHeaderSpanMap[itemIndex2 + leftCutColIndex.Value]) {
						if(fHeaderSpanMap[itemIndex2 + rightCutColIndex] != spanMapItem) {
							rowsMap = null;
							reasonCantMove = "Cannot break merged cells"; return false;
						}
						if(rightCutColIndex2.HasValue) {
							// Counts how many columns from srcOrder+1 onward stay in the same
							// span, capped by the tightest earlier row.
							moveOrder = 1; moveOrderAbs = srcOrder + moveOrder;
							while(moveOrder <= moveOrderMax) {
								if(fHeaderSpanMap[itemIndex2 + fColIdxFromOrd[moveOrderAbs]]
									!= spanMapItem) { break; }
								moveOrder++; moveOrderAbs++;
								if(moveOrderAbs >= fColCount) { break; }
							}
							moveOrderMax = moveOrder - 1;
						} else {
							// The block ends at the last order, so the span cannot extend to the
							// right.
							moveOrderMax = 0;
						}

						moveOrder = 1; moveOrderAbs = srcOrder - moveOrder;
						while(moveOrder <= moveOrderMin) {
							if(fHeaderSpanMap[itemIndex2 + fColIdxFromOrd[moveOrderAbs]]
								!= spanMapItem) { break; }
							moveOrder++; moveOrderAbs--;
							if(moveOrderAbs < 0) { break; }
						}
						moveOrderMin = moveOrder - 1;

						// Rows whose span encloses the block stay false in rowsMap and are not
						// retested at the destination.
						continue;
					}
				}

				// A span that crosses only the right edge must also contain the block's first
				// column. It cannot reach left of srcOrder, so moveOrderMin becomes 0.
				if(rightCutColIndex2.HasValue) {
					spanMapItem = fHeaderSpanMap[itemIndex2 + rightCutColIndex];
					if(spanMapItem == fHeaderSpanMap[itemIndex2 + rightCutColIndex2.Value]) {
						if(fHeaderSpanMap[itemIndex2 + srcColIndex] != spanMapItem) {
							rowsMap = null;
							reasonCantMove = "Cannot break merged cells"; return false;
						}
						moveOrderMin = 0;

						moveOrder = 1; moveOrderAbs = srcOrder + moveOrder;
						while(moveOrder <= moveOrderMax) {
							if(fHeaderSpanMap[itemIndex2 + fColIdxFromOrd[moveOrderAbs]]
								!= spanMapItem) { break; }
							moveOrder++; moveOrderAbs++;
							if(moveOrderAbs >= fColCount) { break; }
						}
						moveOrderMax = moveOrder - 1;

						continue;
					}
				}

				rowsMap[rowIndex] = true;
			}

			// Example with 6 columns, where one header row spans orders 1 to 3 and order 2 is
			// moved with count 1. The right walk stops at order 4, giving moveOrderMax 1, and the
			// left walk stops at order 0, giving moveOrderMin 1. The window is therefore
			// dstStartOrder 1 and dstEndOrder 2+1+1-1 = 3.
			if(moveOrderMin != Int32.MaxValue) {
				dstStartOrder = srcOrder - moveOrderMin;
				dstEndOrder = srcOrder + moveOrderMax + 1 - srcCount;
			}
			// Order 0 is never offered as a destination start.
			if(dstStartOrder < 1) { dstStartOrder = 1; }

			// An empty or inverted window refuses the move. On this return, the outputs keep their
			// computed values.
			if(dstStartOrder >= dstEndOrder) {
				reasonCantMove = "Invalid source or destination order"; return false;
			}
			return true;
		}

		//--------------------------------------------------------------------

		internal bool CanPlaceColsTo(
			int srcOrder, int dstOrder, int count, bool[] rowsMap, out string reasonCantPlace) {

			CheckColIndexAndCount(srcOrder, count, "srcOrder");
			CheckColIndexAndCount(dstOrder, count, "dstOrder");

			reasonCantPlace = null;

			// Only the columns that shift to make room are checked. For src 2, count 2 and dst 5,
			// orders 4 to 6 shift left; when moving left, orders dst to src-1 shift right.
			if(srcOrder <= dstOrder) {
				if(ColRangeContainsNonMoveableCols(srcOrder + count, dstOrder - srcOrder)) {
					reasonCantPlace = "Cannot move non-moveable columns"; return false;
				}
			} else {
				if(ColRangeContainsNonMoveableCols(dstOrder, srcOrder - dstOrder)) {
					reasonCantPlace = "Cannot move non-moveable columns"; return false;
				}
			}

			// Finds an order whose pair with its left neighbour must be separable at the frozen
			// boundary; -1 means no pair is checked. With 3 frozen columns, src 5, count 2 and dst
			// 0, overflow is 2, so the pair at current orders 1 and 2 is tested.
			if(fFrozenColCount > 1) {
				int leftNonFrozenColOrderBreak = -1;
				if(srcOrder >= fFrozenColCount) {
					if(dstOrder < fFrozenColCount) {
						int overflow = dstOrder + count;
						if(overflow < fFrozenColCount) {
							leftNonFrozenColOrderBreak = overflow;
						} else if(overflow > fFrozenColCount) {
							leftNonFrozenColOrderBreak = srcOrder + fFrozenColCount - dstOrder;
						}
					}
				} else if(dstOrder + count > fFrozenColCount) {
					if(dstOrder >= fFrozenColCount) {
						leftNonFrozenColOrderBreak = fFrozenColCount + count;
					} else {
						leftNonFrozenColOrderBreak = srcOrder + fFrozenColCount - dstOrder;
					}
				}
				if(leftNonFrozenColOrderBreak > 0) {
					if(!CanSeparateCols(fColIdxFromOrd[leftNonFrozenColOrderBreak - 1],
							fColIdxFromOrd[leftNonFrozenColOrderBreak], null)) {
						reasonCantPlace = "Cannot break merged cells"; return false;
					}
				}
			}

			// A block landing at either end has no cut on both sides, so this test applies only to
			// a block landing between two columns.
			if(dstOrder != 0 && dstOrder + count != fColCount) {
				int cutLeft, cutRight;
				// Moving left, or staying in place, puts the block between current orders dst-1
				// and dst. Moving right shifts the skipped columns left, so the block ends up
				// between current orders dst+count-1 and dst+count.
				if(dstOrder <= srcOrder) {
					cutLeft = fColIdxFromOrd[dstOrder - 1];
					cutRight = fColIdxFromOrd[dstOrder];
				} else {
					cutLeft = fColIdxFromOrd[dstOrder + count - 1];
					cutRight = fColIdxFromOrd[dstOrder + count];
				}

				if(!CanSeparateCols(cutLeft, cutRight, rowsMap)) {
					reasonCantPlace = "Cannot break merged cells"; return false;
				}
			}

			// The new order is simulated on a copy, so fColIdxFromOrd is unchanged when the answer
			// is no.
			if(IsRowTextDisplayed() && fMergedCellCountAll > 0) {
				int[] moved = new int[fColIdxFromOrd.Length];
				Array.Copy(fColIdxFromOrd, moved, fColIdxFromOrd.Length);
				MoveColsInColIdxFromOrdArray(moved, srcOrder, dstOrder, count);
				if(WillMergedCellsIntersectRowTexts(fRowTextStartColNear, fRowTextEndColFar,
					moved, Int32.MaxValue, 0)) {
					reasonCantPlace =
						"Row text cells and merged cells cannot overlap";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Takes column indexes, not orders. A null rowsMap tests every header row, while footer
		/// rows are always all tested. A negative SpanCols in colIndex2 also blocks separation when
		/// horizontal merges exist.
		/// </summary>
		private bool CanSeparateCols(int colIndex1, int colIndex2, bool[] rowsMap) {
			for(int mapIndex = 0; mapIndex < fHeaderRowCount; mapIndex++) {
				if(rowsMap != null && !rowsMap[mapIndex]) { continue; }
				int itemIndex = mapIndex * fColCount;
				if(fHeaderSpanMap[itemIndex + colIndex1] == fHeaderSpanMap[itemIndex + colIndex2]) {
					return false;
				}
			}

			for(int mapIndex = 0; mapIndex < fFooterRowCount; mapIndex++) {
				int itemIndex = mapIndex * fColCount;
				if(fFooterSpanMap[itemIndex + colIndex1] == fFooterSpanMap[itemIndex + colIndex2]) {
					return false;
				}
			}

			if(fMergedCellCountHorz > 0) {
				for(int rowIndex = 0; rowIndex < fRowCount; rowIndex++) {
					if(GetCellDataInternal(rowIndex, colIndex2).SpanCols < 0) { return false; }
				}
			}

			return true;
		}
	}
}
