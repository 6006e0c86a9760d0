using System;
using System.Collections.Generic;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// A list of cells kept ordered by row index, then column index (used for the selected cells
	/// and the roots of the merged cells). The search methods return the index of the item, or the
	/// bitwise complement of the index where it would be inserted.
	/// </summary>
	internal class iGInternalOrderedCellCollection
	{
		private iGrid fGrid;
		private List<iGCellNavigator> fItems = new List<iGCellNavigator>();

		public iGInternalOrderedCellCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public int Count
		{
			get { return fItems.Count; }
		}

		public iGCellNavigator GetItem(int index)
		{
			return fItems[index];
		}

		public void SetCapacity(int capacity)
		{
			if (capacity > fItems.Capacity)
			{
				fItems.Capacity = capacity;
			}
		}

		public void Clear()
		{
			fItems.Clear();
		}

		/// <summary>
		/// Inserts the cell at its place in the order. A cell in the list already is not added
		/// again.
		/// </summary>
		public void Add(iGCellNavigator cell)
		{
			int index = IndexOf(cell);
			if (index < 0)
			{
				fItems.Insert(~index, cell);
			}
		}

		/// <summary>
		/// Inserts the cell at index, which must keep the order (as given by a failed search).
		/// </summary>
		public void Insert(iGCellNavigator cell, int index)
		{
			fItems.Insert(index, cell);
		}

		public void Remove(iGCellNavigator cell)
		{
			int index = IndexOf(cell);
			if (index >= 0)
			{
				fItems.RemoveAt(index);
			}
		}

		public void RemoveAt(int index)
		{
			fItems.RemoveAt(index);
		}

		public bool Contains(iGCellNavigator cell)
		{
			return IndexOf(cell) >= 0;
		}

		public int IndexOf(iGCellNavigator cell)
		{
			return IndexOf(cell, 0);
		}

		/// <summary>
		/// Searches the items from startIndex on.
		/// </summary>
		public int IndexOf(iGCellNavigator cell, int startIndex)
		{
			int lo = startIndex;
			int hi = fItems.Count - 1;
			while (lo <= hi)
			{
				int mid = lo + ((hi - lo) >> 1);
				int c = iGCellNavigator.Compare(fItems[mid], cell);
				if (c == 0)
				{
					return mid;
				}
				if (c < 0)
				{
					lo = mid + 1;
				}
				else
				{
					hi = mid - 1;
				}
			}
			return ~lo;
		}

		/// <summary>
		/// The index of the first cell of the row, or the complement of where it would be.
		/// </summary>
		public int IndexOfRow(int rowIndex)
		{
			return IndexOfRow(rowIndex, 0);
		}

		public int IndexOfRow(int rowIndex, int startIndex)
		{
			int lo = startIndex;
			int hi = fItems.Count - 1;
			while (lo <= hi)
			{
				int mid = lo + ((hi - lo) >> 1);
				if (fItems[mid].RowIndex < rowIndex)
				{
					lo = mid + 1;
				}
				else
				{
					hi = mid - 1;
				}
			}
			if (lo < fItems.Count && fItems[lo].RowIndex == rowIndex)
			{
				return lo;
			}
			return ~lo;
		}

		#region Grid changes

		public void OnRowRangeAdded(int rowIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
			{
				iGCellNavigator cell = fItems[i];
				if (cell.RowIndex >= rowIndex)
				{
					fItems[i] = new iGCellNavigator(cell.RowIndex + count, cell.ColIndex);
				}
			}
		}

		public void OnRowRangeRemoved(int rowIndex, int count)
		{
			fItems.RemoveAll(cell => cell.RowIndex >= rowIndex && cell.RowIndex < rowIndex + count);
			for (int i = 0; i < fItems.Count; i++)
			{
				iGCellNavigator cell = fItems[i];
				if (cell.RowIndex >= rowIndex + count)
				{
					fItems[i] = new iGCellNavigator(cell.RowIndex - count, cell.ColIndex);
				}
			}
		}

		/// <summary>
		/// count rows moved from srcIndex so that they start at dstIndex.
		/// </summary>
		public void OnRowRangeMoved(int srcIndex, int dstIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
			{
				iGCellNavigator cell = fItems[i];
				fItems[i] = new iGCellNavigator(
					iGInternalOrderedRowCollection.GetMovedRowIndex(cell.RowIndex, srcIndex, dstIndex, count),
					cell.ColIndex);
			}
			fItems.Sort(iGCellNavigator.Compare);
		}

		public void OnColRangeAdded(int colIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
			{
				iGCellNavigator cell = fItems[i];
				if (cell.ColIndex >= colIndex)
				{
					fItems[i] = new iGCellNavigator(cell.RowIndex, cell.ColIndex + count);
				}
			}
		}

		public void OnColRangeRemoved(int colIndex, int count)
		{
			fItems.RemoveAll(cell => cell.ColIndex >= colIndex && cell.ColIndex < colIndex + count);
			for (int i = 0; i < fItems.Count; i++)
			{
				iGCellNavigator cell = fItems[i];
				if (cell.ColIndex >= colIndex + count)
				{
					fItems[i] = new iGCellNavigator(cell.RowIndex, cell.ColIndex - count);
				}
			}
		}

		/// <summary>
		/// The rows from rowIndex on were sorted: map[j] holds the old index of the row now at
		/// rowIndex + j.
		/// </summary>
		public void OnSort(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			if (fItems.Count == 0 || map == null)
			{
				return;
			}
			int[] newIndexes = iGInternalOrderedRowCollection.GetNewRowIndexes(map, rowIndex);
			for (int i = 0; i < fItems.Count; i++)
			{
				iGCellNavigator cell = fItems[i];
				int offset = cell.RowIndex - rowIndex;
				if (offset >= 0 && offset < newIndexes.Length)
				{
					fItems[i] = new iGCellNavigator(newIndexes[offset], cell.ColIndex);
				}
			}
			fItems.Sort(iGCellNavigator.Compare);
		}

		#endregion
	}

	/// <summary>
	/// A list of row indexes kept in ascending order (used for the selected rows). The search
	/// methods return the index of the item, or the bitwise complement of the index where it would
	/// be inserted.
	/// </summary>
	internal class iGInternalOrderedRowCollection
	{
		private iGrid fGrid;
		private List<int> fItems = new List<int>();

		public iGInternalOrderedRowCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public int Count
		{
			get { return fItems.Count; }
		}

		public int GetItem(int index)
		{
			return fItems[index];
		}

		public void SetCapacity(int capacity)
		{
			if (capacity > fItems.Capacity)
			{
				fItems.Capacity = capacity;
			}
		}

		public void Clear()
		{
			fItems.Clear();
		}

		/// <summary>
		/// Inserts the row at its place in the order. A row in the list already is not added again.
		/// </summary>
		public void Add(int rowIndex)
		{
			int index = IndexOf(rowIndex);
			if (index < 0)
			{
				fItems.Insert(~index, rowIndex);
			}
		}

		/// <summary>
		/// Inserts the row at index, which must keep the order (as given by a failed search).
		/// </summary>
		public void Insert(int rowIndex, int index)
		{
			fItems.Insert(index, rowIndex);
		}

		public void RemoveAt(int index)
		{
			fItems.RemoveAt(index);
		}

		public bool Contains(int rowIndex)
		{
			return IndexOf(rowIndex) >= 0;
		}

		public int IndexOf(int rowIndex)
		{
			return IndexOf(rowIndex, 0);
		}

		/// <summary>
		/// Searches the items from startIndex on.
		/// </summary>
		public int IndexOf(int rowIndex, int startIndex)
		{
			int index = fItems.BinarySearch(startIndex, fItems.Count - startIndex, rowIndex, null);
			return index;
		}

		#region Grid changes

		public void OnRowRangeAdded(int rowIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
			{
				if (fItems[i] >= rowIndex)
				{
					fItems[i] += count;
				}
			}
		}

		public void OnRowRangeRemoved(int rowIndex, int count)
		{
			fItems.RemoveAll(row => row >= rowIndex && row < rowIndex + count);
			for (int i = 0; i < fItems.Count; i++)
			{
				if (fItems[i] >= rowIndex + count)
				{
					fItems[i] -= count;
				}
			}
		}

		/// <summary>
		/// count rows moved from srcIndex so that they start at dstIndex.
		/// </summary>
		public void OnRowRangeMoved(int srcIndex, int dstIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
			{
				fItems[i] = GetMovedRowIndex(fItems[i], srcIndex, dstIndex, count);
			}
			fItems.Sort();
		}

		/// <summary>
		/// The rows from rowIndex on were sorted: map[j] holds the old index of the row now at
		/// rowIndex + j.
		/// </summary>
		public void OnSort(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			if (fItems.Count == 0 || map == null)
			{
				return;
			}
			int[] newIndexes = GetNewRowIndexes(map, rowIndex);
			for (int i = 0; i < fItems.Count; i++)
			{
				int offset = fItems[i] - rowIndex;
				if (offset >= 0 && offset < newIndexes.Length)
				{
					fItems[i] = newIndexes[offset];
				}
			}
			fItems.Sort();
		}

		#endregion

		#region Helpers

		/// <summary>
		/// The index of a row after count rows were moved from srcIndex to start at dstIndex.
		/// </summary>
		internal static int GetMovedRowIndex(int row, int srcIndex, int dstIndex, int count)
		{
			if (row >= srcIndex && row < srcIndex + count)
			{
				return row - srcIndex + dstIndex;
			}
			if (dstIndex > srcIndex)
			{
				// The rows between the moved range and its new end shift up.
				if (row >= srcIndex + count && row < dstIndex + count)
				{
					return row - count;
				}
			}
			else if (row >= dstIndex && row < srcIndex)
			{
				return row + count;
			}
			return row;
		}

		/// <summary>
		/// For a sorted map starting at rowIndex: result[oldIndex - rowIndex] is the new index of
		/// the row.
		/// </summary>
		internal static int[] GetNewRowIndexes(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			int[] result = new int[map.Length];
			for (int j = 0; j < map.Length; j++)
			{
				result[map[j].InitialRowIndex - rowIndex] = rowIndex + j;
			}
			return result;
		}

		#endregion
	}
}
