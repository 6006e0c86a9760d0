using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// An ordered list of sort (or group) keys: the columns to sort by, each with its order and
	/// sort type. Use the <see cref="iGrid.SortObject"/> and <see cref="iGrid.GroupObject"/>
	/// properties to access it; call <see cref="iGrid.Sort()"/> or <see cref="iGrid.Group"/> to apply
	/// the changes.
	/// </summary>
	/// <remarks>
	/// Column indexes in the public members are the zero based indexes of the Cols collection.
	/// </remarks>
	public class iGSortObject
	{
		#region Fields

		private iGrid fGrid;

		/// <summary>
		/// The internal column indexes of the keys, in sort order.
		/// </summary>
		private List<int> fCols = new List<int>();

		/// <summary>
		/// The sort state of every column, indexed by internal column index.
		/// </summary>
		internal iGColSortParams[] fParams;

		#endregion

		/// <summary>
		/// Creates an empty list for a grid with colCount columns. isGroupObject tells the grid's
		/// group objects from its sort object; both behave the same way here.
		/// </summary>
		internal iGSortObject(int colCount, iGrid grid, bool isGroupObject)
		{
			fGrid = grid;
			fParams = new iGColSortParams[colCount];
			for (int i = 0; i < colCount; i++)
			{
				fParams[i] = EmptyParams();
			}
		}

		#region Public members

		/// <summary>
		/// Gets the number of keys. Setting a smaller value removes the keys at the end.
		/// </summary>
		public int Count
		{
			get
			{
				return fCols.Count;
			}
			internal set
			{
				if (value < 0 || value > fCols.Count)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				while (fCols.Count > value)
				{
					RemoveAtInternal(fCols.Count - 1);
				}
			}
		}

		/// <summary>
		/// Gets the key at the specified position.
		/// </summary>
		public iGSortItem this[int index]
		{
			get
			{
				CheckIndex(index);
				return new iGSortItem(this, index);
			}
		}

		/// <summary>
		/// Gets the columns of the keys, in sort order.
		/// </summary>
		public int[] ColArray
		{
			get
			{
				int[] result = new int[fCols.Count];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = fCols[i] - 1;
				}
				return result;
			}
		}

		/// <summary>
		/// Adds the column with the sort order and sort type of the column.
		/// </summary>
		public void Add(int colIndex)
		{
			int internalColIndex = PublicToInternalColIndex(colIndex);
			AddInternal(internalColIndex, GetDefaultSortOrder(internalColIndex), fGrid.fColDatas[internalColIndex].SortType);
		}

		/// <summary>
		/// Adds the column with the specified sort order and the sort type of the column.
		/// </summary>
		public void Add(int colIndex, iGSortOrder sortOrder)
		{
			int internalColIndex = PublicToInternalColIndex(colIndex);
			AddInternal(internalColIndex, sortOrder, fGrid.fColDatas[internalColIndex].SortType);
		}

		/// <summary>
		/// Adds the column with the specified sort order and sort type.
		/// </summary>
		public void Add(int colIndex, iGSortOrder sortOrder, iGSortType sortType)
		{
			AddInternal(PublicToInternalColIndex(colIndex), sortOrder, sortType);
		}

		/// <summary>
		/// Adds the column with the specified key, with the sort order and sort type of the column.
		/// </summary>
		public void Add(string colKey)
		{
			int internalColIndex = KeyToInternalColIndex(colKey);
			AddInternal(internalColIndex, GetDefaultSortOrder(internalColIndex), fGrid.fColDatas[internalColIndex].SortType);
		}

		/// <summary>
		/// Adds the column with the specified key and sort order, with the sort type of the column.
		/// </summary>
		public void Add(string colKey, iGSortOrder sortOrder)
		{
			int internalColIndex = KeyToInternalColIndex(colKey);
			AddInternal(internalColIndex, sortOrder, fGrid.fColDatas[internalColIndex].SortType);
		}

		/// <summary>
		/// Adds the column with the specified key, sort order and sort type.
		/// </summary>
		public void Add(string colKey, iGSortOrder sortOrder, iGSortType sortType)
		{
			AddInternal(KeyToInternalColIndex(colKey), sortOrder, sortType);
		}

		/// <summary>
		/// Removes all the keys.
		/// </summary>
		public void Clear()
		{
			Count = 0;
		}

		/// <summary>
		/// Returns whether the column is one of the keys.
		/// </summary>
		public bool Contains(int colIndex)
		{
			return IndexOf(colIndex) >= 0;
		}

		/// <summary>
		/// Returns whether the column with the specified key is one of the keys.
		/// </summary>
		public bool Contains(string colKey)
		{
			return IndexOf(colKey) >= 0;
		}

		/// <summary>
		/// Returns the position of the column in the list, or -1.
		/// </summary>
		public int IndexOf(int colIndex)
		{
			return fCols.IndexOf(colIndex + 1);
		}

		/// <summary>
		/// Returns the position of the column with the specified key in the list, or -1.
		/// </summary>
		public int IndexOf(string colKey)
		{
			int internalColIndex = fGrid.ColKeyToIndex(colKey, false);
			if (internalColIndex < 1)
			{
				return -1;
			}
			return fCols.IndexOf(internalColIndex);
		}

		/// <summary>
		/// Removes the key at the specified position.
		/// </summary>
		public void RemoveAt(int index)
		{
			CheckIndex(index);
			RemoveAtInternal(index);
		}

		#endregion

		#region Internal members

		internal int GetColIndexFromSortIndex(int sortIndex)
		{
			return fCols[sortIndex];
		}

		/// <summary>
		/// Makes the key at sortIndex sort by another column (public index colIndex).
		/// </summary>
		internal void SetColIndex(int sortIndex, int colIndex)
		{
			CheckIndex(sortIndex);
			int newColIndex = PublicToInternalColIndex(colIndex);
			int oldColIndex = fCols[sortIndex];
			if (newColIndex == oldColIndex)
			{
				return;
			}
			if (fParams[newColIndex].SortIndex >= 0)
			{
				throw new ArgumentException("The column is already in the collection");
			}
			iGSortOrder sortOrder = fParams[oldColIndex].SortOrder;
			fParams[oldColIndex] = EmptyParams();
			fCols[sortIndex] = newColIndex;
			fParams[newColIndex].SortOrder = sortOrder;
			fParams[newColIndex].SortType = fGrid.fColDatas[newColIndex].SortType;
			UpdateSortIndexes();
		}

		internal iGSortOrder GetSortOrder(int sortIndex)
		{
			return fParams[fCols[sortIndex]].SortOrder;
		}

		/// <summary>
		/// Sets the order of the key at sortIndex. None removes the key.
		/// </summary>
		internal void SetSortOrder(int sortIndex, iGSortOrder sortOrder)
		{
			CheckIndex(sortIndex);
			if (sortOrder == iGSortOrder.None)
			{
				RemoveAtInternal(sortIndex);
				return;
			}
			fParams[fCols[sortIndex]].SortOrder = sortOrder;
		}

		internal iGSortType GetSortType(int sortIndex)
		{
			return fParams[fCols[sortIndex]].SortType;
		}

		internal void SetSortType(int sortIndex, iGSortType sortType)
		{
			CheckIndex(sortIndex);
			fParams[fCols[sortIndex]].SortType = sortType;
		}

		/// <summary>
		/// Makes dst a copy of this list.
		/// </summary>
		internal void CopyPropertiesTo(iGSortObject dst)
		{
			dst.fCols = new List<int>(fCols);
			dst.fParams = (iGColSortParams[])fParams.Clone();
		}

		/// <summary>
		/// Applies a click on the column header cell that covers the columns at orders colOrder to
		/// colOrder + colCount - 1. A column already sorted is reversed, a new one gets sortOrder or,
		/// when sortOrder is None, the sort order of the column. With Ctrl or Shift held the columns
		/// are added to the current keys, otherwise they replace them. Columns whose sort type is
		/// None are not sorted. Returns whether the keys changed.
		/// </summary>
		internal bool DoDefaultSort(int colOrder, int colCount, Keys keyModifiers, iGSortOrder sortOrder)
		{
			List<int> cols = new List<int>();
			for (int order = colOrder; order < colOrder + colCount; order++)
			{
				int colIndex = fGrid.fColIdxFromOrd[order];
				if (colIndex > 0 && fGrid.fColDatas[colIndex].SortType != iGSortType.None)
				{
					cols.Add(colIndex);
				}
			}
			if (cols.Count == 0)
			{
				return false;
			}

			// The new order is taken from the first column and given to all of them, so the
			// columns under a merged header are sorted the same way.
			iGSortOrder newOrder = sortOrder;
			if (newOrder == iGSortOrder.None)
			{
				switch (fParams[cols[0]].SortOrder)
				{
					case iGSortOrder.Ascending:
						newOrder = iGSortOrder.Descending;
						break;
					case iGSortOrder.Descending:
						newOrder = iGSortOrder.Ascending;
						break;
					default:
						newOrder = GetDefaultSortOrder(cols[0]);
						break;
				}
			}

			bool addToKeys = (keyModifiers & (Keys.Control | Keys.Shift)) != 0;
			if (!addToKeys)
			{
				Count = 0;
			}
			foreach (int colIndex in cols)
			{
				if (fParams[colIndex].SortIndex >= 0)
				{
					fParams[colIndex].SortOrder = newOrder;
				}
				else
				{
					AddInternal(colIndex, newOrder, fGrid.fColDatas[colIndex].SortType);
				}
			}
			return true;
		}

		/// <summary>
		/// Inserts the visible columns at orders colOrder to colOrder + colCount - 1 before the key
		/// at groupIndex. A column that is a key already is moved there.
		/// </summary>
		internal void InsertVisibleCols(int groupIndex, int colOrder, int colCount)
		{
			int insertIndex = groupIndex;
			for (int order = colOrder; order < colOrder + colCount; order++)
			{
				int colIndex = fGrid.fColIdxFromOrd[order];
				if (!fGrid.IsColVisible(colIndex))
				{
					continue;
				}
				iGColSortParams colParams;
				int oldIndex = fParams[colIndex].SortIndex;
				if (oldIndex >= 0)
				{
					colParams = fParams[colIndex];
					RemoveAtInternal(oldIndex);
					if (oldIndex < insertIndex)
					{
						insertIndex--;
					}
				}
				else
				{
					colParams.SortIndex = -1;
					colParams.SortOrder = GetDefaultSortOrder(colIndex);
					colParams.SortType = fGrid.fColDatas[colIndex].SortType;
				}
				InsertInternal(insertIndex, colIndex, colParams.SortOrder, colParams.SortType);
				insertIndex++;
			}
		}

		/// <summary>
		/// Moves the column to position groupIndex (the position it has once it is taken out of the
		/// list). A column that is not a key yet is inserted there with its default order and type.
		/// </summary>
		internal void MoveGroupCol(int colIndex, int groupIndex)
		{
			iGSortOrder sortOrder;
			iGSortType sortType;
			int oldIndex = fParams[colIndex].SortIndex;
			if (oldIndex >= 0)
			{
				sortOrder = fParams[colIndex].SortOrder;
				sortType = fParams[colIndex].SortType;
				RemoveAtInternal(oldIndex);
			}
			else
			{
				sortOrder = GetDefaultSortOrder(colIndex);
				sortType = fGrid.fColDatas[colIndex].SortType;
			}
			if (groupIndex > fCols.Count)
			{
				groupIndex = fCols.Count;
			}
			InsertInternal(groupIndex, colIndex, sortOrder, sortType);
		}

		/// <summary>
		/// count columns were inserted before internal column index colIndex.
		/// </summary>
		internal void OnGridAddColRange(int colIndex, int count)
		{
			iGColSortParams[] newParams = new iGColSortParams[fParams.Length + count];
			Array.Copy(fParams, 0, newParams, 0, colIndex);
			for (int i = 0; i < count; i++)
			{
				newParams[colIndex + i] = EmptyParams();
			}
			Array.Copy(fParams, colIndex, newParams, colIndex + count, fParams.Length - colIndex);
			fParams = newParams;
			for (int i = 0; i < fCols.Count; i++)
			{
				if (fCols[i] >= colIndex)
				{
					fCols[i] += count;
				}
			}
		}

		/// <summary>
		/// count columns starting at internal column index colIndex were removed. Their keys are
		/// dropped.
		/// </summary>
		internal void OnGridRemoveColRange(int colIndex, int count)
		{
			for (int i = fCols.Count - 1; i >= 0; i--)
			{
				if (fCols[i] >= colIndex && fCols[i] < colIndex + count)
				{
					fCols.RemoveAt(i);
				}
				else if (fCols[i] >= colIndex + count)
				{
					fCols[i] -= count;
				}
			}
			iGColSortParams[] newParams = new iGColSortParams[fParams.Length - count];
			Array.Copy(fParams, 0, newParams, 0, colIndex);
			Array.Copy(fParams, colIndex + count, newParams, colIndex, fParams.Length - colIndex - count);
			fParams = newParams;
			UpdateSortIndexes();
		}

		/// <summary>
		/// The keys of sortObject for the comparers, or null when there are none.
		/// </summary>
		internal static iGSortData[] GetData(iGSortObject sortObject)
		{
			if (sortObject == null || sortObject.fCols.Count == 0)
			{
				return null;
			}
			iGSortData[] result = new iGSortData[sortObject.fCols.Count];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = sortObject.GetSortData(i);
			}
			return result;
		}

		/// <summary>
		/// Builds the keys used to sort the rows. With includeGroupCols the keys of groupObject come
		/// first and the keys of sortObject follow, except for the columns grouped already. With
		/// getGroupData, groupData receives the keys of groupObject (null when there are none). With
		/// getCustomGroupValues, the keys of columns with custom grouping carry the custom group
		/// value of every row. cellData is null when there are no keys.
		/// </summary>
		internal static void GetData(iGSortObject groupObject, iGSortObject sortObject,
			bool includeGroupCols, bool getGroupData, bool getCustomGroupValues,
			out iGSortData[] cellData, out iGSortData[] groupData)
		{
			List<iGSortData> keys = new List<iGSortData>();
			groupData = null;
			int groupCount = groupObject == null ? 0 : groupObject.fCols.Count;
			if (groupCount > 0 && (includeGroupCols || getGroupData))
			{
				iGSortData[] groupKeys = new iGSortData[groupCount];
				for (int i = 0; i < groupCount; i++)
				{
					groupKeys[i] = groupObject.GetSortData(i);
					if (getCustomGroupValues)
					{
						groupKeys[i].CustomGroupValues =
							groupObject.fGrid.GetCustomGroupValuesIfExist(groupKeys[i].ColIndex);
					}
				}
				if (includeGroupCols)
				{
					keys.AddRange(groupKeys);
				}
				if (getGroupData)
				{
					groupData = groupKeys;
				}
			}
			if (sortObject != null)
			{
				for (int i = 0; i < sortObject.fCols.Count; i++)
				{
					int colIndex = sortObject.fCols[i];
					if (includeGroupCols && groupCount > 0 && groupObject.fParams[colIndex].SortIndex >= 0)
					{
						continue;
					}
					keys.Add(sortObject.GetSortData(i));
				}
			}
			cellData = keys.Count > 0 ? keys.ToArray() : null;
		}

		#endregion

		#region Helpers

		private static iGColSortParams EmptyParams()
		{
			iGColSortParams p;
			p.SortIndex = -1;
			p.SortOrder = iGSortOrder.None;
			p.SortType = iGSortType.None;
			return p;
		}

		private iGSortData GetSortData(int sortIndex)
		{
			int colIndex = fCols[sortIndex];
			iGSortData data = new iGSortData();
			data.ColIndex = colIndex;
			data.SortOrder = fParams[colIndex].SortOrder;
			data.Type = fParams[colIndex].SortType;
			return data;
		}

		private iGSortOrder GetDefaultSortOrder(int colIndex)
		{
			iGSortOrder sortOrder = fGrid.fColDatas[colIndex].SortOrder;
			if (sortOrder == iGSortOrder.None)
			{
				sortOrder = iGSortOrder.Ascending;
			}
			return sortOrder;
		}

		private void AddInternal(int colIndex, iGSortOrder sortOrder, iGSortType sortType)
		{
			if (fParams[colIndex].SortIndex >= 0)
			{
				throw new ArgumentException("The column is already in the collection");
			}
			InsertInternal(fCols.Count, colIndex, sortOrder, sortType);
		}

		private void InsertInternal(int index, int colIndex, iGSortOrder sortOrder, iGSortType sortType)
		{
			fCols.Insert(index, colIndex);
			fParams[colIndex].SortOrder = sortOrder;
			fParams[colIndex].SortType = sortType;
			UpdateSortIndexes();
		}

		private void RemoveAtInternal(int index)
		{
			fParams[fCols[index]] = EmptyParams();
			fCols.RemoveAt(index);
			UpdateSortIndexes();
		}

		private void UpdateSortIndexes()
		{
			for (int i = 0; i < fCols.Count; i++)
			{
				fParams[fCols[i]].SortIndex = i;
			}
		}

		private int PublicToInternalColIndex(int colIndex)
		{
			int internalColIndex = colIndex + 1;
			fGrid.CheckColIndex(internalColIndex);
			if (internalColIndex < 1)
			{
				throw new ArgumentOutOfRangeException("colIndex");
			}
			return internalColIndex;
		}

		private int KeyToInternalColIndex(string colKey)
		{
			int internalColIndex = fGrid.ColKeyToIndex(colKey, true);
			if (internalColIndex < 1)
			{
				throw new ArgumentException("The specified key was not found");
			}
			return internalColIndex;
		}

		private void CheckIndex(int index)
		{
			if (index < 0 || index >= fCols.Count)
			{
				throw new ArgumentOutOfRangeException("index");
			}
		}

		#endregion
	}

	/// <summary>
	/// One key of an <see cref="iGSortObject"/>. Changing its properties changes the key in the
	/// list.
	/// </summary>
	public class iGSortItem
	{
		private iGSortObject fOwner;
		private int fIndex;

		internal iGSortItem(iGSortObject owner, int index)
		{
			fOwner = owner;
			fIndex = index;
		}

		/// <summary>
		/// Gets or sets the zero based index of the column of the key. A new column keeps the order
		/// of the key and takes the sort type of the column.
		/// </summary>
		public int ColIndex
		{
			get { return fOwner.GetColIndexFromSortIndex(fIndex) - 1; }
			set { fOwner.SetColIndex(fIndex, value); }
		}

		/// <summary>
		/// Gets or sets the order of the key. Setting None removes the key.
		/// </summary>
		public iGSortOrder SortOrder
		{
			get { return fOwner.GetSortOrder(fIndex); }
			set { fOwner.SetSortOrder(fIndex, value); }
		}

		/// <summary>
		/// Gets or sets what the key compares.
		/// </summary>
		public iGSortType SortType
		{
			get { return fOwner.GetSortType(fIndex); }
			set { fOwner.SetSortType(fIndex, value); }
		}
	}
}
