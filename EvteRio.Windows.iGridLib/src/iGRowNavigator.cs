using System;
using System.Collections.Generic;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Where a row is stored: the page (index in iGrid.fPages) and the row slot inside that page.
	/// iGrid.fRowsMap maps every row index to one of these, so reordering rows only reorders the
	/// map.
	/// </summary>
	internal struct iGRowNavigator
	{
		public int PageIndex;
		public int RowIndex;

		/// <summary>
		/// A navigator that points to no row.
		/// </summary>
		public static readonly iGRowNavigator Empty = new iGRowNavigator(-1, -1);

		public iGRowNavigator(int pageIndex, int rowIndex)
		{
			PageIndex = pageIndex;
			RowIndex = rowIndex;
		}

		public bool IsEmpty
		{
			get { return PageIndex < 0; }
		}
	}

	/// <summary>
	/// One entry of a row map being sorted: the navigator of a row and the index the row had
	/// before sorting. After sorting, entry i holds the row that moves to (first row) + i.
	/// </summary>
	/// <remarks>
	/// Must stay an unmanaged struct, iGrid.CurCellOnSort pins an array of them.
	/// </remarks>
	internal struct iGRowNavigatorMapItem
	{
		public iGRowNavigator RowNavigator;
		public int InitialRowIndex;

		public iGRowNavigatorMapItem(iGRowNavigator rowNavigator, int initialRowIndex)
		{
			RowNavigator = rowNavigator;
			InitialRowIndex = initialRowIndex;
		}

		/// <summary>
		/// Builds the map of rowCount rows starting at rowIndex.
		/// </summary>
		public static iGRowNavigatorMapItem[] FromRowNavigatorArray(iGRowNavigator[] rowsMap, int rowIndex, int rowCount)
		{
			iGRowNavigatorMapItem[] map = new iGRowNavigatorMapItem[rowCount];
			for (int i = 0; i < rowCount; i++)
			{
				map[i] = new iGRowNavigatorMapItem(rowsMap[rowIndex + i], rowIndex + i);
			}
			return map;
		}

		/// <summary>
		/// Writes the navigators of the map back into rowsMap, starting at rowIndex.
		/// </summary>
		public static void SetRowNavigatorArray(iGRowNavigatorMapItem[] map, iGRowNavigator[] rowsMap, int rowIndex)
		{
			for (int i = 0; i < map.Length; i++)
			{
				rowsMap[rowIndex + i] = map[i].RowNavigator;
			}
		}
	}

	/// <summary>
	/// Compares two rows of a map by the sort keys. Rows with equal keys keep their old order, so
	/// sorting with this comparer is stable.
	/// </summary>
	internal class iGRowNavigatorMapComparer : IComparer<iGRowNavigatorMapItem>
	{
		private iGrid fGrid;
		private iGSortData[] fSortData;
		private bool fIsGrouping;

		/// <summary>
		/// isGrouping: the rows are sorted to be grouped, so the custom group values of the keys
		/// are compared where they exist.
		/// </summary>
		public iGRowNavigatorMapComparer(iGrid grid, iGSortData[] sortData, bool isGrouping)
		{
			fGrid = grid;
			fSortData = sortData;
			fIsGrouping = isGrouping;
		}

		public int Compare(iGRowNavigatorMapItem x, iGRowNavigatorMapItem y)
		{
			if (x.InitialRowIndex == y.InitialRowIndex)
			{
				return 0;
			}
			iGPage pageX = fGrid.fPages[x.RowNavigator.PageIndex];
			iGPage pageY = fGrid.fPages[y.RowNavigator.PageIndex];
			int rowX = x.RowNavigator.RowIndex;
			int rowY = y.RowNavigator.RowIndex;
			iGCellStyle rowStyleX = pageX.GetRowData(rowX).CellStyle;
			iGCellStyle rowStyleY = pageY.GetRowData(rowY).CellStyle;
			// The rows are not moved until the sort ends, so the initial indexes are also the
			// current ones.
			for (int i = 0; i < fSortData.Length; i++)
			{
				int colIndex = fSortData[i].ColIndex;
				int result = iGCellsComparer.CompareCells(fGrid, fSortData, i,
					pageX.GetCellData(rowX, colIndex), pageY.GetCellData(rowY, colIndex),
					rowStyleX, rowStyleY, x.InitialRowIndex, y.InitialRowIndex,
					x.InitialRowIndex, y.InitialRowIndex, fIsGrouping, false);
				if (result != 0)
				{
					return result;
				}
			}
			return x.InitialRowIndex.CompareTo(y.InitialRowIndex);
		}
	}

	/// <summary>
	/// Compares the rows of the grid with a row that is not stored yet (its style and cells are
	/// given), for Array.BinarySearch over iGrid.fRowsMap. The row being searched for is passed
	/// as iGRowNavigator.Empty. The result is never 0: a new row goes after the rows with equal
	/// keys, so the complement of the search result is the insert position.
	/// </summary>
	internal class iGRowNavigatorComparer : IComparer<iGRowNavigator>
	{
		private iGrid fGrid;
		private iGSortData[] fSortData;
		private iGCellStyle fRowStyle;
		private iGCellData[] fCells;
		/// <summary>
		/// Row index by navigator, built when a key first needs the index of a stored row.
		/// </summary>
		private Dictionary<long, int> fRowIndexes;

		public iGRowNavigatorComparer(iGrid grid, iGSortData[] sortData, iGCellStyle rowStyle, iGCellData[] cells)
		{
			fGrid = grid;
			fSortData = sortData;
			fRowStyle = rowStyle;
			fCells = cells;
		}

		public int Compare(iGRowNavigator x, iGRowNavigator y)
		{
			if (y.IsEmpty)
			{
				int result = CompareRowWithCells(x);
				return result != 0 ? result : -1;
			}
			if (x.IsEmpty)
			{
				int result = -CompareRowWithCells(y);
				return result != 0 ? result : 1;
			}
			return 0;
		}

		private int CompareRowWithCells(iGRowNavigator nav)
		{
			if (fSortData == null)
			{
				return 0;
			}
			iGPage page = fGrid.fPages[nav.PageIndex];
			iGCellStyle rowStyle = page.GetRowData(nav.RowIndex).CellStyle;
			int rowIndex = -1;
			for (int i = 0; i < fSortData.Length; i++)
			{
				if (rowIndex < 0 && iGCellsComparer.NeedsRowIndex(fSortData[i].Type))
				{
					rowIndex = GetRowIndex(nav);
				}
				int colIndex = fSortData[i].ColIndex;
				int result = iGCellsComparer.CompareCells(fGrid, fSortData, i,
					page.GetCellData(nav.RowIndex, colIndex), fCells[colIndex],
					rowStyle, fRowStyle, rowIndex, -1, rowIndex, -1, false, false);
				if (result != 0)
				{
					return result;
				}
			}
			return 0;
		}

		private int GetRowIndex(iGRowNavigator nav)
		{
			if (fRowIndexes == null)
			{
				fRowIndexes = new Dictionary<long, int>();
				int rowCount = fGrid.fRowCount;
				for (int i = 0; i < rowCount; i++)
				{
					fRowIndexes[GetNavigatorKey(fGrid.fRowsMap[i])] = i;
				}
			}
			int rowIndex;
			return fRowIndexes.TryGetValue(GetNavigatorKey(nav), out rowIndex) ? rowIndex : -1;
		}

		private static long GetNavigatorKey(iGRowNavigator nav)
		{
			return ((long)nav.PageIndex << 32) | (uint)nav.RowIndex;
		}
	}

	/// <summary>
	/// A node of the row tree for sorting by levels: the map entry of the node row, the position
	/// of that entry in the map before sorting and the number of descendant rows that follow it.
	/// </summary>
	internal struct iGHierarchicalRowNavigator
	{
		public iGRowNavigatorMapItem MapItem;
		public int RowIndexBefore;
		public int Count;

		public iGHierarchicalRowNavigator(iGRowNavigatorMapItem mapItem, int rowIndexBefore, int count)
		{
			MapItem = mapItem;
			RowIndexBefore = rowIndexBefore;
			Count = count;
		}
	}

	/// <summary>
	/// Compares two tree nodes by their node rows.
	/// </summary>
	internal class iGHierarchicalRowNavigatorComparer : IComparer<iGHierarchicalRowNavigator>
	{
		private iGRowNavigatorMapComparer fMapComparer;

		public iGHierarchicalRowNavigatorComparer(iGRowNavigatorMapComparer mapComparer)
		{
			fMapComparer = mapComparer;
		}

		public int Compare(iGHierarchicalRowNavigator x, iGHierarchicalRowNavigator y)
		{
			return fMapComparer.Compare(x.MapItem, y.MapItem);
		}
	}
}
