using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// A block of row slots holding the data of the rows and their cells. The grid allocates pages
	/// of a fixed capacity (iGrid.PageCapacity) and finds a row through iGrid.fRowsMap, so rows
	/// are never moved between slots. Slots of removed rows stay counted in fRowCount and are
	/// reused by later adds.
	/// </summary>
	internal class iGPage
	{
		/// <summary>
		/// The number of slots used so far, filled from slot 0 on.
		/// </summary>
		internal int fRowCount;

		private int fColCount;
		private iGRowData[] fRows;
		/// <summary>
		/// The cells of all slots, row-major: slot * fColCount + colIndex.
		/// </summary>
		private iGCellData[] fCells;

		public iGPage(int capacity, int colCount)
		{
			fColCount = colCount;
			fRows = new iGRowData[capacity];
			fCells = new iGCellData[capacity * colCount];
		}

		#region Rows

		/// <summary>
		/// Fills the next count free slots with rowData and a copy of defaultCells. Returns the
		/// first of these slots; the others follow it.
		/// </summary>
		public int AddRows(int count, iGCellData[] defaultCells, iGRowData rowData)
		{
			int first = fRowCount;
			for (int i = first; i < first + count; i++)
			{
				fRows[i] = rowData;
				SetRowCells(i, defaultCells);
			}
			fRowCount += count;
			return first;
		}

		public iGRowData GetRowData(int rowIndex)
		{
			return fRows[rowIndex];
		}

		public void SetRowData(int rowIndex, iGRowData value)
		{
			fRows[rowIndex] = value;
		}

		public void SetRowKey(int rowIndex, string value)
		{
			fRows[rowIndex].Key = value;
		}

		public void SetRowLevel(int rowIndex, int value)
		{
			fRows[rowIndex].Level = value;
		}

		public void SetRowExpanded(int rowIndex, bool value)
		{
			fRows[rowIndex].Expanded = value;
		}

		public void SetRowLevelAndExpanded(int rowIndex, int level, bool expanded)
		{
			fRows[rowIndex].Level = level;
			fRows[rowIndex].Expanded = expanded;
		}

		public void SetRowVisibleParentExpanded(int rowIndex, bool value)
		{
			fRows[rowIndex].VisibleParentExpanded = value;
		}

		public void SetRowSortable(int rowIndex, bool value)
		{
			fRows[rowIndex].Sortable = value;
		}

		public void SetRowSelectable(int rowIndex, bool value)
		{
			fRows[rowIndex].Selectable = value;
		}

		public void SetRowTreeButton(int rowIndex, iGTreeButtonState value)
		{
			fRows[rowIndex].TreeButton = value;
		}

		public void SetRowType(int rowIndex, iGRowType value)
		{
			fRows[rowIndex].Type = value;
		}

		public void SetRowCellStyle(int rowIndex, iGCellStyle value)
		{
			fRows[rowIndex].CellStyle = value;
		}

		/// <summary>
		/// Gives the row a new group info with the specified group value and its text.
		/// </summary>
		public void SetRowGroupInfo(int rowIndex, object groupValue, string groupValueText)
		{
			fRows[rowIndex].GroupInfo = new iGGroupInfo(groupValue, groupValueText);
		}

		#endregion

		#region Cells

		/// <summary>
		/// Copies the fColCount cells of cells into the row.
		/// </summary>
		public void SetRowCells(int rowIndex, iGCellData[] cells)
		{
			Array.Copy(cells, 0, fCells, rowIndex * fColCount, fColCount);
		}

		/// <summary>
		/// Copies the cells of the row into cells, which must hold fColCount items.
		/// </summary>
		public void GetRowCells(int rowIndex, iGCellData[] cells)
		{
			Array.Copy(fCells, rowIndex * fColCount, cells, 0, fColCount);
		}

		public iGCellData GetCellData(int rowIndex, int colIndex)
		{
			return fCells[rowIndex * fColCount + colIndex];
		}

		public void SetCellData(int rowIndex, int colIndex, iGCellData value)
		{
			fCells[rowIndex * fColCount + colIndex] = value;
		}

		public void SetCellValue(int rowIndex, int colIndex, object value)
		{
			fCells[rowIndex * fColCount + colIndex].Value = value;
		}

		public void SetCellAuxValue(int rowIndex, int colIndex, object value)
		{
			fCells[rowIndex * fColCount + colIndex].AuxValue = value;
		}

		public void SetCellImageIndex(int rowIndex, int colIndex, int value)
		{
			fCells[rowIndex * fColCount + colIndex].ImageIndex = value;
		}

		public void SetCellStyle(int rowIndex, int colIndex, iGCellStyle value)
		{
			fCells[rowIndex * fColCount + colIndex].Style = value;
		}

		public void SetCellSpanCols(int rowIndex, int colIndex, int value)
		{
			fCells[rowIndex * fColCount + colIndex].SpanCols = value;
		}

		public void SetCellSpanRows(int rowIndex, int colIndex, int value)
		{
			fCells[rowIndex * fColCount + colIndex].SpanRows = value;
		}

		public void SetCellSpanColsRows(int rowIndex, int colIndex, int spanCols, int spanRows)
		{
			int index = rowIndex * fColCount + colIndex;
			fCells[index].SpanCols = spanCols;
			fCells[index].SpanRows = spanRows;
		}

		#endregion

		#region Columns

		/// <summary>
		/// Inserts count columns before colBeforeIndex in every used slot. The new cells are copies
		/// of defaultCells[colBeforeIndex] and on, defaultCells holding the new column count.
		/// </summary>
		public void AddCol(int colBeforeIndex, int count, iGCellData[] defaultCells)
		{
			int newColCount = fColCount + count;
			iGCellData[] newCells = new iGCellData[fRows.Length * newColCount];
			for (int row = 0; row < fRowCount; row++)
			{
				int src = row * fColCount;
				int dst = row * newColCount;
				Array.Copy(fCells, src, newCells, dst, colBeforeIndex);
				Array.Copy(defaultCells, colBeforeIndex, newCells, dst + colBeforeIndex, count);
				Array.Copy(fCells, src + colBeforeIndex, newCells, dst + colBeforeIndex + count,
					fColCount - colBeforeIndex);
			}
			fCells = newCells;
			fColCount = newColCount;
		}

		/// <summary>
		/// Removes count columns starting at colIndex from every used slot.
		/// </summary>
		public void RemoveCol(int colIndex, int count)
		{
			int newColCount = fColCount - count;
			iGCellData[] newCells = new iGCellData[fRows.Length * newColCount];
			for (int row = 0; row < fRowCount; row++)
			{
				int src = row * fColCount;
				int dst = row * newColCount;
				Array.Copy(fCells, src, newCells, dst, colIndex);
				Array.Copy(fCells, src + colIndex + count, newCells, dst + colIndex,
					fColCount - colIndex - count);
			}
			fCells = newCells;
			fColCount = newColCount;
		}

		#endregion
	}
}
