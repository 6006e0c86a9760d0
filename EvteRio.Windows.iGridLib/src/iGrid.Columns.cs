/*
 * Manages the grid's columns: it inserts and removes column ranges, reads and writes per-column
 * default cells, looks up column keys, enforces width limits and gives new columns their styles.
 * It also holds the property wrappers and the paint overrides. AddColRange and RemoveColRange
 * first run every check they can (index range, merged cells that would be split, the frozen-area
 * edge, duplicate keys) and raise the "-ing" event. Only then do they resize the parallel
 * per-column arrays fDefaultCells, fColDatas and fColIdxFromOrd, and notify pages, header, footer,
 * grouping, sorting, merged and selected cells, the current cell and search-as-type. Column index
 * 0 is the row text column, so user columns start at 1 and event arguments report index minus one.
 * OnPaint lays out cells, footer, header, border and scroll bars inside the border width.
 */
namespace EvteRio.Windows.iGridLib
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Represents the iGrid grid control. Allows you to display and edit tabular data.
	/// </summary>
	public partial class iGrid : Control, ISupportInitialize, ICustomTypeDescriptor
	{
	#region Add

		/// <summary>
		/// Inserts count columns before column index colBeforeIndex, or appends them when
		/// colBeforeIndex equals fColCount, and returns colBeforeIndex, the index of the first new
		/// column. When colPatterns is null, every new column copies DefaultCol; otherwise there is
		/// one pattern per column. init allows insertion before index 1 and skips the header and
		/// footer auto-height pass at the end.
		/// </summary>
		internal int AddColRange(int colBeforeIndex, iGColPattern [] colPatterns, int count, bool init)
		{
			// These resets run before any validation, so an edit in progress, mouse state,
			// search-as-type and cached old widths are dropped even when a later check throws.
			this.CancelAnyEdit();
			this.EmptyMouse();
			this.CancelSearchAsType();
			this.NullOldColWidths();

			if(count <= 0)
				throw new ArgumentOutOfRangeException("count", "Value cannot be less than or equal to zero");

			// An index equal to fColCount means append, which CheckColIndex would reject as out of
			// range, so that case skips the check.
			if(colBeforeIndex != this.fColCount)
				this.CheckColIndex(colBeforeIndex);

			if(!init && colBeforeIndex < 1)
				throw new ArgumentOutOfRangeException("Cannot insert columns before the row text column");

			int insertBeforeColOrder;

			// The display position of the insertion. Appending uses fColCount, one past the last
			// order, so the new columns land at the end of the display.
			if(colBeforeIndex == this.fColCount)
				insertBeforeColOrder = this.fColCount;
			else
				insertBeforeColOrder = this.GetColOrder(colBeforeIndex);

			// Inserting between two displayed columns separates them, so the column at order
			// insertBeforeColOrder - 1 and the column at colBeforeIndex must be separable. For
			// example, inserting at order 3 tests the columns shown at orders 2 and 3. Order 1
			// (next to the row text column) and the end are not tested.
			if(1 < insertBeforeColOrder && insertBeforeColOrder < this.fColCount &&
				!this.CanSeparateCols(this.fColIdxFromOrd[insertBeforeColOrder - 1], colBeforeIndex, null))
				throw new ArgumentException("Cannot break merged cells");

			// When the insertion lies inside the frozen area, columns move across its edge. With 5
			// frozen columns and 2 new ones inserted at order 2 (2 + 2 < 5), orders 2 and 3 are
			// tested, because after the shift they sit at orders 4 and 5, on either side of the
			// edge.
			if(this.fFrozenColCount > 1 &&
				insertBeforeColOrder + count < this.fFrozenColCount &&
				!this.CanSeparateCols(this.fColIdxFromOrd[this.fFrozenColCount - count - 1],
				this.fColIdxFromOrd[this.fFrozenColCount - count], null))
				throw new ArgumentException("Frozen area edge cannot break merged cells");

			// Patterns must match count in length and contain no null. Each specified key must
			// differ from the keys of earlier patterns in the array and from every existing column
			// key. Unspecified keys are never compared.
			if(colPatterns != null)
			{
				if(colPatterns.Length != count)
					throw new ArgumentException();

				for(int i = 0; i < count; i++)
				{
					iGColPattern colPattern = colPatterns[i];

					if(colPattern == null)
						throw new ArgumentException("Array element cannot be null");

					string key = colPattern.Key;

					if(iGKeyManager.IsKeySpecified(key))
					{
						for(int j = 0; j < i; j++)
							if(iGKeyManager.IsKeySpecified(colPatterns[j].Key) && colPatterns[j].Key == key)
								throw new ArgumentException("Key already exists");

						if(this.fColKeys.GetItemIndexFromKey(key) != -1)
							throw new ArgumentException("Key already exists");
					}
				}
			}

			// Both row text checks see the layout after insertion: the first gets the new total
			// column count, the second gets the insertion order and a positive count.
			this.CheckRowTextCellsOverlapWithFrozenCols(this.fRowMode, 
				this.fRowTextVisible,
				this.fRowTextStartColNear,
				this.fRowTextEndColFar,
				this.fFrozenColCount,
				this.fColCount + count);

			this.CheckRowTextCellsOverlapWithMergedCells(this.fRowMode, 
				this.fRowTextVisible,
				this.fRowTextStartColNear,
				this.fRowTextEndColFar,
				insertBeforeColOrder,
				count);


			// The event reports the index shifted down by one. It fires before any array changes,
			// so handlers still see the old column set.
			iGColSetChangeEventArgs ea = new iGColSetChangeEventArgs(colBeforeIndex - 1, count);
			this.OnColsAdding(ea);


			// The key manager is told before the arrays grow, so keys of columns at or after
			// colBeforeIndex shift along with their columns.
			this.fColKeys.BeforeAddItems(colBeforeIndex, count);

			// Update column collection
			this.fDefaultCells = (iGCellData [])iGArrayManager.ExtendArray(this.fDefaultCells, typeof(iGCellData), colBeforeIndex, count, this.fColCount, true);

			// Existing order entries that point at indices colBeforeIndex or higher are moved up
			// by count. This must run before fColIdxFromOrd is extended, so only old entries
			// shift. For example, with 5 columns and 2 inserted before index 3, entries 3 and 4
			// become 5 and 6.
			if(colBeforeIndex < this.fColCount)
				for(int i = 0; i < this.fColCount; i++)
					if(this.fColIdxFromOrd[i] >= colBeforeIndex)
						this.fColIdxFromOrd[i] += count;

			// fColDatas grows at the index position and fColIdxFromOrd at the order position.
			// fColCount is raised only afterwards because ExtendArray takes the old count.
			this.fColDatas = (iGColData [])iGArrayManager.ExtendArray(this.fColDatas, typeof(iGColData), colBeforeIndex, count, this.fColCount, false);
			this.fColIdxFromOrd = (int [])iGArrayManager.ExtendArray(this.fColIdxFromOrd, typeof(int), insertBeforeColOrder, count, this.fColCount, false);
			this.fColCount += count;

			// Saved so the last visible order is looked up again only when the last visible index
			// moved or the insertion could shift its order.
			int oldLastVisibleColIndex = this.fLastVisibleColIndex;
			// New columns take consecutive indices from colBeforeIndex and consecutive display
			// orders from insertBeforeColOrder, so they are contiguous in both numberings.
			for(int i = 0; i < count; i++) {
				this.fColIdxFromOrd[insertBeforeColOrder + i] = colBeforeIndex + i;

				if(colPatterns == null)
				{
					// Columns that IsExtraCol reports are left out of the visible count, the
					// visible width and the last-visible tracking.
					if (!this.IsExtraCol(insertBeforeColOrder + i))
					{
						// A visible new column placed after the current last visible order becomes
						// the last visible column. Otherwise, if the insertion is at or before the
						// last visible index, that index shifts up by one for this new column.
						if(this.fDefaultCol.fColData.Visible && insertBeforeColOrder + i > this.fLastVisibleColOrder)
							this.fLastVisibleColIndex = colBeforeIndex + i;
						else if(colBeforeIndex <= this.fLastVisibleColIndex)
							this.fLastVisibleColIndex++;

						if(this.fDefaultCol.fColData.Visible)
						{
							this.fVisibleColsCount++;
							this.fVisibleColsWidth += this.fDefaultCol.ColData.Width;
						}
					}

					// Every new column takes ColData and DefaultCell from DefaultCol and then
					// receives its own cell and header style from the helpers below.
					this.fColDatas[colBeforeIndex + i] = this.fDefaultCol.ColData;
					this.fDefaultCells[colBeforeIndex + i] = this.fDefaultCol.DefaultCell;

					this.SetNewColumnsCellStyle(colBeforeIndex + i);
					this.SetNewColumnsHeaderStyle(colBeforeIndex + i);
				}
				else
				{
					iGColPattern  colPattern= colPatterns[i];

					// The same last-visible and visible-width bookkeeping as the default branch,
					// but driven by each pattern's visibility and width, and compared against the
					// new column's own index colBeforeIndex + i.
					if (!this.IsExtraCol(insertBeforeColOrder + i))
					{
						if(colPattern.fColData.Visible && insertBeforeColOrder + i > this.fLastVisibleColOrder)
							this.fLastVisibleColIndex = colBeforeIndex + i;
						else if(colBeforeIndex + i <= this.fLastVisibleColIndex)
							this.fLastVisibleColIndex++;

						if(colPattern.fColData.Visible)
						{
							this.fVisibleColsCount++;
							this.fVisibleColsWidth += colPattern.Width;
						}
					}

					// The key is registered against the new index, with fColCount already raised
					// to include the new columns.
					string key = colPattern.Key;
					if(iGKeyManager.IsKeySpecified(key))
						this.fColKeys.SetItemKey(colBeforeIndex + i, key, null, this.fColCount);

					this.fColDatas[colBeforeIndex + i] = colPattern.ColData;
					this.fDefaultCells[colBeforeIndex + i] = colPattern.DefaultCell;

					// Styles set on the pattern are kept. Only a missing cell or header style is
					// filled from DefaultCol or created fresh.
					if(colPatterns[i].fColData.CellStyle == null)
						this.SetNewColumnsCellStyle(colBeforeIndex + i);

					if(colPatterns[i].ColHdrStyle == null)
						this.SetNewColumnsHeaderStyle(colBeforeIndex + i);
				}
			}

			// The order is looked up only when the last visible index changed or the insertion
			// shifted its order.
			if(this.fLastVisibleColIndex != oldLastVisibleColIndex ||
				insertBeforeColOrder <= this.fLastVisibleColOrder)
				this.fLastVisibleColOrder = this.GetColOrder(this.fLastVisibleColIndex);

			// Each cell page adds the new columns, seeded from fDefaultCells, which already holds
			// the new columns' default cells.
			if(this.fPageCount > 0) {
				for(int i = 0; i < this.fPageCount; i++) {
					this.fPages[i].AddCol(colBeforeIndex, count, this.fDefaultCells);
				}
			}

			// One header data object per new column, taken from its pattern or from DefaultCol, so
			// the header gets the same count and positions as the arrays.
			iGColHdrData [] colHdrs = null; 
			colHdrs = new iGColHdrData[count];

			if(colPatterns != null) {
				for(int i = 0; i < count; i++) {
					colHdrs[i] = colPatterns[i].ColHdr;
				}
			}
			else {
				for(int i = 0; i < count; i++) {
					colHdrs[i] = this.fDefaultCol.ColHdr;
				}
			}
			this.HeaderOnColAdded(colHdrs, colBeforeIndex, count);
			this.FooterOnColAdded(colBeforeIndex, count);

			// The last group object is notified only while a group object exists.
			if(this.fGroupObject != null) {
				this.fGroupObject.OnGridAddColRange(colBeforeIndex, count);
				if(this.fLastGroupObject != null)
					this.fLastGroupObject.OnGridAddColRange(colBeforeIndex, count);
			}

			if(this.fSortObject != null)
				this.fSortObject.OnGridAddColRange(colBeforeIndex, count);

			this.fGroupTitleSummaries.OnGridAddColRange(colBeforeIndex, count);

			this.fMergedCells.OnColRangeAdded(colBeforeIndex, count);
			this.fSelectedCells.OnColRangeAdded(colBeforeIndex, count);
			this.CurCellOnColAdded(colBeforeIndex, count);

			// Dependent state is refreshed only after every column array, page, header and footer
			// has its new size.
			this.UpdateDisplayCellValuesInGroupsVars();

			this.AdjustSearchAsTypeObject();
			if(this.fSearchAsTypeObject.fManager != null)
				this.fSearchAsTypeObject.fManager.OnColAdded(colBeforeIndex, count);

			// The last two arguments are true when header or footer auto-height is not configured
			// for column addition. Those heights are handled separately just below.
			if(this.fAutoResizeCols)
				this.DoAutoResizeCols(0, 0, false, !this.ShallHeaderAutoHeightOnEvent(iGAutoHeightEvents.OnAddCol), !this.ShallFooterAutoHeightOnEvent(iGAutoHeightEvents.OnAddCol));

			// During initialization the header and footer keep their heights. Outside it they
			// auto-size if configured for OnAddCol.
			if(!init) {
				this.AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnAddCol, false);
				this.AutoHeightFooterOnEvent(iGAutoHeightEvents.OnAddCol, false);
			}

			// A tree column at or after the insertion point shifts by count. For example, tree
			// column 4 with 2 columns inserted before index 4 becomes 6.
			if(this.IsTreeColSpecified() && colBeforeIndex <= this.fTreeColIndex)
				this.fTreeColIndex += count;

			// OnColsAdded fires only after all state matches the new column set. The grid is then
			// invalidated and its scroll bars adjusted if redraw is on.
			iGColSetChangeEventArgs eb = new iGColSetChangeEventArgs(colBeforeIndex - 1, count);
			this.OnColsAdded(eb);

			this.InvalidateGridAndAdjustScrollBarsIfRedraw();
			return colBeforeIndex;
		}

		#endregion

	#region Clear

		/// <summary>
		/// Removes count consecutive column indices starting at colIndex, which may be scattered in
		/// display order. It first works out whether a regroup or re-sort must follow, then
		/// validates everything, raises ColsRemoving, shrinks the arrays, notifies subsystems,
		/// regroups or re-sorts, and finally fixes the last visible and tree column indices.
		/// </summary>
		internal void RemoveColRange(int colIndex, int count)
		{
			// Re-sorting is needed only with fStaySorted on and one of the removed columns taking
			// part in the sort (SortIndex >= 0). These parameters are read while they still
			// describe the columns being removed.
			bool needSortInternal = false;
			if(this.fStaySorted && this.fSortObject != null)
				for(int i = colIndex + count - 1; i >= colIndex; i--)
					if(this.fSortObject.fParams[i].SortIndex >= 0)
					{
						needSortInternal = true;
						break;
					}

			// Regrouping is needed when any removed column has a sort order in the last grouping.
			bool needGroup = false;
			if(this.fGroupObject != null && this.fLastGroupObject != null)
				for(int i = colIndex + count - 1; i >= colIndex; i--)
					if(this.fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None)
					{
						needGroup = true;
						break;
					}

			// Index 0 is the row text column and can never be removed.
			this.CheckColIndexAndCount(colIndex, count, "colIndex");
			if(colIndex < 1)
				throw new InvalidOperationException("Cannot remove the row text column");


			// The order of colIndex, with a negative count, lets the row text check treat this as
			// a removal.
			int removeColOrder = this.GetColOrder(colIndex);

			this.CheckRowTextCellsOverlapWithMergedCells(this.fRowMode, 
				this.fRowTextVisible,
				this.fRowTextStartColNear,
				this.fRowTextEndColFar,
				removeColOrder,
				-count);

			// Merged cells are checked against sorting or grouping only when one of them will
			// actually run afterwards.
			if(needSortInternal || needGroup)
				this.CheckSortGroupBreakMergedCells();

			// keepCol is indexed by display order from 1 up. Order 0, the row text column, stays
			// false and is never tested. Wherever a kept column sits next to a removed one, the
			// two must be separable. For keep flags T,F,F,T at orders 1 to 4, the pairs at orders
			// 1/2 and 3/4 are checked.
			bool [] keepCol = new bool[this.fColCount];

			for(int i = 1; i < this.fColCount; i++)
			{
				int colIdx = this.fColIdxFromOrd[i];
				keepCol[i] = colIdx < colIndex || colIdx >= colIndex + count;
			}

			bool lastKeep = keepCol[1];
			for(int i = 2; i < this.fColCount; i++) {
				if(lastKeep != keepCol[i]) {
					if(!this.CanSeparateCols(this.fColIdxFromOrd[i - 1],
						this.fColIdxFromOrd[i], null))
						throw new ArgumentException("Cannot break merged cells");

					lastKeep = keepCol[i];
				}
			}

			// The surviving column indices in display order, still in the old numbering. Its
			// length is the new column count.
			int[] newColIdxFromOrd = new int[this.fColCount - count];
			int p = 0;

			for(int i = 0; i < this.fColCount; i++)
			{
				int colIdx = this.fColIdxFromOrd[i];
				if(colIdx < colIndex ||
					colIdx >= colIndex + count)
				{
					newColIdxFromOrd[p] = colIdx;
					p++;
				}
			}

			// The frozen edge is checked on the new order. The condition fFrozenColCount + count <
			// fColCount guarantees that position fFrozenColCount exists in the shorter array.
			if(this.fFrozenColCount > 1 && 
				removeColOrder < this.fFrozenColCount &&
				this.fFrozenColCount + count < this.fColCount &&
				!this.CanSeparateCols(newColIdxFromOrd[this.fFrozenColCount - 1],
				newColIdxFromOrd[this.fFrozenColCount], null))
				throw new ArgumentException("Frozen area edge cannot break merged cells");

			// Unlike AddColRange, the event fires here, after all checks and before the resets and
			// mutations that follow it.
			iGColSetChangeEventArgs ea = new iGColSetChangeEventArgs(colIndex - 1, count);
			this.OnColsRemoving(ea);

			this.CancelAnyEdit();

			this.EmptyMouse();
			this.CancelSearchAsType();
			this.NullOldColWidths();

			this.ReAdjustGroupBoxColHdrWidthsWhenRequired();

			// Update column collection
			this.fColKeys.BeforeRemoveItems(colIndex, count);

			// Each removed cell that spans more than one column lowers the horizontal counter,
			// each spanning more than one row lowers the vertical counter, and either kind lowers
			// the total. The scan runs only when merged cells exist.
			if(this.fMergedCellCountAll > 0)
			{
				for(int i = colIndex; i < colIndex + count; i++)
				{
					for(int j = 0; j < this.fRowCount; j++)
					{
						iGCellData c = this.GetCellDataInternal(j, i);
						if(c.SpanCols > 1)
							this.fMergedCellCountHorz--;
						if(c.SpanRows > 1)
							this.fMergedCellCountVert--;
						if(c.SpanCols > 1 || c.SpanRows > 1)
							this.fMergedCellCountAll--;
					}
				}

				this.fMergedCells.OnColRangeRemoved(colIndex, count);
			}

			for(int i = 0; i < this.fPageCount; i++)
			{
				this.fPages[i].RemoveCol(colIndex, count);
			}

			// Survivors after the removed range drop by count. Removed indices are already
			// filtered out, so >= colIndex is the same as >= colIndex + count. For example,
			// removing 2 columns at index 3 turns index 5 into 3. Results go into the first slots
			// of the existing order array.
			for(int i = newColIdxFromOrd.Length - 1; i >= 0; i--)
			{
				int colIdx = newColIdxFromOrd[i];
				if(colIdx >= colIndex)
					colIdx -= count;
				this.fColIdxFromOrd[i] = colIdx;
			}

			this.fDefaultCells = (iGCellData [])iGArrayManager.ShortenArray(
				this.fDefaultCells, typeof(iGCellData), colIndex, count, this.fColCount, true);
			
			// The visible totals are reduced before fColDatas is shortened, while the removed
			// columns' width and visibility can still be read.
			for(int i = colIndex + count - 1; i >= colIndex; i--) {
				iGColData cd = this.fColDatas[i];
				if(this.IsColVisible(cd.Visible, cd.ShowWhenGrouped, i))
				{
					this.fVisibleColsCount--;
					this.fVisibleColsWidth -= cd.Width;
				}
			}

			this.fColDatas = (iGColData [])iGArrayManager.ShortenArray(
				this.fColDatas, typeof(iGColData), colIndex, count, this.fColCount, false);

			// fColCount is lowered only after both ShortenArray calls, which expect the old count.
			this.fColCount -= count;

			this.HeaderOnColRemoved(colIndex, count);
			this.FooterOnColRemoved(colIndex, count);

			this.fSelectedCells.OnColRangeRemoved(colIndex, count);
			this.CurCellOnColRemoved(colIndex, count);

			this.UpdateDisplayCellValuesInGroupsVars();

			this.AdjustSearchAsTypeObject();
			if(this.fSearchAsTypeObject.fManager != null)
				this.fSearchAsTypeObject.fManager.OnColRemoved(colIndex, count);

			// Every removed column that has a group sort order also takes fLevelIndent off the
			// visible width. This must run before the group objects drop their parameters for
			// these columns.
			if(this.fGroupObject != null)
			{
				if(this.fLastGroupObject != null)
				{
					for(int i = colIndex + count - 1; i >= colIndex; i--)
						if(this.fLastGroupObject.fParams[i].SortOrder != iGSortOrder.None)
							this.fVisibleColsWidth -= this.fLevelIndent;
					this.fLastGroupObject.OnGridRemoveColRange(colIndex, count);
				}
				this.fGroupObject.OnGridRemoveColRange(colIndex, count);
			}

			if(this.fSortObject != null)
				this.fSortObject.OnGridRemoveColRange(colIndex, count);

			this.fGroupTitleSummaries.OnGridRemoveColRange(colIndex, count);

			// Regrouping takes precedence. The internal sort runs only when no regroup is needed.
			if(needGroup)
				this.Group();
			else if(needSortInternal)
				this.SortInternal();

			if(this.fAutoResizeCols)
				this.DoAutoResizeCols(0, 0, false, !this.ShallHeaderAutoHeightOnEvent(iGAutoHeightEvents.OnRemoveCol), !this.ShallFooterAutoHeightOnEvent(iGAutoHeightEvents.OnRemoveCol));

			this.AutoHeightHeaderOnEvent(iGAutoHeightEvents.OnRemoveCol, false);
			this.AutoHeightFooterOnEvent(iGAutoHeightEvents.OnRemoveCol, false);

			// If the last visible column was removed, the last-visible values are recomputed from
			// scratch. If it lay after the range (> colIndex here means >= colIndex + count), it
			// shifts down by count and its order is looked up again.
			if (this.fLastVisibleColIndex >= colIndex && 
				this.fLastVisibleColIndex < colIndex + count)
				this.UpdateLastVisibleColVars();
			else if (this.fLastVisibleColIndex > colIndex)
			{
				this.fLastVisibleColIndex -= count;
				this.fLastVisibleColOrder = this.GetColOrder(this.fLastVisibleColIndex);
			}

			// A removed tree column leaves the index at -1. A tree column after the range shifts
			// down by count.
			if(this.IsTreeColSpecified())
			{
				if(colIndex <= this.fTreeColIndex && colIndex + count > this.fTreeColIndex)
					this.fTreeColIndex = -1;
				else if(colIndex < this.fTreeColIndex)
					this.fTreeColIndex -= count;
			}

			iGColSetChangeEventArgs eb = new iGColSetChangeEventArgs(colIndex - 1, count);
			this.OnColsRemoved(eb);

			this.InvalidateGridAndAdjustScrollBarsIfRedraw();
		}

		
		/// <summary>
		/// Removes every column except index 0, the row text column. With only that column left,
		/// nothing happens and no events are raised.
		/// </summary>
		internal void ClearCols()
		{
			if(this.fColCount == 1)
				return;
			this.RemoveColRange(1, this.fColCount - 1);
		}

		#endregion

	#region DefaultCell

		/// <summary>
		/// Returns the column's default cell after the index check.
		/// </summary>
		internal iGCellData GetDefaultCell(int colIndex)
		{
			this.CheckColIndex(colIndex);
			return this.fDefaultCells[colIndex];
		}

        internal void SetDefaultCell(int colIndex, iGCellData cellData)
		{
			this.CheckColIndex(colIndex);
			this.fDefaultCells[colIndex] = cellData;
		}

		/// <summary>
		/// These setters change one field of the column's default cell in place, after the index
		/// check.
		/// </summary>
		internal void SetDefaultCellImageIndex(int colIndex, int value)
		{
			this.CheckColIndex(colIndex);
			this.fDefaultCells[colIndex].ImageIndex = value;
		}

		internal void SetDefaultCellValue(int colIndex, object value)
		{
			this.CheckColIndex(colIndex);
			this.fDefaultCells[colIndex].Value = value;
		}

		internal void SetDefaultCellAuxValue(int colIndex, object value)
		{
			this.CheckColIndex(colIndex);
			this.fDefaultCells[colIndex].AuxValue = value;
		}

		#endregion

	#region Key

		/// <summary>
		/// For an unspecified key it throws ArgumentNullException or returns -1. For a key that is
		/// not found it throws ArgumentException or returns -1. The choice depends on
		/// throwException.
		/// </summary>
		internal int ColKeyToIndex(string key, bool throwException)
		{
			if(!iGKeyManager.IsKeySpecified(key))
			{
				if(throwException)
					throw new ArgumentNullException();
				else
					return -1;
			}

			int res = this.GetColIndexFromKey(key);

			if(res == -1 & throwException)
				throw new ArgumentException("The specified key was not found");
		
			return res;	
		}

		/// <summary>
		/// An unspecified key always throws ArgumentNullException. Otherwise the result is whether
		/// the key is registered.
		/// </summary>
		internal bool ColKeyExists(string key)
		{
			if(!iGKeyManager.IsKeySpecified(key))
				throw new ArgumentNullException();

			return this.GetColIndexFromKey(key) != -1;
		}

		#endregion

	#region Get

		int GetColIndexFromKey(string key)
		{
			return this.fColKeys.GetItemIndexFromKey(key);
		}

		#endregion

		#region Request/Sets

		/// <summary>
		/// A negative minWidth or maxWidth means no limit on that side. For example, with min 20
		/// and max -1, width 10 throws and width 500 passes. A negative value always throws.
		/// </summary>
		internal static void CheckColWidth(int value, int minWidth, int maxWidth)
		{
			if(value < 0)
				throw new ArgumentOutOfRangeException("value", "Width cannot be negative");

			if((minWidth >= 0 && value < minWidth) ||
				(maxWidth >= 0 && value > maxWidth))
				throw new ArgumentException("Column width is out of min/max range");
		}

		/// <summary>
		/// Throws only when both limits are set and the minimum is greater than the maximum.
		/// </summary>
		internal static void CheckColWidthMinMaxValues(int minWidth, int maxWidth)
		{
			if(minWidth >= 0 &&
				maxWidth >= 0 &&
				minWidth > maxWidth)
				throw new ArgumentException("The maximum column width cannot exceed the minimum column width");
		}

		/// <summary>
		/// Clamps width into the limits and returns true when it changed. The maximum is tested
		/// first, so width 300 with max 250 becomes 250. With no minimum set, a negative width
		/// becomes 0.
		/// </summary>
		internal static bool AdjustColWidthAfterMinMaxWidthChange(ref int width, int minWidth, int maxWidth)
		{
			if(maxWidth >= 0 && width > maxWidth)
			{
				width = maxWidth;
				return true;
			}
			if(minWidth >= 0)
			{
				if(width < minWidth)
				{
					width = minWidth;
					return true;
				}
			}
			else
			{
				if(width < 0)
				{
					width = 0;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The clamped width is always stored, but the visible width total and group display values
		/// change only for a visible column whose width actually changed. The caller learns this
		/// from the return value.
		/// </summary>
		private bool SetColWidthInternal(int colIndex, int value) // returns whether visible width changed
		{
			iGColData cd = this.fColDatas[colIndex];
			iGrid.AdjustColWidthAfterMinMaxWidthChange(ref value,
				cd.MinWidth,
				cd.MaxWidth);

			int widthDiff = value - cd.Width;
			this.fColDatas[colIndex].Width = value;

			if(!this.IsColVisible(cd.Visible, cd.ShowWhenGrouped, colIndex))
				return false;

			if(widthDiff != 0)
			{
				this.fVisibleColsWidth += widthDiff;

				this.UpdateDisplayCellValuesInGroupsVars();

				return true;
			}
			else
				return false;
		}

		#endregion

	#region CreateNew

		/// <summary>
		/// A new column gets a clone of DefaultCol's cell style when one is set. Otherwise it gets
		/// a freshly constructed style.
		/// </summary>
		private void SetNewColumnsCellStyle(int colIndex)
		{

            if (this.fDefaultCol.CellStyle != null)
            {
                this.fColDatas[colIndex].CellStyle =
                    this.fDefaultCol.CellStyle.Clone();
                return;
            }

            iGCellStyle newStyle = new iGCellStyle(true);

			this.fColDatas[colIndex].CellStyle = newStyle;
		}

		/// <summary>
		/// Same rule as the cell style, for the column header style.
		/// </summary>
		private void SetNewColumnsHeaderStyle(int colIndex)
		{
            if (this.fDefaultCol.ColHdrStyle != null)
            {
                this.fColDatas[colIndex].ColHdrStyle =
                    this.fDefaultCol.ColHdrStyle.Clone();
                return;
            }

            iGColHdrStyle newStyle = new iGColHdrStyle(true);

			this.fColDatas[colIndex].ColHdrStyle = newStyle;
		}

		#endregion

	#region PropertyWrappers (iGrid vars)

		/// <summary>
		/// Determines whether iGrid automatically creates the row's cell style object
		/// if it was not set. Default value is true.
		/// </summary>
		[DefaultValue(true)]
        [Category("Behavior")]
        [Description("Determines whether iGrid automatically creates the row's cell " +
			"style object if it was not set.")]
		public bool CreateRowCellStyleDynamically
		{
			get
			{
				return this.fCreateRowCellStyleDynamically;
			}
			set
			{
				this.fCreateRowCellStyleDynamically = value;
			}
		}
		
		/// <summary>
		/// The capacity of the cell pages.
		/// Default value is 100.
		/// </summary>
		[DefaultValue(100)]
        [Category("Behavior")]
		[Description("The capacity of the cell pages.")]
		public int PageCapacity 
		{ 
			get { return this.fPageCapacity;} 
			// Setting the same value is a no-op even after rows exist. Any real change requires
			// that no pages have been created yet, and rebuilds fRowsMap with one slot per page
			// entry.
			set 
			{ 
				if(this.fPageCapacity == value)
					return;

				if(this.fPageCount > 0)
					throw new ArgumentException("Cannot set page capacity after rows are added");

				this.fPageCapacity = value;
				this.fRowsMap = new iGRowNavigator[this.fPageCapacity];
			}
		}

		/// <summary>
		/// The collection of the columns.
		/// </summary>
        [Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[RefreshProperties(RefreshProperties.All)]
		[Description("The collection of the columns.")]
		[Browsable(false)]
		public iGColCollection Cols
		{
			get
			{
				return this.fColCollection;
			}
		}

		/// <summary>
		/// The collection of the rows.
		/// </summary>
        [Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The collection of the rows.")]
		[Browsable(false)]
		public iGRowCollection Rows
		{
			get
			{
				return this.fRowCollection;
			}
		}

		/// <summary>
		/// Determines whether DefaultRow.Height and DefaultRow.NormalCellHeight
		/// are rewritten with optimal values to display 1 line of cell text after
		/// initialization in ISupportInitialize.EndInit().
		/// </summary>
		[Category("Default Settings")]
		[Description("Determines whether DefaultRow.Height and DefaultRow.NormalCellHeight " +
			"are rewritten with optimal values to display 1 line of cell text after " +
			"initialization in ISupportInitialize.EndInit().")]
		[DefaultValue(true)]
		public bool DefaultRowHeightAutoSet
		{
			get
			{
				return this.fDefaultRowHeightAutoSet;
			}
			set
			{
				this.fDefaultRowHeightAutoSet = value;
			}
		}

		/// <summary>
		/// The default parameters of the rows.
		/// </summary>
        [Category("Default Settings")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGDesignTimeDefaultRowPatternConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The default parameters of the rows.")]
		public iGRowPattern DefaultRow 
		{ 
			get 
			{
				// In design mode the stored pattern is replaced on first access by a design-time
				// pattern bound to this grid. The old object is not kept.
				if(DesignMode && !(this.fDefaultRow is iGDesignTimeDefaultRowPattern))
					this.fDefaultRow = new iGDesignTimeDefaultRowPattern(this);
				return this.fDefaultRow;
			} 
			set 
			{
				if(value == null)
					throw new ArgumentNullException();
				this.fDefaultRow = value;
			}
		}
        
		/// <summary>
		/// The default parameters of the columns.
		/// </summary>
        [Category("Default Settings")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGDesignTimeDefaultColPatternConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The default parameters of the columns.")]
		public iGColPattern DefaultCol
		{
			get 
			{ 
				// Same design-mode replacement as DefaultRow, for the column pattern.
				if(DesignMode && !(this.fDefaultCol is iGDesignTimeDefaultColPattern))
					this.fDefaultCol = new iGDesignTimeDefaultColPattern(this);
				return this.fDefaultCol; 
			} 
			set
			{
				if(value == null)
					throw new ArgumentNullException();
				this.fDefaultCol = value;
			}
		}

		/// <summary>
		/// The collection of the cells.
		/// </summary>
		[Browsable(false)]
		public iGCellCollection Cells
		{
			get
			{
				return this.fCellCollection;
			}
		}

		/// <summary>
		/// The collection of the values of the cells.
		/// </summary>
		[Browsable(false)]
		public iGCellValues CellValues
		{
			get
			{
				return this.fCellValues;
			}
		}
        
		/// <summary>
		/// The parameters of the row text column.
		/// The cells of this column are displayed in the group rows and 
		/// under the normal cells in the normal rows.
		/// <c>SpanCols</c> property of the cells in the row text column is ignored.
		/// </summary>
		[Category("Data")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGRowTextColObjectConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The parameters of the row text column. The cells of this column " +
			"are displayed in the group rows and under the normal cells in the normal rows.")]
		public iGCol RowTextCol
		{
			get
			{
                return this.fRowTextColObject;
			}
		}

		/// <summary>
		/// The default parameters of the automatically created group rows.
		/// </summary>
        [Category("Default Settings")]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The default parameters of the automatically created group rows.")]
		public iGDefaultAutoGroupRow DefaultAutoGroupRow
		{
			get
			{
				// Created on first access and reused afterwards.
				if(this.fDefaultAutoGroupRow == null)
					this.fDefaultAutoGroupRow = new iGDefaultAutoGroupRow(this);
				return this.fDefaultAutoGroupRow;
			}
		}

		/// <summary>
		/// Gets or sets the default auto group row height.
		/// </summary>
		internal int DefaultAutoGroupRowHeight
		{
			get { return this.fDefaultAutoGroupRowHeight; }
			set { this.fDefaultAutoGroupRowHeight = value; }
		}

		/// <summary>
		/// Gets or sets the default auto group row expanded.
		/// </summary>
		internal bool DefaultAutoGroupRowExpanded
		{
			get { return this.fDefaultAutoGroupRowExpanded; }
			set { this.fDefaultAutoGroupRowExpanded = value; }
		}

		/// <summary>
		/// Gets or sets the default auto group row tree button.
		/// </summary>
		internal iGTreeButtonState DefaultAutoGroupRowTreeButton
		{
			get { return this.fDefaultAutoGroupRowTreeButton; }
			set { this.fDefaultAutoGroupRowTreeButton = value; }
		}

		/// <summary>
		/// Determines the array of styles used for the automatically created group rows.
		/// The group level deeper than the size of the array uses the last style in the array.
		/// The array must always contain at least one style.
		/// </summary>
        [Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGCellStyleArrayConverter, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0")]
		[Editor("EvteRio.Windows.iGridLib.Design.iGCellStyleArrayEditor, EvteRio.Windows.iGridLib.Design.14.0.0.net10, Version=14.0.0.0", typeof(UITypeEditor))]
		[Description("Determines the array of styles used for the automatically created group rows.")]
		[Browsable(false)]
		public iGCellStyle [] GroupRowLevelStyles
		{
			get
			{
				return fAutoGroupRowLevelStyles;
			}
			set
			{
				// Rejects null and empty arrays, so lookups by group level always find at least
				// one style.
				if(value == null)
					throw new ArgumentNullException();
				if(value.Length < 1)
					throw new ArgumentException();
				fAutoGroupRowLevelStyles = value;
				if(fRedraw)
					Invalidate();
			}
		}

		#endregion

	#region Rendering

		#region OnPaint

		/// <summary>
		/// Called when the background should be painted.
		/// </summary>
		/// <param name="pevent">
		/// A <see cref="System.Windows.Forms.PaintEventArgs"/> that contains the event data.
		/// </param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// The custom background is never drawn in the designer.
			if(this.fDrawCustomBackground && !this.DesignMode)
			{
				DoCustomDrawBackground(pevent.Graphics, pevent.ClipRectangle);
			}
			else
				base.OnPaintBackground(pevent);
		}

		/// <summary>
		/// Called when the iGrid instance should be repainted.
		/// </summary>
		/// <param name="e">
		/// A <see cref="System.Windows.Forms.PaintEventArgs"/> that contains the event data.
		/// </param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The content rectangle is the client rectangle inset by the border width on every
			// side. For a 200x100 client with border 2, content starts at (2,2) and measures
			// 196x96. Cells fill the space between header and footer.
			Rectangle rectAll = base.ClientRectangle;
			int bW = this.GetEffectiveBorderWidth();
			int cX = rectAll.X + bW;
			int cY = rectAll.Y + bW;
			int cWidth = rectAll.Width - 2 * bW;
			int cHeight = rectAll.Height - 2 * bW;
			int headerHeight = this.GetHeaderAreaHeight();
			int footerHeight = this.GetFooterAreaHeight();

            // Cells and the design-time name are drawn only while redraw is on. The footer,
            // header, border and scroll bars below are drawn every time.
            if (fRedraw)
            {
                DrawCellsAndRowHdrs(e.Graphics, cX, cY + headerHeight,
                    cWidth, cHeight - headerHeight - footerHeight, e.ClipRectangle);

                DrawControlNameAtDesignTime(e.Graphics);
            }

            // The footer sits directly above the horizontal scroll bar when that bar is visible.
            int footerY = cY + cHeight - footerHeight;
			if (this.fHScrollBar.Visible)
				footerY -= this.fHScrollBar.Height;

			DrawFooter(e.Graphics, cX, footerY, cWidth, footerHeight, e.ClipRectangle);
			DrawHeader(e.Graphics, cX, cY, cWidth, e.ClipRectangle);

			DrawBorder(e.Graphics, rectAll.X, rectAll.Y, rectAll.Width, rectAll.Height);
			DrawScrollBars(e.Graphics);

			if(this.IsAutoScroll() && this.fCursor != null)
				DrawAutoScrollBitmap(e.Graphics);

			if(this.fPostPaintEnabled)
				this.DoPostPaint(e.Graphics, e.ClipRectangle);

			// Once fWatermarkWasDrawn is set, every later paint draws the text again. The font,
			// string format and text are created on first use and cached in fields.
			if(fWatermarkWasDrawn || DesignMode ||
				(Environment.TickCount - fCreateTickCount >= 35500 &&
				base.Parent != null &&
				!(base.Parent is iGDropDownForm)))
			  {
				  fWatermarkWasDrawn = true;
				  if(fWatermarkFont == null)
					  fWatermarkFont = new Font("Tahoma", 7f);
				  if(fWatermarkStringFormat == null)
				  {
					  fWatermarkStringFormat = new StringFormat();
					  fWatermarkStringFormat.Alignment = StringAlignment.Center;
					  fWatermarkStringFormat.LineAlignment = StringAlignment.Center;
				  }

				  if(fWatermarkText == null)
				  {
					  fWatermarkText =
						  string.Format("Fabrikam iGrid.NET {0}",
						    typeof(iGrid).Assembly.GetName().Version);

						  char [] chars = new char []
							  { 'V', 'O', 'S', 'F', 'H', 'J', 'T', 'U', 'F', 'S',
							  'F', 'E', '!', 'W', 'F', 'S', 'T', 'J', 'P', 'O' };

						  for(int i = 0; i < chars.Length; i++)
							  chars[i]--;
					  
						  fWatermarkText +=
							  "\r\n" +
							  new string(chars) as string;
				  }

				  // The text is centred in the cells area excluding row headers and uses the
				  // grid's text rendering hint.
				  Rectangle watermarkRect = this.GetCellsAreaBoundsNoRowHdr();
				  e.Graphics.TextRenderingHint = this.fTextRenderingHint;
				  e.Graphics.DrawString(fWatermarkText, 
					  fWatermarkFont, SystemBrushes.ControlDark, 
					  watermarkRect, fWatermarkStringFormat);
			  }

            // The base call comes last, so Paint event handlers draw on top of everything the grid
            // painted.
            base.OnPaint(e);
		}

        /// <summary>
        /// Only in the designer and only while the grid has no rows, the control's Name is drawn in
        /// the cells area inset by 3 pixels.
        /// </summary>
        private void DrawControlNameAtDesignTime(System.Drawing.Graphics g)
		{
			if(DesignMode)
			{
				if(this.fRowCount == 0)
				{
					RectangleF watermarkRect = (RectangleF)this.GetCellsAreaBoundsNoRowHdr();
					watermarkRect.Inflate(-3, -3);
					g.TextRenderingHint = this.fTextRenderingHint;
					g.DrawString(base.Name, this.Font, SystemBrushes.WindowText, watermarkRect);
				}
			}
		}

		/// <summary>
		/// ControlPaint.DrawReversibleLine works in screen coordinates, hence PointToScreen.
		/// Drawing the same line again reverses it, which lets a resize line be erased. Positions
		/// outside the cells and row header area are ignored.
		/// </summary>
		private void DrawVResizeLine(int x)
		{
			Rectangle bounds = this.GetCellsAndRowHeaderAreaBounds(true);
			if(x < bounds.Left || x >= bounds.Right)
				return;
			System.Windows.Forms.ControlPaint.DrawReversibleLine(
				base.PointToScreen(new Point(x, bounds.Top)),
				base.PointToScreen(new Point(x, bounds.Bottom)),
				Color.Black);
		}

		/// <summary>
		/// Horizontal counterpart of DrawVResizeLine: the line spans the cells and row header area
		/// at height y and is skipped when y lies outside it.
		/// </summary>
		private void DrawHResizeLine(int y)
		{
			Rectangle bounds = this.GetCellsAndRowHeaderAreaBounds(true);
			if(y < bounds.Top || y >= bounds.Bottom)
				return;
			System.Windows.Forms.ControlPaint.DrawReversibleLine(
				base.PointToScreen(new Point(bounds.Left, y)),
				base.PointToScreen(new Point(bounds.Right, y)),
				Color.Black);
		}

		#endregion
		#endregion
		#region Events

		#region ColOrderChanged

		/// <summary>
		/// Occurs just after a set of columns has changed their visible order.
		/// </summary>
        [Category("Columns")]
		[Description("Occurs just after a set of columns has changed their visible order.")]
		public event iGColOrderChangedEventHandler ColOrderChanged;

		#endregion

		#endregion
	}
}
