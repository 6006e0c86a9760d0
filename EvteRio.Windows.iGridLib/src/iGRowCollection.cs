using System;
using System.ComponentModel;

namespace EvteRio.Windows.iGridLib
{
	#region class iGRowCollection

	/// <summary>
	/// The rows of the grid. Use <see cref="iGrid.Rows"/>. Holds no rows itself: every access
	/// builds a new <see cref="iGRow"/> from the grid and an index.
	/// </summary>
	public class iGRowCollection : System.Collections.Generic.IEnumerable<iGRow>
	{
		internal iGrid fGrid;

		internal iGRowCollection(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The grid the collection belongs to.
		/// </summary>
		[Browsable(false)]
		public iGrid Grid { get { return fGrid; } }

		/// <summary>
		/// Gets or sets the number of rows. A larger number adds rows at the end, a smaller one
		/// removes the last rows.
		/// </summary>
		public int Count
		{
			get { return fGrid.fRowCount; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", "Value cannot be negative");
				int count = fGrid.fRowCount;
				if (value > count)
					AddRange(value - count);
				else if (value == 0)
					fGrid.ClearRows();
				else if (value < count)
					fGrid.RemoveRowRange(value, count - value);
			}
		}

		/// <summary>
		/// Gets the row at the specified index.
		/// </summary>
		public iGRow this[int index]
		{
			get
			{
				fGrid.CheckRowIndex(index);
				return new iGRow(fGrid, index);
			}
		}

		/// <summary>
		/// Gets the row with the specified key.
		/// </summary>
		public iGRow this[string key]
		{
			get { return new iGRow(fGrid, fGrid.RowKeyToIndex(key, true)); }
		}

		/// <summary>
		/// Adds a new row at the end with the default row pattern.
		/// </summary>
		public iGRow Add()
		{
			return new iGRow(fGrid, fGrid.AddRow());
		}

		/// <summary>
		/// Adds the specified number of rows at the end.
		/// </summary>
		/// <returns>The index of the first row added.</returns>
		public int AddRange(int count)
		{
			int index = fGrid.AddRowRange(fGrid.fRowCount, count);
			fGrid.UpdateSummariesInternal();
			return index;
		}

		/// <summary>
		/// Adds rows at the end built from the specified patterns.
		/// </summary>
		public void AddRange(iGRowPattern[] rowPatterns)
		{
			InsertRange(fGrid.fRowCount, rowPatterns, null);
		}

		/// <summary>
		/// Adds rows at the end built from the specified row patterns; the cell patterns give one
		/// pattern per column (the row text column first) for every row.
		/// </summary>
		public void AddRange(iGRowPattern[] rowPatterns, iGCellPattern[] cellPatterns)
		{
			InsertRange(fGrid.fRowCount, rowPatterns, cellPatterns);
		}

		/// <summary>
		/// Inserts a new row before the specified row.
		/// </summary>
		public iGRow Insert(int rowBefore)
		{
			return new iGRow(fGrid, fGrid.InsertRow(rowBefore));
		}

		/// <summary>
		/// Inserts the specified number of rows before the specified row.
		/// </summary>
		/// <returns>The index of the first row inserted.</returns>
		public int InsertRange(int rowBefore, int count)
		{
			int index = fGrid.AddRowRange(rowBefore, count);
			fGrid.UpdateSummariesInternal();
			return index;
		}

		private void InsertRange(int rowBefore, iGRowPattern[] rowPatterns, iGCellPattern[] cellPatterns)
		{
			if (rowPatterns == null)
				throw new ArgumentNullException("rowPatterns");
			fGrid.BeginUpdate();
			try
			{
				for (int i = 0; i < rowPatterns.Length; i++)
				{
					int rowIndex = fGrid.AddRowRange(rowBefore + i, 1, rowPatterns[i]);
					if (cellPatterns != null)
						fGrid.SetRowCellsFromPatterns(rowIndex, cellPatterns, i * fGrid.fColCount);
				}
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		/// <summary>
		/// Removes the row at the specified index.
		/// </summary>
		public void RemoveAt(int index)
		{
			fGrid.RemoveRowRange(index, 1);
		}

		/// <summary>
		/// Removes the specified number of rows starting at the specified index.
		/// </summary>
		public void RemoveRange(int index, int count)
		{
			fGrid.RemoveRowRange(index, count);
		}

		/// <summary>
		/// Removes all the rows.
		/// </summary>
		public void Clear()
		{
			fGrid.ClearRows();
		}

		/// <summary>
		/// Sets the height of every row so that the contents of its cells fit.
		/// </summary>
		public void AutoHeight()
		{
			fGrid.AutoHeightRows();
		}

		public System.Collections.Generic.IEnumerator<iGRow> GetEnumerator()
		{
			for (int i = 0; i < fGrid.fRowCount; i++)
				yield return new iGRow(fGrid, i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	#endregion End of class iGRowCollection
}
